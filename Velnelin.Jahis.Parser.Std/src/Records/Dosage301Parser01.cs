using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法レコード”(รูปแบบการบันทึกวิธีการใช้ยา).
    /// </summary>
    internal class Dosage301Parser01 : Dosage301Parser
    {
        /// <summary>正規表現 .</summary>
        private readonly string RegexPattern = @"^301,(?<RpNo>\d{0,3}),(?<UsageName>[^,]{0,256}),(?<DispensingQuantity>\d{0,3}),(?<DispensingUnit>[^,]{0,256}),(?<DosageFormCode>\d{0,2}),(?<UsageCodeType>\d{0,1}),(?<UsageCode>[^,]{0,256})";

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

            // Eight fields follow "301,". The dispensing quantity is limited to three digits and
            // the dosage form code to two.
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

            // The pattern has no end anchor, so an author code added by later versions is ignored
            // here.
            var r = new System.Text.RegularExpressions.Regex(this.RegexPattern);
            var m = r.Match(record);
            if (!m.Success)
            {
                throw new FormatException("フォーマット相違エラー。301:用法レコードの解析に失敗しました。");
            }


            // RpNo, DispensingQuantity, DosageFormCode and UsageCodeType all allow empty groups.
            // An empty RpNo or DispensingQuantity makes int.Parse throw FormatException, while an
            // empty DosageFormCode or UsageCodeType gives the default enum value. For example,
            // "301,1,name,14,day,1,1,code" gives DispensingQuantity 14.
            var val = new JahisRecord.Usage301
            {
                RpNo = int.Parse(m.Groups["RpNo"].Value),
                Name = m.Groups["UsageName"].Value,
                DispensingQuantity = int.Parse(m.Groups["DispensingQuantity"].Value),
                DispensingUnit = m.Groups["DispensingUnit"].Value,
                DosageFormCode = (Enums.DosageFormType)ParserHelper.ParseOptionalCode(m.Groups["DosageFormCode"].Value),
                UsageCodeType = (Enums.UsageType)ParserHelper.ParseOptionalCode(m.Groups["UsageCodeType"].Value),
                UsageCode = m.Groups["UsageCode"].Value,
                
            };

            return val;
        }
    }
}
