/*
 * Parses the patient special-report record (record 2) through version subclasses chosen by Create.
 * TC01 does not support the record: IsMatch is always false and Parse returns Empty. TC02 reads a
 * one-digit report type and the report text. TC03 adds a one-digit author code that may be empty,
 * and TC04 to TC07 inherit TC03 unchanged. Unlike record 1, the TC02 and TC03 methods reject a
 * null record first with ArgumentNullException.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal abstract class PatientSpecialReport002Parser : IRecordParser<PatientSpecialReport002Parser, JahisRecord.PatientSpecialReport002>
    {
        /// <summary>
        /// RecordNo 2 corresponds to the "2," prefix that IsRecordMatch checks.
        /// </summary>
        public static readonly int RecordNo = 2;

        /// <summary>
        /// There is no null guard here, so a null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, "^2,");
        }

        public abstract bool IsMatch(string record);
        public abstract JahisRecord.PatientSpecialReport002 Parse(string record);
        
        /// <summary>
        /// Maps each supported version to its subclass. Any other value throws ArgumentException.
        /// </summary>
        public static PatientSpecialReport002Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new PatientSpecialReport002Parser01();
                case JahisVersion.JahisTc02:
                    return new PatientSpecialReport002Parser02();
                case JahisVersion.JahisTc03:
                    return new PatientSpecialReport002Parser03();
                case JahisVersion.JahisTc04:
                    return new PatientSpecialReport002Parser04();
                case JahisVersion.JahisTc05:
                    return new PatientSpecialReport002Parser05();
                case JahisVersion.JahisTc06:
                    return new PatientSpecialReport002Parser06();
                case JahisVersion.JahisTc07:
                    return new PatientSpecialReport002Parser07();
                default:
                    throw new ArgumentException(JahisRecordParserHelper.IllegalVersionRecordMessage, nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC01）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser01 : PatientSpecialReport002Parser
    {
        /// <summary>
        /// 常に false を返します。
        /// </summary>
        /// <param name="record">既定なし。</param>
        /// <returns>常に false。</returns>
        public override bool IsMatch(string record)
        {
            // For TC01 every line fails this check, even one that starts with "2,".
            return false;
        }

        /// <summary>
        /// 常に空のインスタンスを返します。
        /// </summary>
        /// <param name="record">既定なし。</param>
        /// <returns>常に空</returns>
        public override JahisRecord.PatientSpecialReport002 Parse(string record)
        {
            // Returns Empty without reading the record, so a null record is accepted here.
            return JahisRecord.PatientSpecialReport002.Empty;
        }
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC02）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser02 : PatientSpecialReport002Parser01
    {
        /// <summary>
        /// For example, "2,1,text" gives ReportTypeCode 1 and Report "text". The pattern is
        /// anchored only at the start, so trailing fields such as a TC03 author code are ignored.
        /// </summary>
        private readonly string RegexPattern = @"^2,(?<ReportTypeCode>[\d]{0,1}),(?<Report>[^,]{0,256})";

        /// <summary>
        /// レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            // The guard runs before the regex, so null raises the validator's exception instead of
            // Regex's own.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したレコード情報</returns>
        public override JahisRecord.PatientSpecialReport002 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // Matching again here lets Parse be called without a prior IsMatch and still report a
            // mismatch as FormatException.
            var regex = new Regex(this.RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(JahisRecordParserHelper.FormatErrorMessage("2:患者特記事項レコードの解析に失敗しました。"));

            // An empty type field matches {0,1}, but int.Parse then throws FormatException. Any
            // digit is cast to PatientSpecialReportType as it is.
            var report = new JahisRecord.PatientSpecialReport002
            {
                ReportTypeCode = (PatientSpecialReportType)int.Parse(match.Groups["ReportTypeCode"].Value),
                Report = match.Groups["Report"].Value
            };

            return report;
        }
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC03）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser03 : PatientSpecialReport002Parser02
    {
        /// <summary>
        /// Requires a comma after the report, so "2,1,text" fails here while "2,1,text," matches
        /// with an empty author code. The doubled backslash is needed because this part is a
        /// regular string, not verbatim, and it yields the same \d class. This class overrides both
        /// methods because the TC02 methods only see the TC02 pattern.
        /// </summary>
        private readonly string RegexPattern = @"^2,(?<ReportTypeCode>[\d]{0,1}),(?<Report>[^,]{0,256})," +
                                                "(?<AuthorCode>[\\d]{0,1})";

        /// <summary>
        /// レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したレコード情報</returns>
        public override JahisRecord.PatientSpecialReport002 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(@"フォーマット相違エラー。2:患者特記事項レコードの解析に失敗しました。");

            // AuthorCode is read through ParserHelper.ParseOptionalCode. The type code is read
            // with int.Parse directly, so it must not be empty.
            var report = new JahisRecord.PatientSpecialReport002
            {
                ReportTypeCode = (PatientSpecialReportType)int.Parse(match.Groups["ReportTypeCode"].Value),
                Report = match.Groups["Report"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            // TC04 to TC07 below add no members, so they parse exactly as TC03.
            return report;
        }
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC04）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser04 : PatientSpecialReport002Parser03
    {
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC05）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser05 : PatientSpecialReport002Parser04
    {
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC06）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser06 : PatientSpecialReport002Parser05
    {
    }

    /// <summary>
    /// 患者特記事項レコード（JAHIS-TC07）を解析するクラスです。
    /// </summary>
    internal class PatientSpecialReport002Parser07 : PatientSpecialReport002Parser06
    {
    }
}
