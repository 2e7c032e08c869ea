/*
 * Routes type-311 record lines to a parser for the requested standard version. Callers first use
 * IsRecordMatch to see whether a line is a 311 record, then call Create with the version and use
 * the returned instance's IsMatch and Parse. The base holds no state, and the subclasses keep only
 * a readonly pattern, so one instance can serve many lines.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法補足レコード”(รูปแบบการบันทึกคำย่อที่ใช้ในใบสั่งยา).
    /// </summary>
    internal abstract class DosageSupplementary311Parser : IRecordParser<DosageSupplementary311Parser, JahisRecord.DosageSupplementary311>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 311;

        /// <summary>バイトストリングが記録「用法補足レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // A null record makes Regex.IsMatch throw ArgumentNullException; an empty one simply
            // returns false.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^311,");
        }

        public static DosageSupplementary311Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Tc01 and Tc02 yield the two-field layout; Tc03 to Tc07 add a trailing author digit
            // through inheritance.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new DosageSupplementary311Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new DosageSupplementary311Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new DosageSupplementary311Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new DosageSupplementary311Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new DosageSupplementary311Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new DosageSupplementary311Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new DosageSupplementary311Parser07();
                default:
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        /// <summary>
        /// Protected, so instances come only from Create or from subclasses.
        /// </summary>
        protected DosageSupplementary311Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.DosageSupplementary311 Parse(string record);

    }
}
