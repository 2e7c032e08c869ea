using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法レコード”(รูปแบบการบันทึกวิธีการใช้ยา).
    /// </summary>
    internal class Dosage301Parser03 : Dosage301Parser02
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^301,(?<RpNo>\d{0,3}),(?<UsageName>[^,]{0,256}),(?<DispensingQuantity>\d{0,3}),(?<DispensingUnit>[^,]{0,256}),(?<DosageFormCode>\d{0,2}),(?<UsageCodeType>\d{0,1}),(?<UsageCode>[^,]{0,256}),(?<AuthorCode>[\d]{0,1})";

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

            // This pattern adds an author code after the usage code. A version 01 line with no
            // trailing comma does not match.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        /// <exception cref="Exceptions.ArgumentNullOrEmptyException"></exception>
        /// <exception cref="System.FormatException">解析エラー発生。</exception>
        public override JahisRecord.Usage301 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // This field hides the version 01 pattern, which is why both IsMatch and Parse are
            // overridden here.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。301:用法レコードの解析に失敗しました。");
            }


            // An empty RpNo or DispensingQuantity makes int.Parse throw FormatException, while an
            // empty DosageFormCode, UsageCodeType or AuthorCode gives the default enum value. The
            // enum casts accept values outside the named members without checking.
            var val = new JahisRecord.Usage301
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Name = m.Groups["UsageName"].Value,
                DispensingQuantity = int.Parse(m.Groups["DispensingQuantity"].Value),
                DispensingUnit = m.Groups["DispensingUnit"].Value,
                DosageFormCode = (Enums.DosageFormType)ParserHelper.ParseOptionalCode(m.Groups["DosageFormCode"].Value),
                UsageCodeType = (Enums.UsageType)ParserHelper.ParseOptionalCode(m.Groups["UsageCodeType"].Value),
                UsageCode = m.Groups["UsageCode"].Value,
                AuthorCode = (Enums.RecordAuthor)ParserHelper.ParseOptionalCode(m.Groups["AuthorCode"].Value),
            };

            return val;
        }
    }
}
