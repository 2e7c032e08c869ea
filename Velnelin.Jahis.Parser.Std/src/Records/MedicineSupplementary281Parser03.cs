using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品補足レコード”(รูปแบบการบันทึกชื่อเสริม ในกรณีที่มีมากกว่า 1 ตัว).
    /// </summary>
    /// <remarks>
    ///  空文字は仕様で定義されていませんが、実装上可とします。妥当性チェックが正規表現に合致した場合は、構造上からも問題のないものと判断します。
    /// </remarks>
    internal class MedicineSupplementary281Parser03 : MedicineSupplementary281Parser02
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^281,(?<RpNo>\d{0,3}),(?<Supplementary>[^,]{0,256}),(?<AuthorCode>\d{0,1})";

        /// <summary>記録の妥当性を検査する。</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        public override bool IsMatch(string record)
        {
            // Unlike version 01, this override has no null or empty guard.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        public override JahisRecord.MedicineSupplementary281 Parse(string record)
        {
            // The supplementary text may be empty and an empty AuthorCode is read as 0, but RpNo
            // must contain digits or int.Parse throws.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。281:薬品補足レコードの解析に失敗しました。");
            }

            // Given "281,3,note,1", this yields RpNo 3 and AuthorCode cast from 1. Whether that
            // value is a named enum member is not checked.
            var val = new JahisRecord.MedicineSupplementary281
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Supplementary = m.Groups["Supplementary"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value),
            };
            return val;
        }
    }
}
