/*
 * Parses JAHIS 391 records, lines that begin with "391,", into PrescriptionPrecautions391 objects.
 * A record carries a prescription number (RpNo) and a notice text. Version 2 reads those two
 * fields. Version 3 also reads an author digit, and versions 4 to 7 inherit version 3 unchanged.
 * Each of these classes overrides IsMatch and Parse with its own private pattern.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser02 : PrescriptionPrecautions391Parser01
    {
        /// <summary>
        /// RpNo is one to three digits, so leading zeros are allowed. "391,007,text" gives RpNo 7,
        /// and "391,1234,text" fails because a comma must follow the third digit. No comma is
        /// needed after the notice, so text past the notice is ignored.
        /// </summary>
        private readonly string RegexPattern = @"^391,(?<RpNo>\d{1,3}),(?<Notice>[^,]{0,400})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Runs the JahisParserValidator check, then matches once with a new Regex and throws
        /// FormatException on failure.
        /// </summary>
        public override PrescriptionPrecautions391 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。391:処方服用注意レコードの解析に失敗しました。");
            }

            // int.Parse receives only the RpNo group, which the pattern limits to three digits.
            var record391 = new PrescriptionPrecautions391()
            {
                RpNo = int.Parse(match.Groups["RpNo"].Value),
                Precautions = match.Groups["Notice"].Value,
            };

            return record391;
        }
    }

    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser03 : PrescriptionPrecautions391Parser02
    {
        /// <summary>
        /// The comma after the notice is required from this version on, so "391,1,text" with no
        /// author field fails here even though version 2 accepts it.
        /// </summary>
        private readonly string RegexPattern = @"^391,(?<RpNo>\d{1,3}),(?<Notice>[^,]{0,400}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Same steps as version 2, with this class's own pattern. It also reads the author digit.
        /// </summary>
        public override PrescriptionPrecautions391 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);

            var regex = new Regex(RegexPattern);

            var match = regex.Match(record);

            // A record that only meets the version 2 layout throws FormatException here.
            if (match.Success == false)
            {
                throw new FormatException("フォーマット相違エラー。391:処方服用注意レコードの解析に失敗しました。");
            }

            // The author digit may be empty, as in "391,1,text,". The default author
            // is then used.
            var record391 = new PrescriptionPrecautions391()
            {
                RpNo = int.Parse(match.Groups["RpNo"].Value),
                Precautions = match.Groups["Notice"].Value,
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value)
            };

            return record391;
        }
    }

    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser04 : PrescriptionPrecautions391Parser03
    {
    }

    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser05 : PrescriptionPrecautions391Parser04
    {
    }

    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser06 : PrescriptionPrecautions391Parser05
    {
    }

    /// <summary>
    /// JAHIS形式の391:処方服用注意レコードを解析するParserクラス。
    /// </summary>
    internal class PrescriptionPrecautions391Parser07 : PrescriptionPrecautions391Parser06
    {
    }
}
