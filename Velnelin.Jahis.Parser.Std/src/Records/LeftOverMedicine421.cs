/*
 * Parses JAHIS 421 records, lines that begin with "421,", into LeftOverMedicine421 objects, using
 * one parser class per JAHIS version chosen by Create. Versions 1 to 6 all inherit from version 1,
 * which rejects every record and returns Empty. Only version 7 defines a pattern. It reads a
 * free-text field and an optional author digit.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal abstract class LeftOverMedicine421Parser : IRecordParser<LeftOverMedicine421Parser, LeftOverMedicine421>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 421;

        public abstract bool IsMatch(string record);

        public abstract LeftOverMedicine421 Parse(string record);

        /// <summary>
        /// Checks only the "421," prefix, so it returns true even under versions where IsMatch
        /// rejects the same record. A null record makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^421,");
        }

        /// <summary>
        /// Versions 1 to 6 map to empty subclasses of version 1 and so share its rejecting
        /// behaviour. An unlisted value throws ArgumentException.
        /// </summary>
        public static LeftOverMedicine421Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new LeftOverMedicine421Parser01();
                case JahisVersion.JahisTc02:
                    return new LeftOverMedicine421Parser02();
                case JahisVersion.JahisTc03:
                    return new LeftOverMedicine421Parser03();
                case JahisVersion.JahisTc04:
                    return new LeftOverMedicine421Parser04();
                case JahisVersion.JahisTc05:
                    return new LeftOverMedicine421Parser05();
                case JahisVersion.JahisTc06:
                    return new LeftOverMedicine421Parser06();
                case JahisVersion.JahisTc07:
                    return new LeftOverMedicine421Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser01 : LeftOverMedicine421Parser
    {
        /// <summary>
        /// Returns false for any input under versions 1 to 6.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return false;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the input.
        /// </summary>
        public override LeftOverMedicine421 Parse(string record)
        {
            return LeftOverMedicine421.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser02 : LeftOverMedicine421Parser01
    {
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser03 : LeftOverMedicine421Parser02
    {
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser04 : LeftOverMedicine421Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser05 : LeftOverMedicine421Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser06 : LeftOverMedicine421Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の421:残薬確認レコードを解析するParserクラス。
    /// </summary>
    internal class LeftOverMedicine421Parser07 : LeftOverMedicine421Parser06
    {
        /// <summary>
        /// The text takes up to 400 non-comma characters and needs a comma after it, so "421,none"
        /// with no author field fails. The author is zero or one digit. Nothing after it is
        /// checked, so "421,none,23" matches with author "2".
        /// </summary>
        private readonly string RegexPattern = @"^421,(?<LeftOver>[^,]{0,400}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Repeats the argument check from IsMatch so that Parse can be called on its own.
        /// </summary>
        public override LeftOverMedicine421 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            // Builds a new Regex on every call, using the same pattern IsMatch passes to the
            // static Regex.IsMatch.
            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A record that fails the pattern throws FormatException and does not return Empty.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。421:残薬確認レコードの解析に失敗しました。");
            }

            // An empty author, as in "421,none,", yields the default RecordAuthor value.
            var record421 = new LeftOverMedicine421()
            {
                LeftOver = match.Groups["LeftOver"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            return record421;
        }
    }
}
