// Stand-in for the MLComponent class of the SATO label printer SDK (SATO.MLComponent), the
// label printer port. No printer can be had here, so the port is a text file: OpenPort starts a
// job, every Output appends one label (layout file, cut settings and the data fields set for it,
// QR data included) and ClosePort ends the job. The file is "SatoLabelPrinter.txt" in the working
// folder, or the path in the environment variable SATO_MLCOMPONENT_OUTPUT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SATO.MLComponent
{
    public class MLComponent
    {
        private const string OutputPathVariable = "SATO_MLCOMPONENT_OUTPUT";

        private const string DefaultOutputFile = "SatoLabelPrinter.txt";

        /// <summary>Status the printer answers when it is ready (after two leading characters).</summary>
        private const string ReadyStatus = "00A000000";

        private readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();

        private bool _isOpen;

        private int _labelCount;

        /// <summary>Port setting, for example "USB:".</summary>
        public string Setting { get; set; } = string.Empty;

        /// <summary>Timeout in seconds.</summary>
        public int Timeout { get; set; }

        public Protocols Protocol { get; set; }

        /// <summary>Layout file the fields are printed into.</summary>
        public string LayoutFile { get; set; } = string.Empty;

        /// <summary>1: cut after this output, 0: no cut.</summary>
        public int MultiCut { get; set; }

        public bool EjectCut { get; set; }

        /// <summary>The file the labels are written to.</summary>
        public static string OutputPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(OutputPathVariable);
                return string.IsNullOrEmpty(path) ? DefaultOutputFile : path;
            }
        }

        public int OpenPort(int mode)
        {
            _isOpen = true;
            _labelCount = 0;
            _fields.Clear();
            Append($"OPEN {DateTime.Now:yyyy/MM/dd HH:mm:ss} setting={Setting} protocol={Protocol} timeout={Timeout} layout={LayoutFile}");
            return 0;
        }

        public int SetPrnDataField(string name, string value)
        {
            if (!_isOpen) return 1;
            _fields.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));
            return 0;
        }

        public int Output()
        {
            if (!_isOpen) return 1;
            _labelCount++;
            var text = new StringBuilder();
            text.AppendLine($"LABEL {_labelCount} layout={LayoutFile} multiCut={MultiCut} ejectCut={EjectCut}");
            foreach (var field in _fields)
            {
                text.AppendLine($"  {field.Key}={field.Value}");
            }
            Append(text.ToString().TrimEnd());
            _fields.Clear();
            return 0;
        }

        public int GetStatus(ref string status)
        {
            if (!_isOpen) return 1;
            status = ReadyStatus;
            return 0;
        }

        public int ClosePort()
        {
            if (!_isOpen) return 1;
            Append($"CLOSE labels={_labelCount}");
            _isOpen = false;
            return 0;
        }

        private static void Append(string line)
        {
            File.AppendAllText(OutputPath, line + Environment.NewLine, Encoding.UTF8);
        }
    }
}
