using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法補足レコード”(รูปแบบการบันทึกคำย่อที่ใช้ในใบสั่งยา).
    /// </summary>
    internal class DosageSupplementary311Parser03 : DosageSupplementary311Parser02
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^311,(?<RpNo>\d{1,3}),(?<Supplementary>[^,]{0,256}),(?<AuthorCode>[\d]{0,1})";

        /// <summary>記録の妥当性を検査</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // The pattern requires a comma and an optional single-digit author code after the
            // supplementary text, for example "311,1,text,2".
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        /// <exception cref="System.FormatException">解析エラー発生。</exception>
        public override JahisRecord.DosageSupplementary311 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // The hidden base pattern would drop the author code, so Parse is overridden together
            // with IsMatch.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。用法補足レコードの解析に失敗しました。");
            }

            // RpNo always has digits, but AuthorCode may be empty, and then the record's default
            // author code is kept.
            var val = new JahisRecord.DosageSupplementary311
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Supplementary = m.Groups["Supplementary"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value),
            };

            return val;
        }
    }
}
