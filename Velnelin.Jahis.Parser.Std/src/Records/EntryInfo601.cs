/*
 * Parses JAHIS 601 records, lines that begin with "601,", into EntryInfo601 objects, using one
 * parser class per JAHIS version chosen by Create. Versions 1 and 2 reject every record and return
 * Empty. Versions 3 to 7 share one pattern that reads a free-text field and an input date. The
 * date is handed to ParserHelper.ConvertToDateTime.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal abstract class EntryInfo601Parser : IRecordParser<EntryInfo601Parser, EntryInfo601>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 601;

        public abstract bool IsMatch(string record);

        public abstract EntryInfo601 Parse(string record);

        /// <summary>
        /// Checks only the "601," prefix, for any version. A null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^601,");
        }

        /// <summary>
        /// Versions without their own body behave as the class they derive from: 2 as 1, and 4 to 7
        /// as 3. An unlisted enum value throws ArgumentException.
        /// </summary>
        public static EntryInfo601Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new EntryInfo601Parser01();
                case JahisVersion.JahisTc02:
                    return new EntryInfo601Parser02();
                case JahisVersion.JahisTc03:
                    return new EntryInfo601Parser03();
                case JahisVersion.JahisTc04:
                    return new EntryInfo601Parser04();
                case JahisVersion.JahisTc05:
                    return new EntryInfo601Parser05();
                case JahisVersion.JahisTc06:
                    return new EntryInfo601Parser06();
                case JahisVersion.JahisTc07:
                    return new EntryInfo601Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser01 : EntryInfo601Parser
    {
        /// <summary>
        /// Returns false for every record under versions 1 and 2, so callers never reach a real
        /// parse for them.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return false;
        }

        /// <summary>
        /// Ignores the input and returns the shared Empty record.
        /// </summary>
        public override EntryInfo601 Parse(string record)
        {
            return EntryInfo601.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser02 : EntryInfo601Parser01
    {
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser03 : EntryInfo601Parser02
    {
        /// <summary>
        /// Text takes up to 400 non-comma characters and must be followed by a comma. InputDate
        /// takes up to 16 ASCII letters or digits, and nothing after them is checked. A
        /// 17-character value is cut to its first 16, and "601,memo,abc-d" gives "abc".
        /// </summary>
        private readonly string RegexPattern = @"^601,(?<Text>[^,]{0,400}),(?<InputDate>[A-Za-z0-9]{0,16})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Repeats the argument check from IsMatch, so Parse can be called without IsMatch first. A
        /// non-matching record throws FormatException.
        /// </summary>
        public override EntryInfo601 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。601:患者等記入レコードの解析に失敗しました。");
            }

            // An empty InputDate, as in "601,memo,", is still passed to
            // ParserHelper.ConvertToDateTime, and that method decides the result.
            var record601 = new EntryInfo601()
            {
                Text = match.Groups["Text"].Value,
                InputDate = ParserHelper.ConvertToDateTime(match.Groups["InputDate"].Value)
            };

            return record601;
        }
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser04 : EntryInfo601Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser05 : EntryInfo601Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser06 : EntryInfo601Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の601:患者等記入レコードを解析するParserクラス。
    /// </summary>
    internal class EntryInfo601Parser07 : EntryInfo601Parser06
    {
    }
}
