/*
 * Parses type-201 lines that carry an author digit after the medicine code, for Tc03 and the
 * versions that inherit from it. It keeps its own pattern field and overrides both IsMatch and
 * Parse rather than building on Medicine201Parser01.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品レコード”(รูปแบบการบันทึกชื่อยา).
    /// </summary>
    internal class Medicine201Parser03 : Medicine201Parser02
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^201,(?<RP>\d{0,3}),(?<MEDICINENAME>[^,]{0,256}),(?<DOSAGE>[^,]{0,256}),(?<DOSAGEUNIT>[^,]{0,256}),(?<MEDICODETYPE>\d{0,1}),(?<MEDICODE>[^,]{0,256}),(?<AuthorCode>\d{0,1})";

        /// <summary>記録の妥当性を検査する。</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        public override bool IsMatch(string record)
        {
            // No argument check runs before the match. A null record reaches Regex.IsMatch, which
            // throws ArgumentNullException, and an empty one returns false.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        public override JahisRecord.Medicine201 Parse(string record)
        {
            // A new Regex is built from the pattern on each call. A null record makes Match throw
            // ArgumentNullException.
            var r = new Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                // A line with no comma before the author field lands here, such as the six-field
                // Tc01 layout "201,1,name,1,mg,1,code".
                throw new FormatException("フォーマット相違エラー。薬品レコードの解析に失敗しました。");
            }

            // AuthorCode allows zero or one digit. If it is empty, the default value 0 is used,
            // as for an empty DOSAGE or MEDICODETYPE.
            var val = new JahisRecord.Medicine201
            {
                RpNo = int.Parse(m.Groups["RP"].Value),
                MedicineName = m.Groups["MEDICINENAME"].Value,
                Dosage = m.Groups["DOSAGE"].Value.Length == 0 ? 0m : decimal.Parse(m.Groups["DOSAGE"].Value),
                DosageUnit = m.Groups["DOSAGEUNIT"].Value,
                MedicineCodeType = (Enums.MedicineCodeType)ParserHelper.ParseOptionalCode(m.Groups["MEDICODETYPE"].Value),
                MedicineCode = m.Groups["MEDICODE"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value)
            };

            return val;
        }
    }
}
