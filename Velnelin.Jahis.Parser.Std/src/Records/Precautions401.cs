/*
 * Parses JAHIS 401 records, lines that begin with "401,", into Precautions401 objects, using one
 * parser class per JAHIS version chosen by Create. Version 1 rejects every record and returns
 * Empty. Version 2 reads only the notice text. Version 3 adds an author digit, and versions 4 to 7
 * inherit version 3. Each of versions 2 and 3 overrides IsMatch and Parse, so each uses its own
 * private pattern.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal abstract class Precautions401Parser : IRecordParser<Precautions401Parser, Precautions401>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 401;

        public abstract bool IsMatch(string record);

        public abstract Precautions401 Parse(string record);

        /// <summary>
        /// Checks only the "401," prefix, for any version. A null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^401,");
        }

        /// <summary>
        /// Versions 4 to 7 map to empty subclasses of version 3. An unlisted value throws
        /// ArgumentException.
        /// </summary>
        public static Precautions401Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new Precautions401Parser01();
                case JahisVersion.JahisTc02:
                    return new Precautions401Parser02();
                case JahisVersion.JahisTc03:
                    return new Precautions401Parser03();
                case JahisVersion.JahisTc04:
                    return new Precautions401Parser04();
                case JahisVersion.JahisTc05:
                    return new Precautions401Parser05();
                case JahisVersion.JahisTc06:
                    return new Precautions401Parser06();
                case JahisVersion.JahisTc07:
                    return new Precautions401Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser01 : Precautions401Parser
    {
        /// <summary>
        /// Rejects every record under version 1.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return false;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the input.
        /// </summary>
        public override Precautions401 Parse(string record)
        {
            return Precautions401.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser02 : Precautions401Parser01
    {
        /// <summary>
        /// No comma is needed after the notice, and the end is not anchored. A notice longer than
        /// 400 characters still matches and is cut to its first 400, and "401,text,1" gives "text"
        /// and ignores the rest.
        /// </summary>
        private readonly string RegexPattern = @"^401,(?<Notice>[^,]{0,400})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Runs the same JahisParserValidator check as IsMatch, then builds a new Regex and matches
        /// once.
        /// </summary>
        public override Precautions401 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A non-matching record, such as one whose number is not 401, throws FormatException.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。401:処方服用注意レコードの解析に失敗しました。");
            }

            var record401 = new Precautions401()
            {
                Precaution = match.Groups["Notice"].Value,
            };

            return record401;
        }
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser03 : Precautions401Parser02
    {
        /// <summary>
        /// This copy is needed because the version 2 field is private, so the overrides below
        /// cannot see it. A comma after the notice is now required. As a result, "401,text" passes
        /// under version 2 but fails under versions 3 to 7, and a notice over 400 characters fails
        /// here instead of being cut.
        /// </summary>
        private readonly string RegexPattern = @"^401,(?<Notice>[^,]{0,400}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Same steps as version 2, with this class's own pattern.
        /// </summary>
        public override Precautions401 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A record that only meets the version 2 layout throws FormatException here.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。401:処方服用注意レコードの解析に失敗しました。");
            }

            // An empty author field, as in "401,text,", leaves AuthorCode at its default.
            var record401 = new Precautions401()
            {
                Precaution = match.Groups["Notice"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            return record401;
        }
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser04 : Precautions401Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser05 : Precautions401Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser06 : Precautions401Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の401:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class Precautions401Parser07 : Precautions401Parser06
    {
    }
}
