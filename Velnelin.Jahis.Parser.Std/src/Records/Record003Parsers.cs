/*
 * Parses record type 3 lines into OtcMedicine003 values for JAHIS TC03 and later; the TC04 to TC07
 * classes add nothing and inherit this pattern, IsMatch and Parse unchanged. Both methods use the
 * same pattern, so a line that IsMatch accepts does not reach the FormatException in Parse.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    class OtcMedicine003Parser03 : OtcMedicine003Parser02
    {
        #region Basic methods

        /// <summary>
        /// Exactly four fields must follow the leading 3, and the closing $ rejects any fifth
        /// field; every field may be empty. Example: "3,X,20200101,,1" gives name X, an empty
        /// end-date field and author code text 1.
        /// </summary>
        private readonly string RegexPattern = @"^3,(?<MedicineName>[^,]{0,256}),(?<StartDate>[A-Za-z0-9]{0,16}),(?<EndDate>[A-Za-z0-9]{0,16}),(?<AuthorCode>\d{0,1})$";

        public override bool IsMatch(string record)
        {
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.OtcMedicine003 Parse(string record)
        {
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。3:一般医薬品服用レコードの解析に失敗しました。");
            }

            // Both dates and the author code go through ParserHelper, so an empty date field or an
            // empty author code reaches those helpers as an empty string.
            var unit = new JahisRecord.OtcMedicine003
            {
                Name = match.Groups["MedicineName"].Value,  // 一般医薬品商品名
                StartDate = ParserHelper.ConvertToDateTime(match.Groups["StartDate"].Value), // 服用開始日、日付不明の場合は空欄
                EndDate = ParserHelper.ConvertToDateTime(match.Groups["EndDate"].Value), // 服用終了日、日付不明の場合は空欄
                AuthorCode = (RecordAuthor)ParserHelper.ParseOptionalCode(match.Groups["AuthorCode"].Value), // 入力者コード(ある場合のみ）
            };

            return unit;
        }

        #endregion
    }

    /// <summary>
    /// JAHISバージョンTC04
    /// </summary>
    class OtcMedicine003Parser04 : OtcMedicine003Parser03
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC05
    /// </summary>
    class OtcMedicine003Parser05 : OtcMedicine003Parser04
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC06
    /// </summary>
    class OtcMedicine003Parser06 : OtcMedicine003Parser05
    {
        // 全バージョン共通
    }

    /// <summary>
    /// JAHISバージョンTC07
    /// </summary>
    class OtcMedicine003Parser07 : OtcMedicine003Parser06
    {
        // 全バージョン共通
    }
}
