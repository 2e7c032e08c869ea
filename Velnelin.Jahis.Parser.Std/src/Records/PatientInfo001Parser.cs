/*
 * Parses the patient information record (record 1) with one regex per JAHIS version, chosen by
 * Create. Each version class derives from the one before it and adds trailing fields. TC01 reads
 * name, gender code and birthday. TC02 adds zip code, address, telephone, emergency contact, blood
 * type and weight. TC03 adds the phonetic name, and TC04 to TC07 reuse TC03 unchanged. Every
 * pattern is anchored only at the start, so extra fields after the last expected one are ignored.
 * A caller tests a line with IsMatch and then calls Parse, which matches again and builds a
 * PatientInfo001.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal abstract class PatientInfo001Parser : IRecordParser<PatientInfo001Parser, JahisRecord.PatientInfo001>
    {
        /// <summary>
        /// RecordNo 1 corresponds to the "1," prefix that IsRecordMatch checks.
        /// </summary>
        public static readonly int RecordNo = 1;

        /// <summary>
        /// This checks only the record number, while IsMatch checks the whole field layout for one
        /// version. A null record throws ArgumentNullException from Regex.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, "^1,");
        }

        public abstract bool IsMatch(string record);
        public abstract JahisRecord.PatientInfo001 Parse(string record);

        /// <summary>
        /// Maps each supported version to its subclass. Any other value throws ArgumentException.
        /// </summary>
        public static PatientInfo001Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new PatientInfo001Parser01();
                case JahisVersion.JahisTc02:
                    return new PatientInfo001Parser02();
                case JahisVersion.JahisTc03:
                    return new PatientInfo001Parser03();
                case JahisVersion.JahisTc04:
                    return new PatientInfo001Parser04();
                case JahisVersion.JahisTc05:
                    return new PatientInfo001Parser05();
                case JahisVersion.JahisTc06:
                    return new PatientInfo001Parser06();
                case JahisVersion.JahisTc07:
                    return new PatientInfo001Parser07();
                default:
                    throw new ArgumentException(JahisRecordParserHelper.IllegalVersionRecordMessage, nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC01）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser01 : PatientInfo001Parser
    {
        /// <summary>
        /// Fields are split on commas with no quoting, so a name that contains a comma cannot
        /// match. Gender is zero or one digit, and birthday is up to 16 letters or digits. For
        /// example, "1,A,1,19800101" gives FullName "A", GenderCode 1 and the birthday text
        /// "19800101".
        /// </summary>
        private readonly string RegexPattern = @"^1,(?<FullName>[^,]{0,256}),(?<GenderCode>[\d]{0,1})," +
                                                "(?<Birthday>[A-Za-z0-9]{0,16})";

        /// <summary>
        /// レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            // There is no null guard here, unlike the record-2 parsers, so a null record throws
            // ArgumentNullException from Regex.
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したレコード情報</returns>
        public override JahisRecord.PatientInfo001 Parse(string record)
        {
            // The pattern is matched again instead of relying on IsMatch, so Parse can be called
            // on its own and reports a mismatch as FormatException.
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(JahisRecordParserHelper.FormatErrorMessage("1:患者情報レコードの解析に失敗しました。"));

            // An empty gender field matches the pattern, but int.Parse then throws
            // FormatException. Any digit from 0 to 9 is cast to Gender as it is.
            var patient = new JahisRecord.PatientInfo001
            {
                FullName = match.Groups["FullName"].Value,
                GenderCode = (Gender)int.Parse(match.Groups["GenderCode"].Value),
                Birthday = ParserHelper.ConvertToDateTime(match.Groups["Birthday"].Value),
            };

            return patient;
        }
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC02）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser02 : PatientInfo001Parser01
    {
        /// <summary>
        /// This private field does not replace the base's one: the TC01 methods keep using their
        /// own pattern, which is why this class overrides both IsMatch and Parse. Any later class
        /// that adds fields must do the same.
        /// </summary>
        private readonly string RegexPattern = @"^1,(?<FullName>[^,]{0,256}),(?<GenderCode>[\d]{0,1})," +
                                                "(?<Birthday>[A-Za-z0-9]{0,16}),(?<ZipCode>[^,]{0,256})," +
                                                "(?<Address>[^,]{0,800}),(?<Telephone>[^,]{0,256})," +
                                                "(?<EmergencyContactAddress>[^,]{0,800})," +
                                                "(?<BloodType>[^,]{0,256}),(?<Weight>[^,]{0,256})";

        /// <summary>
        /// レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したレコード情報</returns>
        public override JahisRecord.PatientInfo001 Parse(string record)
        {
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
                throw new System.FormatException(JahisRecordParserHelper.FormatErrorMessage("1:患者情報レコードの解析に失敗しました。"));

            // Weight accepts any text without commas, and an empty value becomes 0. A non-numeric
            // value makes decimal.Parse throw FormatException. decimal.Parse uses the current
            // culture, so "52.5" reads as 52.5 only where '.' is the decimal separator.
            var patient = new JahisRecord.PatientInfo001
            {
                FullName = match.Groups["FullName"].Value,
                GenderCode = (Gender)int.Parse(match.Groups["GenderCode"].Value),
                Birthday = ParserHelper.ConvertToDateTime(match.Groups["Birthday"].Value),
                ZipCode = match.Groups["ZipCode"].Value,
                Address = match.Groups["Address"].Value,
                Telephone = match.Groups["Telephone"].Value,
                EmergencyContactAddress = match.Groups["EmergencyContactAddress"].Value,
                BloodType = match.Groups["BloodType"].Value,
                Weight = decimal.Parse(string.IsNullOrEmpty(match.Groups["Weight"].Value) ? "0" : match.Groups["Weight"].Value),
            };

            return patient;
        }
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC03）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser03 : PatientInfo001Parser02
    {
        /// <summary>
        /// Same layout as TC02, plus a comma and FullPhoneticName after weight. A line that stops
        /// at weight therefore fails here, but still matches the TC02 pattern.
        /// </summary>
        private readonly string RegexPattern = @"^1,(?<FullName>[^,]{0,256}),(?<GenderCode>[\d]{0,1})," +
                                                "(?<Birthday>[A-Za-z0-9]{0,16}),(?<ZipCode>[^,]{0,256})," +
                                                "(?<Address>[^,]{0,800}),(?<Telephone>[^,]{0,256})," +
                                                "(?<EmergencyContactAddress>[^,]{0,800})," +
                                                "(?<BloodType>[^,]{0,256}),(?<Weight>[^,]{0,256}),(?<FullPhoneticName>[^,]{0,256})";

        /// <summary>
        /// レコードに一致するかどうかを評価します。
        /// </summary>
        /// <param name="record">評価対象レコード</param>
        /// <returns>レコードが一致する場合に true を返します。</returns>
        public override bool IsMatch(string record)
        {
            return Regex.IsMatch(record, this.RegexPattern);
        }

        /// <summary>
        /// レコードを解析します。
        /// </summary>
        /// <param name="record">解析対象レコード</param>
        /// <returns>解析したレコード情報</returns>
        public override JahisRecord.PatientInfo001 Parse(string record)
        {
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);
            // The message is written out in full instead of going through FormatErrorMessage, but
            // the text is the same as in TC01 and TC02.
            if (!match.Success)
                throw new System.FormatException(@"フォーマット相違エラー。1:患者情報レコードの解析に失敗しました。");

            var patient = new JahisRecord.PatientInfo001
            {
                FullName = match.Groups["FullName"].Value,
                GenderCode = (Gender)int.Parse(match.Groups["GenderCode"].Value),
                Birthday = ParserHelper.ConvertToDateTime(match.Groups["Birthday"].Value),
                ZipCode = match.Groups["ZipCode"].Value,
                Address = match.Groups["Address"].Value,
                Telephone = match.Groups["Telephone"].Value,
                EmergencyContactAddress = match.Groups["EmergencyContactAddress"].Value,
                BloodType = match.Groups["BloodType"].Value,
                Weight = decimal.Parse(string.IsNullOrEmpty(match.Groups["Weight"].Value) ? "0" : match.Groups["Weight"].Value),
                FullPhoneticName = match.Groups["FullPhoneticName"].Value,
            };

            // TC04 to TC07 below add no members, so they parse exactly as TC03. A new field for a
            // later version needs a new pattern field plus overrides of both methods in that
            // class.
            return patient;
        }
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC04）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser04 : PatientInfo001Parser03
    {
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC05）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser05 : PatientInfo001Parser04
    {
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC06）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser06 : PatientInfo001Parser05
    {
    }

    /// <summary>
    /// 患者情報レコード（JAHIS-TC07）を解析するクラスです。
    /// </summary>
    internal class PatientInfo001Parser07 : PatientInfo001Parser06
    {
    }
}
