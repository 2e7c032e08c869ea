/*
 * Provides the record type 5 (dispensing date) parsers, one per JAHIS version, chosen through
 * Create. TC01 and TC02 read a single date field. TC03 replaces the pattern with one that also
 * reads an author code and must end after it, and TC04 to TC07 inherit that unchanged. Parse
 * converts the date text through ParserHelper and throws FormatException when the line does not
 * fit the version's pattern.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  レコード内容制限
    //  RECORD   DISPENSE_DATE   TYPE   NOTE
    //  5   DispenseDate   D   調剤等年月日
    //  To74：5,D,20111001141508
    //  TypeⅡ：5,D,20111001141508,D
    abstract class DispenseDate005Parser : IRecordParser<DispenseDate005Parser, JahisRecord.DispenseDate005>
    {
        public static readonly int RecordNo = 5;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.DispenseDate005 Parse(string record);
        /// <summary>
        /// The comma after 5 keeps records 51 and 55 from being taken as date records.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^5,");

        /// <summary>
        /// Unknown versions throw ArgumentException instead of falling back to a default parser.
        /// </summary>
        public static DispenseDate005Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new DispenseDate005Parser01();
                case JahisVersion.JahisTc02:
                    return new DispenseDate005Parser02();
                case JahisVersion.JahisTc03:
                    return new DispenseDate005Parser03();
                case JahisVersion.JahisTc04:
                    return new DispenseDate005Parser04();
                case JahisVersion.JahisTc05:
                    return new DispenseDate005Parser05();
                case JahisVersion.JahisTc06:
                    return new DispenseDate005Parser06();
                case JahisVersion.JahisTc07:
                    return new DispenseDate005Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01 
    /// </summary>
    class DispenseDate005Parser01 : DispenseDate005Parser
    {
        #region Basic methods

        /// <summary>
        /// The pattern is not anchored at the end, so "5,20111001141508,D" matches: the date group
        /// stops at the comma and the trailing field is ignored.
        /// </summary>
        private readonly string RegexPattern = @"^5,(?<PrepareDateTime>[A-Za-z0-9]{0,16})";

        public override bool IsMatch(string record)
        {
            // The record goes through the shared null validator before any regex work.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseDate005 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。5:調剤等年月日レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseDate005()
            {
                DispenseDate = ParserHelper.ConvertToDateTime(match.Groups["PrepareDateTime"].Value), // 調剤年月日
            };

            return unit;
        }

        #endregion

    }

    /// <summary>
    /// JAHISバージョンTC02 
    /// </summary>
    class DispenseDate005Parser02 : DispenseDate005Parser01
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC03 
    /// </summary>
    class DispenseDate005Parser03 : DispenseDate005Parser02
    {
        #region Basic methods

        /// <summary>
        /// The second comma is required, and $ ends the line after one optional digit.
        /// "5,20111001141508,1" matches, and "5,20111001141508," matches with an empty author code,
        /// while "5,20111001141508" and "5,20111001141508,D" both fail.
        /// </summary>
        private readonly string RegexPattern = @"^5,(?<PrepareDateTime>[A-Za-z0-9]{0,16}),(?<AuthorCode>\d{0,1})$";


        /// <summary>
        /// Uses this class's own private pattern. Each version declares its own, so changing one
        /// layout leaves earlier versions untouched.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseDate005 Parse(string record)
        {
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。5:調剤等年月日レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseDate005()
            {
                DispenseDate = ParserHelper.ConvertToDateTime(match.Groups["PrepareDateTime"].Value),  // 調剤年月日
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード(ある場合のみ）
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04  
    /// </summary>
    class DispenseDate005Parser04 : DispenseDate005Parser03
    {
        // 全バージョン共通
    }
    
    /// <summary>
    /// JAHISバージョンTC05
    /// </summary>
    class DispenseDate005Parser05 : DispenseDate005Parser04
    {
        // 全バージョン共通
    }
    
    /// <summary>
    /// JAHISバージョンTC06
    /// </summary>
    class DispenseDate005Parser06 : DispenseDate005Parser05
    {
        // 全バージョン共通
    }
    
    /// <summary>
    /// JAHISバージョンTC07
    /// </summary>
    class DispenseDate005Parser07 : DispenseDate005Parser06
    {
        // 全バージョン共通
    }

}
