/*
 * Parses JAHIS 411 records, lines that begin with "411,", into AdvertisementInformation411
 * objects, using one parser class per JAHIS version. Create chooses the class. The abstract base
 * holds the prefix test, which does not depend on the version, and the factory. Each versioned
 * class either defines its own pattern and Parse or inherits them from the class before it.
 * Versions 1 and 2 never recognise the record. Versions 3 to 7 share one pattern with three
 * fields: information text, type code and author code.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal abstract class AdvertisementInformation411Parser : IRecordParser<AdvertisementInformation411Parser, AdvertisementInformation411>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 411;

        public abstract bool IsMatch(string record);

        public abstract AdvertisementInformation411 Parse(string record);

        /// <summary>
        /// Checks only the record-number prefix and ignores the version. IsMatch is the
        /// version-specific check of the whole field layout. A null record makes Regex.IsMatch
        /// throw ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^411,");
        }

        /// <summary>
        /// Maps each known version to its parser. Versions 2 and 4 to 7 get subclasses that add
        /// nothing, so they behave as versions 1 and 3. Any other value, such as an undefined
        /// number cast to JahisVersion, throws ArgumentException.
        /// </summary>
        public static AdvertisementInformation411Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new AdvertisementInformation411Parser01();
                case JahisVersion.JahisTc02:
                    return new AdvertisementInformation411Parser02();
                case JahisVersion.JahisTc03:
                    return new AdvertisementInformation411Parser03();
                case JahisVersion.JahisTc04:
                    return new AdvertisementInformation411Parser04();
                case JahisVersion.JahisTc05:
                    return new AdvertisementInformation411Parser05();
                case JahisVersion.JahisTc06:
                    return new AdvertisementInformation411Parser06();
                case JahisVersion.JahisTc07:
                    return new AdvertisementInformation411Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser01 : AdvertisementInformation411Parser
    {
        /// <summary>
        /// Rejects every record under versions 1 and 2, whatever its content, and skips the
        /// JahisParserValidator check that later versions run.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return false;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the input.
        /// </summary>
        public override AdvertisementInformation411 Parse(string record)
        {
            return AdvertisementInformation411.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser02 : AdvertisementInformation411Parser01
    {
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser03 : AdvertisementInformation411Parser02
    {
        /// <summary>
        /// The pattern is anchored only at the start. Information takes up to 400 non-comma
        /// characters and must be followed by a comma, so a longer text fails. The type code allows
        /// two digits at most, so "411,info,123,1" fails. Text after the one author digit is
        /// ignored, so "411,info,01,12" matches with author "1".
        /// </summary>
        private readonly string RegexPattern = @"^411,(?<Information>[^,]{0,400}),(?<InformationTypeCode>[\d]{0,2}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        public override AdvertisementInformation411 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // IsMatch calls the static Regex.IsMatch, while Parse builds a new Regex on every
            // call. Both use the same pattern, so a record that passes IsMatch also matches here.
            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A record that fails the pattern throws FormatException here; Parse never falls back
            // to Empty.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。411:医療機関等提供情報レコードの解析に失敗しました。");
            }

            // An empty type or author, as in "411,text,,1", yields the enum's default value. The
            // type code is cast without a range check, so "99" becomes an enum value of 99.
            var record411 = new AdvertisementInformation411()
            {
                AdvertisementTypeCode = (ProvidedInformationType)ParserHelper.ParseOptionalCode(match.Groups["InformationTypeCode"].Value),
                Information = match.Groups["Information"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            return record411;
        }
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser04 : AdvertisementInformation411Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser05 : AdvertisementInformation411Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser06 : AdvertisementInformation411Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の411:医療機関等提供情報レコードを解析するParserクラス。
    /// </summary>
    internal class AdvertisementInformation411Parser07 : AdvertisementInformation411Parser06
    {
    }
}
