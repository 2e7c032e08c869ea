// Stand-in for the FDS SOAP service (the ChojuData web service of DosingChecker's FdsServer/ChojuDataSoap),
// which can't be had here. Start: mono FdsServer.exe [port] (else $FDS_PORT, else 5100); it serves
// http://127.0.0.1:<port>/ (any path) until it is killed, answering the three operations the FDS
// sync forms call from the offices, residents (riyosha), staff and jobs (shokushu) of seed.json.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace FdsServer
{
    internal static class Program
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Tempuri = "http://tempuri.org/";

        /// <summary>The offices of the seed: a user id (custID), corpCd, officeCd and their residents, staffs and jobs.</summary>
        private static JArray _offices;

        private static int Main(string[] args)
        {
            var portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("FDS_PORT") ?? "5100";
            if (!int.TryParse(portText, out var port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono FdsServer.exe [port]");
                return 1;
            }
            var seedPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            _offices = (JArray)JObject.Parse(File.ReadAllText(seedPath))["offices"];

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"FdsServer listening on http://127.0.0.1:{port}/ (seed: {seedPath})");
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string operation = null;
            XElement call = null;
            int status;
            string body;
            try
            {
                var request = XDocument.Load(context.Request.InputStream);
                // The operation is named by the SOAPAction header (http://tempuri.org/<operation>); the
                // answer's wrapper is named after the request's (<request>Response, <request>Result).
                call = request.Root.Element(XName.Get("Body", Soap)).Elements().First();
                operation = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"').Replace(Tempuri, string.Empty);
                string Arg(string name) => call.Element(XName.Get(name, Tempuri))?.Value ?? string.Empty;
                DataSet result;
                switch (operation)
                {
                    case "GetRiyoshaBelongInfoDataSetDT":
                        result = Belonging("Riyosha", "residents", Arg("custID"), Arg("corpCd"), Arg("officeCd"), XmlConvert.ToDateTime(Arg("baseDateTime"), XmlDateTimeSerializationMode.Unspecified), XmlConvert.ToBoolean(Arg("equal")));
                        break;
                    case "GetStaffBelongInfoDataSetDT":
                        result = Belonging("Staff", "staffs", Arg("custID"), Arg("corpCd"), Arg("officeCd"), XmlConvert.ToDateTime(Arg("baseDateTime"), XmlDateTimeSerializationMode.Unspecified), XmlConvert.ToBoolean(Arg("equal")));
                        break;
                    case "GetShokushuInfoDataSet":
                        var jobCd = Arg("jobCd");
                        result = ToDataSet("Shokushu", Offices(Arg("custID"))
                            .SelectMany(o => o["jobs"]).Where(j => jobCd.Length == 0 || (string)j["jobCd"] == jobCd)
                            .GroupBy(j => (string)j["jobCd"]).Select(g => g.First()));
                        break;
                    default:
                        throw new InvalidOperationException($"no operation {operation}");
                }
                status = 200;
                body = Envelope(w =>
                {
                    w.WriteStartElement(call.Name.LocalName + "Response", Tempuri);
                    w.WriteStartElement(call.Name.LocalName + "Result", Tempuri);
                    ((IXmlSerializable)result).WriteXml(w);
                    w.WriteEndElement();
                    w.WriteEndElement();
                });
            }
            catch (Exception ex)
            {
                status = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("Fault", Soap);
                    w.WriteElementString("faultcode", "soap:Client");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }

            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {operation ?? context.Request.HttpMethod} -> {status}");
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>The offices a user id (custID) may read.</summary>
        private static IEnumerable<JToken> Offices(string custId) => _offices.Where(o => (string)o["userId"] == custId);

        /// <summary>
        /// The rows of the office that belong to it at the base time: started by then and not ended
        /// before it (equal: a row ending at the base time still belongs).
        /// </summary>
        private static DataSet Belonging(string table, string kind, string custId, string corpCd, string officeCd, DateTime baseDateTime, bool equal)
        {
            var rows = Offices(custId)
                .Where(o => (string)o["corpCd"] == corpCd && (string)o["officeCd"] == officeCd)
                .SelectMany(o => o[kind])
                .Where(r => (DateTime)r["sDate"] <= baseDateTime && (equal ? (DateTime)r["eDate"] >= baseDateTime : (DateTime)r["eDate"] > baseDateTime));
            return ToDataSet(table, rows);
        }

        /// <summary>One table of the rows, a column for each field of the seed's rows (dates and flags typed).</summary>
        private static DataSet ToDataSet(string table, IEnumerable<JToken> rows)
        {
            var dataTable = new DataTable(table);
            foreach (JObject row in rows)
            {
                foreach (var field in row.Properties().Where(p => !dataTable.Columns.Contains(p.Name)))
                {
                    dataTable.Columns.Add(field.Name, field.Value.Type == JTokenType.Date ? typeof(DateTime) : field.Value.Type == JTokenType.Boolean ? typeof(bool) : typeof(string));
                }
                var dataRow = dataTable.NewRow();
                foreach (var field in row.Properties())
                {
                    dataRow[field.Name] = field.Value.ToObject(dataTable.Columns[field.Name].DataType);
                }
                dataTable.Rows.Add(dataRow);
            }
            var dataSet = new DataSet("NewDataSet");
            dataSet.Tables.Add(dataTable);
            dataSet.AcceptChanges();
            return dataSet;
        }

        private static string Envelope(Action<XmlWriter> writeBody)
        {
            var text = new StringBuilder();
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", Soap);
                w.WriteStartElement("Body", Soap);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
