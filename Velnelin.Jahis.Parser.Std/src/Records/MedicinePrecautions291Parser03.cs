using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品服用注意レコード”(รูปแบบการบันทึกระวังการใช้ยา ในกรณีที่มีมากกว่า 1 ชนิด).
    /// </summary>
    /// <remarks>
    /// 調剤者CDを追加。
    /// </remarks>
    internal class MedicinePrecautions291Parser03 : MedicinePrecautions291Parser02
    {
        /// <summary>
        /// Compared with version 02, this pattern requires an extra comma and an optional
        /// single-digit author code after the note. Because the field hides the base one, the base
        /// methods keep using the version 02 pattern.
        /// </summary>
        private readonly string RegexPattern = @"^291,(?<RpNo>\d{0,3}),(?<Note>[^,]{0,400}),(?<AuthorCode>[\d]{0,1})";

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

            // A version 02 style line without the trailing comma and author code returns false
            // here.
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

            // Overriding both methods is required, because the inherited methods read the base
            // class's own RegexPattern field.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。291:薬品服用注意レコードの解析に失敗しました。");
            }

            // For "291,2,text,1", the result is RpNo 2, Precaution "text" and AuthorCode cast from
            // 1. An empty author digit yields the type's default value.
            var val = new JahisRecord.MedicinePrecautions291
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Precaution = m.Groups["Note"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value),
            };
            return val;
        }
    }
}
