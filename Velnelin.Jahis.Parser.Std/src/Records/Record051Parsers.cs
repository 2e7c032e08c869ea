/*
 * Provides the record type 51 (prescribing facility) parsers, one per JAHIS version, selected by
 * Create. TC01 reads facility name, prefecture, facility type and facility code, and TC02 inherits
 * it unchanged. TC03 adds an author code, and TC04 to TC07 inherit TC03. Here the facility name is
 * limited to 120 characters, unlike the 256 allowed in record 11.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  レコード内容制限
    //  RECORD   PRESCRIBE_FACILITY   TYPE   NOTE
    //  51  PrescribeFacility  F   処方-医療機関
    //  項目名称 医療機関名称    都道府県コード  医療機関種別    医療機関コード
    //  To74：51,F,（処方・医療機関名）,（都道府県）,（医療機関の種別）,（医療機関コード）
    //  TypeⅡ：51,F,（処方・医療機関名）,（都道府県）,（医療機関の種別）,（医療機関コード）,（入力者）
    abstract class PrescribeFacility051Parser : IRecordParser<PrescribeFacility051Parser, JahisRecord.PrescribeFacility051>
    {
        public static readonly int RecordNo = 51;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.PrescribeFacility051 Parse(string record);
        /// <summary>
        /// The comma after 51 keeps lines starting 510 or 511 from matching.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^51,");

        /// <summary>
        /// Unlisted versions throw ArgumentException.
        /// </summary>
        public static PrescribeFacility051Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new PrescribeFacility051Parser01();
                case JahisVersion.JahisTc02:
                    return new PrescribeFacility051Parser02();
                case JahisVersion.JahisTc03:
                    return new PrescribeFacility051Parser03();
                case JahisVersion.JahisTc04:
                    return new PrescribeFacility051Parser04();
                case JahisVersion.JahisTc05:
                    return new PrescribeFacility051Parser05();
                case JahisVersion.JahisTc06:
                    return new PrescribeFacility051Parser06();
                case JahisVersion.JahisTc07:
                    return new PrescribeFacility051Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01 【利用者の医療機関】
    /// </summary>
    class PrescribeFacility051Parser01 : PrescribeFacility051Parser
    {
        #region Basic methods

        // 処方医療機関名、都道府県、医療機関種別、医療機関コード
        private readonly string RegexPattern = @"^51,(?<FacilityName>[^,]{0,120}),(?<PrefectureCode>[^,]{0,256}),(?<PointCode>[^,]{0,256}),(?<FacilityCode>[^,]{0,256})";

        /// <summary>
        /// Four fields are required and nothing after the facility code is checked, so the TC03
        /// form with an author code also matches here.
        /// </summary>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.PrescribeFacility051 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            // A facility name longer than 120 characters cannot reach the following comma, so the
            // match fails.
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。51:処方-医療機関レコードの解析に失敗しました。");
            }

            // All values except the type are copied as text; the prefecture and facility codes are
            // not checked beyond the 256-character limit.
            var unit = new JahisRecord.PrescribeFacility051
            {
                FacilityName = match.Groups["FacilityName"].Value, // 処方医療機関名
                PrefectureCode = match.Groups["PrefectureCode"].Value, // 医療機関所在都道府県コード
                PointCode = (MedicalPointCodeType)int.Parse(match.Groups["PointCode"].Value), // 医療機関種別（医科、歯科、薬局）
                FacilityCode = match.Groups["FacilityCode"].Value // 処方ー医療機関コード
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC02 
    /// </summary>
    class PrescribeFacility051Parser02 : PrescribeFacility051Parser01
    {
        // 共通 ※　51レコードは返却形式追加項目はない
    }

    /// <summary>
    /// JAHISバージョンTC03 【利用者の薬局】
    /// </summary>
    class PrescribeFacility051Parser03 : PrescribeFacility051Parser02
    {
        #region Basic methods

        // 処方医療機関名、都道府県、医療機関種別、医療機関コード
        private readonly string RegexPattern = @"^51,(?<FacilityName>[^,]{0,120}),(?<PrefectureCode>[^,]{0,256}),(?<PointCode>[^,]{0,256}),(?<FacilityCode>[^,]{0,256}),(?<AuthorCode>[\d]{0,1})";

        /// <summary>
        /// Five fields are required. "51,Clinic,13,1,1234567,2" gives author code text 2, while the
        /// four-field TC01 line fails because the fifth comma is missing.
        /// </summary>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        /// <summary>
        /// Uses this class's private pattern, which is declared separately from the TC01 one.
        /// </summary>
        public override JahisRecord.PrescribeFacility051 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            // Also reached for names over 120 characters or when the author-code field is missing.
            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。51:処方-医療機関レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.PrescribeFacility051
            {
                FacilityName = match.Groups["FacilityName"].Value, // 処方医療機関名
                PrefectureCode = match.Groups["PrefectureCode"].Value, // 医療機関所在都道府県コード
                PointCode = (MedicalPointCodeType)int.Parse(match.Groups["PointCode"].Value), // 医療機関種別（医科、歯科、薬局）
                FacilityCode = match.Groups["FacilityCode"].Value, // 処方ー医療機関コード
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード(コメントの有無により処理分け)
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04 
    /// </summary>
    class PrescribeFacility051Parser04 : PrescribeFacility051Parser03
    {
        // 返却形式追加レコードなし
    }

    /// <summary>
    /// JAHISバージョンTC05
    /// </summary>
    class PrescribeFacility051Parser05 : PrescribeFacility051Parser04
    {
        // 返却形式追加レコードなし
    }

    /// <summary>
    /// JAHISバージョンTC06 
    /// </summary>
    class PrescribeFacility051Parser06 : PrescribeFacility051Parser05
    {
        // 返却形式追加レコードなし
    }

    /// <summary>
    /// JAHISバージョンTC07 
    /// </summary>
    class PrescribeFacility051Parser07 : PrescribeFacility051Parser06
    {
        // 返却形式追加レコードなし
    }
}
