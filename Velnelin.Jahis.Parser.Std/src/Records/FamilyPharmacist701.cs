/*
 * Parses JAHIS 701 records, lines that begin with "701,", into FamilyPharmacist701 objects, using
 * one parser class per JAHIS version chosen by Create. Versions 1 to 3 reject every record and
 * return Empty. Versions 4 to 7 share one pattern of six fields: name, pharmacy, contact, start
 * and end dates, and author code. The dates go through ParserHelper.ConvertToDateTime, and the
 * author goes through ParserHelper.ParseOptionalCode.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal abstract class FamilyPharmacist701Parser : IRecordParser<FamilyPharmacist701Parser, FamilyPharmacist701>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 701;

        public abstract bool IsMatch(string record);

        public abstract FamilyPharmacist701 Parse(string record);

        /// <summary>
        /// Checks only the "701," prefix, for any version. A null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^701,");
        }

        /// <summary>
        /// Versions 2 and 3 behave as 1, and versions 5 to 7 behave as 4, through subclasses with
        /// empty bodies. An unlisted value throws ArgumentException.
        /// </summary>
        public static FamilyPharmacist701Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new FamilyPharmacist701Parser01();
                case JahisVersion.JahisTc02:
                    return new FamilyPharmacist701Parser02();
                case JahisVersion.JahisTc03:
                    return new FamilyPharmacist701Parser03();
                case JahisVersion.JahisTc04:
                    return new FamilyPharmacist701Parser04();
                case JahisVersion.JahisTc05:
                    return new FamilyPharmacist701Parser05();
                case JahisVersion.JahisTc06:
                    return new FamilyPharmacist701Parser06();
                case JahisVersion.JahisTc07:
                    return new FamilyPharmacist701Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser01 : FamilyPharmacist701Parser
    {
        /// <summary>
        /// Rejects every record under versions 1 to 3 without looking at it.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return false;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the input.
        /// </summary>
        public override FamilyPharmacist701 Parse(string record)
        {
            return FamilyPharmacist701.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser02 : FamilyPharmacist701Parser01
    {
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser03 : FamilyPharmacist701Parser02
    {
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser04 : FamilyPharmacist701Parser03
    {
        /// <summary>
        /// Each of the first five fields must be followed by a comma. Name and pharmacy take up to
        /// 256 characters, contact up to 800, and each date up to 16 ASCII letters or digits. A
        /// field over its limit fails the match, as does a date that contains '/' or '-'. Only the
        /// start is anchored, so text after the one author digit is ignored.
        /// </summary>
        private readonly string RegexPattern = @"^701,(?<FullName>[^,]{0,256}),(?<Pharmacy>[^,]{0,256}),(?<ContactAddress>[^,]{0,800}),(?<StartDate>[A-Za-z0-9]{0,16}),(?<EndDate>[A-Za-z0-9]{0,16}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Runs the same JahisParserValidator check as IsMatch, then matches once and fills every
        /// field from that single match.
        /// </summary>
        public override FamilyPharmacist701 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // This message is the only one in these parsers that includes the whole record text,
            // so the contact details appear in the exception.
            if (match.Success == false)
            {
                throw new FormatException($"フォーマット相違エラー。701:かかりつけ薬剤師レコードの解析に失敗しました。内容:{record}");
            }

            // The dates go through ParserHelper.ConvertToDateTime even when empty. An empty author
            // yields the default RecordAuthor value.
            var record701 = new FamilyPharmacist701()
            {
                FullName = match.Groups["FullName"].Value,
                Pharmacy = match.Groups["Pharmacy"].Value,
                ContactAddress = match.Groups["ContactAddress"].Value,
                StartDate = ParserHelper.ConvertToDateTime(match.Groups["StartDate"].Value),
                EndDate = ParserHelper.ConvertToDateTime(match.Groups["EndDate"].Value),
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value),
            };

            return record701;
        }
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser05 : FamilyPharmacist701Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser06 : FamilyPharmacist701Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の701:かかりつけ薬剤師レコードを解析するParserクラス。
    /// </summary>
    internal class FamilyPharmacist701Parser07 : FamilyPharmacist701Parser06
    {
    }
}
