using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品レコード”(รูปแบบการบันทึกชื่อยา).
    /// </summary>
    internal class Medicine201Parser01 : Medicine201Parser
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^201,(?<RP>\d{0,3}),(?<MEDICINENAME>[^,]{0,256}),(?<DOSAGE>[^,]{0,256}),(?<DOSAGEUNIT>[^,]{0,256}),(?<MEDICODETYPE>\d{0,1}),(?<MEDICODE>[^,]{0,256})";

        /// <summary>記録の妥当性を検査する。</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override bool IsMatch(string record)
        {
            // Null or empty input throws here instead of reaching the regex, which would throw
            // ArgumentNullException on null.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // Seven comma-separated fields after "201," are required, but each may be empty, for
            // example "201,,,,,,".
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        /// <exception cref="System.FormatException">解析エラー発生。</exception>
        public override JahisRecord.Medicine201 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // A new Regex is built on every call, and because the pattern has no end anchor,
            // trailing fields beyond the medicine code are ignored.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。201:薬品レコードの解析に失敗しました。");
            }

            // RP and MEDICODETYPE allow zero digits and DOSAGE allows any non-comma text. An empty
            // DOSAGE or MEDICODETYPE gives the default value 0, while an empty RP or a non-numeric
            // DOSAGE throws FormatException at the Parse call. A dosage of "1.5" becomes 1.5m.
            var val = new JahisRecord.Medicine201
            {
                RpNo = int.Parse(m.Groups["RP"].Value),
                MedicineName = m.Groups["MEDICINENAME"].Value,
                Dosage = m.Groups["DOSAGE"].Value.Length == 0 ? 0m : decimal.Parse(m.Groups["DOSAGE"].Value),
                DosageUnit = m.Groups["DOSAGEUNIT"].Value,
                MedicineCodeType = (Enums.MedicineCodeType)ParserHelper.ParseOptionalCode(m.Groups["MEDICODETYPE"].Value),
                MedicineCode = m.Groups["MEDICODE"].Value,
            };

            return val;
        }
    }
}
