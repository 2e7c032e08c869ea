/*
 * Turns a JAHIS document's text lines into records numbered by the integer before the first comma.
 * The header line, blank lines, the EOF marker, 911 lines and later JAHIS lines are dropped first.
 */
using System.Collections.Generic;
using System.Linq;

namespace Velnelin.Jahis.Parser.Std.Parser
{
    internal class JahisLine
    {
        public int RecordNo { get; set; }
        public string RawString { get; set; }

        public static JahisLine[] Create(IEnumerable<string> lines)
        {
            // int.Parse throws on any kept line whose first field isn't an integer. In the JAHIS
            // filter, idx counts only lines left after the earlier filters, so only the first of
            // those may start with JAHIS.
            return
                lines.Skip(1)
                    .Select(x => x.Trim(' ').Trim('　'))
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Where(x => x != "\x1A") // EOF
                    .Where(x => !x.StartsWith(911.ToString()))
                    .Where((x, idx) => idx == 0 || (idx > 0 && !x.StartsWith("JAHIS")))
                    .Select(x => new JahisLine() { RecordNo = int.Parse(x.Split(',').First()), RawString = x })
                    .ToArray();
        }

        public bool EqualCode(int recordNo)
        {
            return RecordNo == recordNo;
        }
    }
}
