/*
 * Routes type-391 record lines to a parser for the requested standard version. IsRecordMatch
 * checks just the leading "391,", Create maps the version to a parser class, and that parser's
 * IsMatch and Parse do the field work. The Tc01 parser matches no line and returns
 * PrescriptionPrecautions391.Empty, so under Tc01 these records yield no data.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“処方箋注記レコード”(รูปแบบการบันทึกข้อควรระวังในใบสั่งยา).
    /// </summary>
    internal abstract class PrescriptionPrecautions391Parser : IRecordParser<DosageSupplementary311Parser, JahisRecord.PrescriptionPrecautions391>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 391;

        /// <summary>バイトストリングが記録「処方箋注記レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // Only the prefix is tested; the field layout is checked by the versioned IsMatch.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^391,");
        }

        public static PrescriptionPrecautions391Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Each of the seven versions maps to its own class, and any other value reaches the
            // default branch.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new PrescriptionPrecautions391Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new PrescriptionPrecautions391Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new PrescriptionPrecautions391Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new PrescriptionPrecautions391Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new PrescriptionPrecautions391Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new PrescriptionPrecautions391Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new PrescriptionPrecautions391Parser07();
                default:
                    // The thrown ArgumentException names jahisVersion as the bad parameter.
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        protected PrescriptionPrecautions391Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.PrescriptionPrecautions391 Parse(string record);

    }
}
