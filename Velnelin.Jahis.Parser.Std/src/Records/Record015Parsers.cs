/*
 * Provides the record type 15 (dispensing staff) parsers, one per JAHIS version, selected by
 * Create. TC01 reads the staff name, TC02 adds a contact field, TC03 adds an author code, and TC04
 * to TC07 inherit TC03. Each class matches and parses with its own pattern, and Parse throws
 * FormatException when the line does not fit that pattern.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  レコード内容制限
    //  RECORD   DISPENSE_STAFF   TYPE   NOTE
    //  15   DispenseStaff   S   調剤－医師・薬剤師
    //  To74：15,S,（担当者氏名）
    //  TypeⅡ：15,S,（担当者氏名）,（担当者連絡先）,（入力者）
    abstract class DispenseStaff015Parser : IRecordParser<DispenseStaff015Parser, JahisRecord.DispenseStaff015>
    {
        public static readonly int RecordNo = 15;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.DispenseStaff015 Parse(string record);
        /// <summary>
        /// The comma after 15 keeps lines starting 150 or 151 from matching.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^15,");
        /// <summary>
        /// Unlisted versions throw ArgumentException rather than getting a default parser.
        /// </summary>
        public static DispenseStaff015Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new DispenseStaff015Parser01();
                case JahisVersion.JahisTc02:
                    return new DispenseStaff015Parser02();
                case JahisVersion.JahisTc03:
                    return new DispenseStaff015Parser03();
                case JahisVersion.JahisTc04:
                    return new DispenseStaff015Parser04();
                case JahisVersion.JahisTc05:
                    return new DispenseStaff015Parser05();
                case JahisVersion.JahisTc06:
                    return new DispenseStaff015Parser06();
                case JahisVersion.JahisTc07:
                    return new DispenseStaff015Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01  【利用者の医療機関】
    /// </summary>
    class DispenseStaff015Parser01 : DispenseStaff015Parser
    { 
        #region Basic methods

        /// <summary>
        /// Only the name is read, and the pattern is open-ended. So "15,Name,contact,1" also
        /// matches with FullName Name, and "15," alone matches with an empty name.
        /// </summary>
        private readonly string RegexPattern = @"^15,(?<FullName>[^,]{0,256})";

        public override bool IsMatch(string record)
        {
            // Null is checked by the shared validator before Regex.IsMatch sees the record.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseStaff015 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。15:調剤-医師・薬剤師レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseStaff015
            {
                FullName = match.Groups["FullName"].Value, // 担当者氏名
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC02  
    /// </summary>
    class DispenseStaff015Parser02 : DispenseStaff015Parser01
    {
        #region Basic methods

        /// <summary>
        /// The second comma is required, so "15,Name" fails here although it fits TC01, while
        /// "15,Name," matches with an empty contact. Contact text may run to 800 characters.
        /// </summary>
        private readonly string RegexPattern = @"^15,(?<FullName>[^,]{0,256}),(?<ContactAddress>[^,]{0,800})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Both methods here use this class's pattern rather than the TC01 one, since each class's
        /// field is private.
        /// </summary>
        public override JahisRecord.DispenseStaff015 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。15:調剤-医師・薬剤師レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseStaff015
            {
                FullName = match.Groups["FullName"].Value, // 担当者氏名
                ContactAddress = match.Groups["ContactAddress"].Value, // 担当者連絡先
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC03  【利用者の薬局】
    /// </summary>
    class DispenseStaff015Parser03 : DispenseStaff015Parser02
    {
        #region Basic methods

        /// <summary>
        /// A third comma is required, followed by at most one digit. "15,Name,tel,2" gives author
        /// code text 2, and "15,Name,tel" fails; text after the digit is ignored.
        /// </summary>
        private readonly string RegexPattern = @"^15,(?<FullName>[^,]{0,256}),(?<ContactAddress>[^,]{0,800}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseStaff015 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            // Lines in the TC01 or TC02 layout end here because the third field is missing.
            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。15:調剤-医師・薬剤師レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseStaff015
            {
                FullName = match.Groups["FullName"].Value, // 担当者氏名
                ContactAddress = match.Groups["ContactAddress"].Value, // 担当者連絡先
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード(コメントの有無により処理分け)
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04
    /// </summary>
    class DispenseStaff015Parser04 : DispenseStaff015Parser03
    {
        // 返却形式追加レコードなし
    }
    
    /// <summary>
    /// JAHISバージョンTC05
    /// </summary>
    class DispenseStaff015Parser05 : DispenseStaff015Parser04
    {
        // 返却形式追加レコードなし
    }
    
    /// <summary>
    /// JAHISバージョンTC06
    /// </summary>
    class DispenseStaff015Parser06 : DispenseStaff015Parser05
    {
        // 返却形式追加レコードなし
    }
    
    /// <summary>
    /// JAHISバージョンTC07
    /// </summary>
    class DispenseStaff015Parser07 : DispenseStaff015Parser06
    {
        // 返却形式追加レコードなし
    }
}
