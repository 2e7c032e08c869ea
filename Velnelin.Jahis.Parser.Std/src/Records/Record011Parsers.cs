/*
 * Provides the record type 11 (dispensing facility) parsers, one per JAHIS version, selected by
 * Create. TC01 reads name, prefecture, facility type and facility code. TC02 adds postcode,
 * address and telephone, TC03 adds an author code, and TC04 to TC07 inherit TC03 unchanged. Each
 * version keeps its own private pattern, so a line in an earlier layout fails a later parser when
 * required commas are missing. No pattern is anchored at the end, so trailing fields beyond a
 * version's layout are ignored.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  レコード内容制限
    //  RECORD   DISPENSE_FACILITY   TYPE   NOTE
    //  11   DispenseFacility   F   調剤－医療機関
    //  To74：11,F,（調剤した医療機関名）,（都道府県）,3:調剤した医療機関の所在地が薬局である場合
    //  TypeⅡ：11,F,（調剤した医療機関名）,（都道府県）,3:調剤した医療機関の所在地が薬局である場合,（調剤した医療機関コード）
    abstract class DispenseFacility011Parser : IRecordParser<DispenseFacility011Parser, JahisRecord.DispenseFacility011>
    {
        public static readonly int RecordNo = 11;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.DispenseFacility011 Parse(string record);
        /// <summary>
        /// The comma after 11 keeps a line starting 110 from matching.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^11,");

        /// <summary>
        /// Each version maps to its own subclass; other values throw ArgumentException.
        /// </summary>
        public static DispenseFacility011Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new DispenseFacility011Parser01();
                case JahisVersion.JahisTc02:
                    return new DispenseFacility011Parser02();
                case JahisVersion.JahisTc03:
                    return new DispenseFacility011Parser03();
                case JahisVersion.JahisTc04:
                    return new DispenseFacility011Parser04();
                case JahisVersion.JahisTc05:
                    return new DispenseFacility011Parser05();
                case JahisVersion.JahisTc06:
                    return new DispenseFacility011Parser06();
                case JahisVersion.JahisTc07:
                    return new DispenseFacility011Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01 【利用者の医療機関】
    /// </summary>
    class DispenseFacility011Parser01 : DispenseFacility011Parser
    {
        #region Basic methods

        /// <summary>
        /// The facility type field accepts any non-comma text here and becomes a number only in
        /// Parse.
        /// </summary>
        private readonly string RegexPattern = @"^11,(?<FacilityName>[^,]{0,256}),(?<PrefectureCode>[^,]{0,256}),(?<PointCode>[^,]{0,256}),(?<FacilityCode>[^,]{0,256})";

        public override bool IsMatch(string record)
        {
            // The validator checks for a null record before the regex runs.
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseFacility011 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。11:調剤-医療機関等レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseFacility011
            {
                FacilityName = match.Groups["FacilityName"].Value, // 調剤医療機関名
                PrefectureCode = match.Groups["PrefectureCode"].Value, // 医療機関所在都道府県コード
                PointCode = (MedicalPointCodeType)int.Parse(match.Groups["PointCode"].Value), // 調剤医療機関種別（医科、歯科、薬局)
                FacilityCode = match.Groups["FacilityCode"].Value, // 調剤-医療機関コード
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC02
    /// </summary>
    class DispenseFacility011Parser02 : DispenseFacility011Parser01
    {
        #region Basic methods

        /// <summary>
        /// Seven fields are required, so a four-field TC01 line such as "11,Name,13,1,1234567"
        /// fails here because the fifth comma is missing. The address allows up to 800 characters,
        /// the other fields 256.
        /// </summary>
        private readonly string RegexPattern = @"^11,(?<FacilityName>[^,]{0,256}),(?<PrefectureCode>[^,]{0,256}),(?<PointCode>[^,]{0,256}),(?<FacilityCode>[^,]{0,256}),(?<FacilityZipCode>[^,]{0,256}),(?<FacilityAddress>[^,]{0,800}),(?<FacilityTelephone>[^,]{0,256})";

        /// <summary>
        /// Overrides the base IsMatch so that this class's seven-field pattern is the one applied;
        /// the TC01 field is private and not seen here.
        /// </summary>
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseFacility011 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            // A line that fits the TC01 layout but lacks the added fields ends here.
            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。調剤-医療機関等レコードの解析に失敗しました。");
            }

            var unit = new JahisRecord.DispenseFacility011
            {
                FacilityName = match.Groups["FacilityName"].Value, // 調剤医療機関名
                PrefectureCode = match.Groups["PrefectureCode"].Value, // 医療機関所在都道府県コード
                PointCode = (MedicalPointCodeType)int.Parse(match.Groups["PointCode"].Value), // 調剤医療機関種別（医科、歯科、薬局)
                FacilityCode = match.Groups["FacilityCode"].Value, // 調剤-医療機関コード
                FacilityZipCode = match.Groups["FacilityZipCode"].Value, // 調剤-医療機関郵便番号
                FacilityAddress = match.Groups["FacilityAddress"].Value, // 調剤-医療機関住所
                FacilityTelephone = match.Groups["FacilityTelephone"].Value, // 調剤-医療機関電話番号
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC03
    /// </summary>
    class DispenseFacility011Parser03 : DispenseFacility011Parser02
    {
        #region Basic methods

        /// <summary>
        /// The eighth field holds at most one digit. A line ending ",3" gives author code text 3,
        /// while one ending ",ab" still matches with an empty author code, because the digit is
        /// optional and the rest is ignored.
        /// </summary>
        private readonly string RegexPattern = @"^11,(?<FacilityName>[^,]{0,256}),(?<PrefectureCode>[^,]{0,256}),(?<PointCode>[^,]{0,256}),(?<FacilityCode>[^,]{0,256}),(?<FacilityZipCode>[^,]{0,256}),(?<FacilityAddress>[^,]{0,800}),(?<FacilityTelephone>[^,]{0,256}),(?<AuthorCode>[\d]{0,1})";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.DispenseFacility011 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。調剤-医療機関等レコードの解析に失敗しました。");
            }

            // All seven TC02 fields are read as before; only AuthorCode is new in this layout.
            var unit = new JahisRecord.DispenseFacility011
            {
                FacilityName = match.Groups["FacilityName"].Value, // 調剤医療機関名
                PrefectureCode = match.Groups["PrefectureCode"].Value, // 医療機関所在都道府県コード
                PointCode = (MedicalPointCodeType)int.Parse(match.Groups["PointCode"].Value), // 調剤医療機関種別（医科、歯科、薬局)
                FacilityCode = match.Groups["FacilityCode"].Value, // 調剤-医療機関コード
                FacilityZipCode = match.Groups["FacilityZipCode"].Value, // 調剤-医療機関郵便番号
                FacilityAddress = match.Groups["FacilityAddress"].Value, // 調剤-医療機関住所
                FacilityTelephone = match.Groups["FacilityTelephone"].Value, // 調剤-医療機関電話番号
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード(コメントの有無により処理分け)
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04
    /// </summary>
    class DispenseFacility011Parser04 : DispenseFacility011Parser03
    {
        // 返却形式追加レコードなし
    }

    /// <summary>
    /// JAHISバージョンTC05
    /// </summary>
    class DispenseFacility011Parser05 : DispenseFacility011Parser04
    {
        // 返却形式追加レコードなし
    }
    
    /// <summary>
    /// JAHISバージョンTC06
    /// </summary>
    class DispenseFacility011Parser06 : DispenseFacility011Parser05
    {
        // 返却形式追加レコードなし
    }
    
    /// <summary>
    /// JAHISバージョンTC07
    /// </summary>
    class DispenseFacility011Parser07 : DispenseFacility011Parser06
    {
        // 返却形式追加レコードなし
    }

}
