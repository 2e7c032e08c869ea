/*
 * Shared guard that rejects a null record string with ArgumentNullException before any regex runs.
 */
using System;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal class JahisParserValidator
    {
        public static void AssertValidateArgumentNullOfRecordString(string record)
        {
            if (record == null) throw new ArgumentNullException(@"レコード文字列へNULLは指定することはできません。");
        }
    }
}
