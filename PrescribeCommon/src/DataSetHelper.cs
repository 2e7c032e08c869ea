/*
 * Serializes a DataSet into an XML string, schema included via WriteSchema, entirely in memory; a
 * null DataSet yields null instead of an exception.
 */
using System.Data;
using System.IO;

namespace PrescribeCommon
{
    public static class DataSetHelper
    {
        public static string DataSetToXml(DataSet ds)
        {
            if (ds == null) { return null; }
            using (var stringWriter = new StringWriter())
            {
                ds.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                return stringWriter.ToString();
            }
        }
    }
}
