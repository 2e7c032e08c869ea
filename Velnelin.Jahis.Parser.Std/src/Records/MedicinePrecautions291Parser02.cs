/*
 * Parses type-291 lines of the form "291,RpNo,note" for Tc02, replacing the inherited Tc01
 * behaviour that matched nothing. IsMatch and Parse share one pattern. When the line does not
 * match, Parse throws FormatException rather than returning an empty record.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品服用注意レコード”(รูปแบบการบันทึกระวังการใช้ยา ในกรณีที่มีมากกว่า 1 ชนิด).
    /// </summary>
    /// <remarks>
    ///  空文字は仕様で定義されていませんが、実装上可とします。妥当性チェックが正規表現に合致した場合は、構造上からも問題のないものと判断します。
    /// </remarks>
    internal class MedicinePrecautions291Parser02 : MedicinePrecautions291Parser01
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^291,(?<RpNo>\d{0,3}),(?<Note>[^,]{0,400})";

        /// <summary>記録の妥当性を検査する</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // The pattern is anchored only at the start, so a note longer than 400 characters, or
            // a line with extra comma-separated fields, still matches.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        /// <exception cref="System.FormatException">解析エラー発生。</exception>
        public override JahisRecord.MedicinePrecautions291 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。291:薬品服用注意レコードの解析に失敗しました。");
            }

            // RpNo may be empty under the pattern, and then int.Parse throws FormatException.
            // "291,3,take with water" gives RpNo 3 and Precaution "take with water".
            var val = new JahisRecord.MedicinePrecautions291
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Precaution = m.Groups["Note"].Value,
            };
            return val;
        }
    }
}
