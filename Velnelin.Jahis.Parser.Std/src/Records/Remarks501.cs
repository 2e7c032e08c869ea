/*
 * Parses JAHIS 501 records, lines that begin with "501,", into Remarks501 objects, using one
 * parser class per JAHIS version chosen by Create. Unlike most record types here, version 1
 * already parses its record, reading one remark text, and version 2 inherits it. Version 3 adds an
 * author digit, and versions 4 to 7 inherit version 3. Each class that overrides IsMatch and Parse
 * uses its own private pattern.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal abstract class Remarks501Parser : IRecordParser<Remarks501Parser, Remarks501>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 501;

        public abstract bool IsMatch(string record);

        public abstract Remarks501 Parse(string record);

        /// <summary>
        /// Checks only the "501," prefix, for any version. A null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^501,");
        }

        /// <summary>
        /// Versions 2 and 4 to 7 map to empty subclasses, so they behave as versions 1 and 3. An
        /// unlisted value throws ArgumentException.
        /// </summary>
        public static Remarks501Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new Remarks501Parser01();
                case JahisVersion.JahisTc02:
                    return new Remarks501Parser02();
                case JahisVersion.JahisTc03:
                    return new Remarks501Parser03();
                case JahisVersion.JahisTc04:
                    return new Remarks501Parser04();
                case JahisVersion.JahisTc05:
                    return new Remarks501Parser05();
                case JahisVersion.JahisTc06:
                    return new Remarks501Parser06();
                case JahisVersion.JahisTc07:
                    return new Remarks501Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser01 : Remarks501Parser
    {
        /// <summary>
        /// No comma is needed after the remark, and the end is not anchored. A remark over 400
        /// characters is cut to its first 400, and "501,text,2" gives "text".
        /// </summary>
        private readonly string RegexPattern = @"^501,(?<Notice>[^,]{0,400})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Runs the JahisParserValidator check, builds a new Regex and matches once. A non-matching
        /// record throws FormatException.
        /// </summary>
        public override Remarks501 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。501:備考レコードの解析に失敗しました。");
            }

            // The remark is the only field read; version 1 and 2 results carry no author code.
            var record501 = new Remarks501()
            {
                Remark = match.Groups["Notice"].Value,
            };

            return record501;
        }
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser02 : Remarks501Parser01
    {
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser03 : Remarks501Parser02
    {
        /// <summary>
        /// The version 1 field is private, so this class declares its own pattern. It now requires
        /// a comma after the remark. "501,text" without an author field fails from version 3 on,
        /// and so does a remark over 400 characters.
        /// </summary>
        private readonly string RegexPattern = @"^501,(?<Notice>[^,]{0,400}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Same steps as version 1, with this class's own pattern. It also reads the author digit.
        /// </summary>
        public override Remarks501 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A record in the version 1 layout, with no comma after the remark, throws
            // FormatException here.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。501:備考レコードの解析に失敗しました。");
            }

            // An empty author digit leaves AuthorCode at its default. Any single digit is
            // cast to RecordAuthor without a range check.
            var record501 = new Remarks501()
            {
                Remark = match.Groups["Notice"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            return record501;
        }
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser04 : Remarks501Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser05 : Remarks501Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser06 : Remarks501Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の501:備考レコードを解析するParserクラス。
    /// </summary>
    internal class Remarks501Parser07 : Remarks501Parser06
    {
    }
}
