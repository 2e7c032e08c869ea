/*
 * Picks the parser for a type-301 record line by standard version and declares the
 * match-then-parse contract that every version implements. IsRecordMatch is a cheap static prefix
 * test for routing a line. Create then returns the versioned instance, whose IsMatch checks the
 * full field layout and whose Parse builds the Usage301 result.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法レコード”(รูปแบบการบันทึกวิธีการใช้ยา).
    /// </summary>
    internal abstract class Dosage301Parser : IRecordParser<Dosage301Parser, JahisRecord.Usage301>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 301;

        /// <summary>バイトストリングが記録「用法レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // Only the record number and its comma are tested, so "301,x" passes while "3010,x"
            // fails. The field layout is left to IsMatch.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^301,");
        }

        public static Dosage301Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Tc01 and Tc02 share one seven-field layout; Tc03 to Tc07 share the layout with a
            // trailing author digit, through inheritance.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new Dosage301Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new Dosage301Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new Dosage301Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new Dosage301Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new Dosage301Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new Dosage301Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new Dosage301Parser07();
                // Any value outside the seven listed throws instead of falling back to some
                // default parser.
                default:
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        protected Dosage301Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.Usage301 Parse(string record);

    }
}
