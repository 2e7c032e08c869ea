/*
 * Provides the record type 4 (memo) parsers, one class per JAHIS version. A caller screens a line
 * with IsRecordMatch, gets the parser for its version from Create, then checks the layout with
 * IsMatch before calling Parse. TC01 and TC02 accept no line and return Memo004.Empty, while TC03
 * through TC07 share one pattern that reads memo text, input date and author code.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  RECORD   MEMO   TYPE   NOTE
    //  4   Memo   M   手帳記入メモ
    //  To74：4,M,T,343
    //  TypeⅡ：4,M,T,D,P
    abstract class Memo004Parser : IRecordParser<Memo004Parser, JahisRecord.Memo004>
    {
        public static readonly int RecordNo = 4;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.Memo004 Parse(string record);
        /// <summary>
        /// Checks only the record number. The trailing comma keeps lines such as "40," from
        /// matching, and the field layout is left to the version parser.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^4,");

        /// <summary>
        /// Each known version gets its own subclass; any other value throws ArgumentException.
        /// </summary>
        public static Memo004Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new Memo004Parser01();
                case JahisVersion.JahisTc02:
                    return new Memo004Parser02();
                case JahisVersion.JahisTc03:
                    return new Memo004Parser03();
                case JahisVersion.JahisTc04:
                    return new Memo004Parser04();
                case JahisVersion.JahisTc05:
                    return new Memo004Parser05();
                case JahisVersion.JahisTc06:
                    return new Memo004Parser06();
                case JahisVersion.JahisTc07:
                    return new Memo004Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01 
    /// </summary>
    class Memo004Parser01 : Memo004Parser
    {
        public override bool IsMatch(string record)
        {
            // Rejects every line, and Memo004Parser02 inherits this, so TC02 behaves the same.
            return false;
        }

        public override JahisRecord.Memo004 Parse(string record)
        {
            // Returns Memo004.Empty without reading the record.
            return JahisRecord.Memo004.Empty;
        }
    }

    /// <summary>
    /// JAHISバージョンTC02 
    /// </summary>
    class Memo004Parser02 : Memo004Parser01
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC03
    /// </summary>
    class Memo004Parser03 : Memo004Parser02
    {
        #region Basic methods

        /// <summary>
        /// The memo is capped at 400 non-comma characters. With no closing $, anything after the
        /// author code is ignored: "4,note,20200101,1,x" parses with author code text 1.
        /// </summary>
        private readonly string RegexPattern = @"^4,(?<Memo>[^,]{0,400}),(?<InputDate>[A-Za-z0-9]{0,16}),(?<AuthorCode>\d{0,1})";

        public override bool IsMatch(string record)
        {
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.Memo004 Parse(string record)
        {
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            // Both methods use this pattern, so this is reached only when Parse is called on a
            // line that IsMatch would reject.
            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。4:手帳メモレコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.Memo004()
            {
                Memo = match.Groups["Memo"].Value,// 手帳記入メモ
                InputDate = ParserHelper.ConvertToDateTime(match.Groups["InputDate"].Value), // 入力日、日付不明の場合は空欄
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード（ある場合のみ）
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04 
    /// </summary>
    class Memo004Parser04 : Memo004Parser03
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC05  
    /// </summary>
    class Memo004Parser05 : Memo004Parser04
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC06  
    /// </summary>
    class Memo004Parser06 : Memo004Parser05
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC07  
    /// </summary>
    class Memo004Parser07 : Memo004Parser06
    {
        // 全バージョン共通
    }

}
