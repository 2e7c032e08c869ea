/*
 * Pairs a record line with its Rp number, which is parsed from the second comma-separated field
 * and fails if that field is absent or not an integer.
 */
namespace Velnelin.Jahis.Parser.Std.Parser
{
    internal class JahisRpLine
    {
        public int Rp { get; set; }
        public JahisLine Line { get; set; }

        public JahisRpLine(JahisLine jahisLine)
        {
            this.Rp = int.Parse(jahisLine.RawString.Split(',')[1]);
            this.Line = jahisLine;
        }
    }
}
