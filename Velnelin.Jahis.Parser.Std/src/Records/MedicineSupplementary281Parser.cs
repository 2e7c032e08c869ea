/*
 * Selects the parser for type-281 record lines by standard version. A caller first uses
 * IsRecordMatch to see whether a line starts with "281,", then calls Create and uses the returned
 * instance's IsMatch and Parse. Unlike the 291 and 391 families, the Tc01 parser here reads the
 * record rather than skipping it.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品補足レコード”(รูปแบบการบันทึกชื่อเสริม ในกรณีที่มีมากกว่า 1 ตัว).
    /// </summary>
    internal abstract class MedicineSupplementary281Parser : IRecordParser<MedicineSupplementary281Parser, JahisRecord.MedicineSupplementary281>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 281;

        /// <summary>バイトストリングが記録「薬品補足レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // A null record makes Regex.IsMatch throw ArgumentNullException. "2810,x" fails
            // because a comma must follow the three digits.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^281,");
        }

        /// <summary>JAHISバージョンを定義する記録解析クラスを生成する。</summary>
        /// <param name="jahisVersion">JAHISバージョン定義.</param>
        /// <returns><see cref="Velnelin.Jahis.Parser.Std.Records.MedicineSupplementary281Parser"/>記録解析クラス。</returns>
        public static MedicineSupplementary281Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Tc01 and Tc02 read RpNo and a supplementary text; Tc03 to Tc07 also read a trailing
            // author digit.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new MedicineSupplementary281Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new MedicineSupplementary281Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new MedicineSupplementary281Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new MedicineSupplementary281Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new MedicineSupplementary281Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new MedicineSupplementary281Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new MedicineSupplementary281Parser07();
                default:
                    // An unmapped version throws ArgumentException, so callers must supply one of
                    // the seven listed values.
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        protected MedicineSupplementary281Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.MedicineSupplementary281 Parse(string record);
    }
}
