using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“処方－医師レコード”(รูปแบบการบันทึกข้อมูลใบสั่งยา - คุณหมอ).
    /// </summary>
    /// <remarks>
    ///  空文字は仕様で定義されていませんが、実装上可とします。
    /// </remarks>
    internal class PrescribeDoctor055Parser03 : PrescribeDoctor055Parser02
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^55,(?<FullName>[^,]{0,256}),(?<TreatmentDepartment>[^,]{0,256}),(?<AuthorCode>[\d]{0,1})";

        /// <summary>記録の妥当性を検査</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override bool IsMatch(string record)
        {
            // A null or empty record is rejected here before the pattern runs, so an empty line
            // never reaches Regex.IsMatch as a silent false.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        public override JahisRecord.PrescribeDoctor055 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // The pattern is anchored only at the start and has no end anchor, so any characters
            // after the author code, including further fields, are ignored.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。55:処方－医師レコードの解析に失敗しました。");
            }

            // Every field may be empty under the pattern; an empty AuthorCode leaves the
            // record's default value in place.
            var val = new JahisRecord.PrescribeDoctor055
            {
                FullName = m.Groups["FullName"].Value,
                TreatmentDepartment = m.Groups["TreatmentDepartment"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value),
            };

            return val;
        }
    }
}
