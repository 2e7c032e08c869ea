/*
 * Parses the first record, which names the JAHIS version. TC01 and TC02 expect the version name
 * alone on the line. TC03 to TC07 expect the name, a comma and a one-digit output type. Each
 * version class keeps its own private pattern, so TC03 overrides both methods to use its pattern,
 * while TC02 and TC04 to TC07 inherit their parent unchanged.
 */
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC01）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser01 : VersionRecordParser
    {
        /// <summary>
        /// Anchored at both ends, so the line must be exactly one of these names with nothing after
        /// it; "JAHISTC02" matches but "JAHISTC02,1" does not. JAHISTC07 is not in this list.
        /// </summary>
        private readonly string RegexPattern = @"^(?<VERSION>JAHISTC01|JAHISTC02|JAHISTC03|JAHISTC04|JAHISTC05|JAHISTC06)$";

        /// <summary>
        /// JAHISバージョン情報レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// JAHISバージョン情報レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したJAHISバージョンレコード情報</returns>
        public override JahisRecord.VersionRecord Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(this.RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(JahisRecordParserHelper.FormatErrorMessage("バージョンレコードの解析に失敗しました。"));

            // JahisVersion comes from the matched text, not from which parser is running, so this
            // parser given "JAHISTC05" reports TC05.
            var versionRecord = new JahisRecord.VersionRecord()
            {
                VersionRawString = match.Groups["VERSION"].Value,
                JahisVersion = JahisVersion.Invalid.FromAliasName(match.Groups["VERSION"].Value)
            };

            return versionRecord;
        }
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC02）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser02 : VersionRecordParser01
    {
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC03）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser03 : VersionRecordParser02
    {
        /// <summary>
        /// Adds JAHISTC07 and requires a comma and exactly one digit after the name. "JAHISTC07,1"
        /// gives OutputType 1, while a bare name or "JAHISTC07,12" fails.
        /// </summary>
        private readonly string RegexPattern = @"^(?<VERSION>JAHISTC01|JAHISTC02|JAHISTC03|JAHISTC04|JAHISTC05|JAHISTC06|JAHISTC07),(?<OUTPUTTYPE>\d{1})$";

        /// <summary>
        /// JAHISバージョン情報レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            // There is no null guard here, unlike TC01, so a null record makes Regex throw
            // ArgumentNullException.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// JAHISバージョン情報レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したJAHISバージョンレコード情報</returns>
        public override JahisRecord.VersionRecord Parse(string record)
        {
            var regex = new Regex(this.RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(JahisRecordParserHelper.FormatErrorMessage("バージョンレコードの解析に失敗しました。"));

            // The output digit is cast to OutputType as it is, and the raw version text is kept
            // alongside the parsed enum.
            var versionRecord = new JahisRecord.VersionRecord()
            {
                VersionRawString = match.Groups["VERSION"].Value,
                OutputType = (OutputType)int.Parse(match.Groups["OUTPUTTYPE"].Value),
                JahisVersion = JahisVersion.Invalid.FromAliasName(match.Groups["VERSION"].Value)
            };

            // TC04 to TC07 below add no members, so they parse exactly as TC03.
            return versionRecord;
        }
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC04）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser04 : VersionRecordParser03
    {
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC05）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser05 : VersionRecordParser04
    {
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC06）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser06 : VersionRecordParser05
    {
    }

    /// <summary>
    /// JAHISバージョン情報レコード（JAHIS-TC07）を解析するクラスです。
    /// </summary>
    internal class VersionRecordParser07 : VersionRecordParser06
    {
    }
}
