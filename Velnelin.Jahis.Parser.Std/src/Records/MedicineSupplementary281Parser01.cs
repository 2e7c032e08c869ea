/*
 * Parses type-281 lines of the form "281,RpNo,text" for Tc01 and, by inheritance, Tc02. IsMatch
 * and Parse both check the argument first and apply the same start-anchored pattern. A line that
 * passes IsMatch therefore also passes the match step in Parse.
 */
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
    internal class MedicineSupplementary281Parser01 : MedicineSupplementary281Parser
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^281,(?<RpNo>\d{0,3}),(?<Supplementary>[^,]{0,256})";

        /// <summary>記録の妥当性を検査する。</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // Text past 256 characters, or after a further comma, is ignored, so such lines still
            // return true.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        /// <exception cref="System.FormatException">解析エラー発生。</exception>
        public override JahisRecord.MedicineSupplementary281 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                // Reached when RpNo has more than three digits or when the comma after it is
                // missing.
                throw new FormatException("フォーマット相違エラー。281:薬品補足レコードの解析に失敗しました。");
            }

            // An empty RpNo, as in "281,,text", passes the pattern but makes int.Parse throw
            // FormatException. "281,2,note" gives RpNo 2.
            var val = new JahisRecord.MedicineSupplementary281
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Supplementary = m.Groups["Supplementary"].Value,
            };
            return val;
        }
    }
}
