/*
 * Pairs each deduplicated FdsApiResidentDto with the first FdsFukuyakkunResidentDto that matches
 * it, then checks those pairs. The constructor dedups the first list through
 * FdsApiResidentDto.Distinct, copies the second list and runs ExecuteMatching. ExecuteMatching
 * fills Relations with one entry per deduplicated resident and keeps a null partner when nothing
 * matched. ValidateRelation later reports the first rule that the pairs break.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// Fdsマスタ突合ダイアログ用DTO
    /// </summary>
    public class FdsResidentCleansingDto
    {
        public enum ValidateRelationResultKind
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success,
            /// <summary>
            /// Fdsマスタとして不正
            /// </summary>
            InvalidFdsMaster,
            /// <summary>
            /// 未リンク
            /// </summary>
            NotRelationResident,
            /// <summary>
            /// 重複
            /// </summary>
            DuplicateRelation,
        }

        [JsonProperty("fdsApiDistinctResidents")]
        public List<FdsApiResidentDto> FdsApiDistinctResidents { get; set; }

        [JsonProperty("fukuyakkunResidents")]
        public List<FdsFukuyakkunResidentDto> FukuyakkunResidents { get; set; }

        /// <summary>
        /// 比較用文字列評価機能情報
        /// </summary>
        private readonly CompareInfo _ci = CultureInfo.CurrentCulture.CompareInfo;

        /// <summary>
        /// Filled by ExecuteMatching in the order of FdsApiDistinctResidents, which is sorted by
        /// DaiCd.
        /// </summary>
        [JsonProperty("relations")]
        public List<FdsResidentCleansingRelationDto> Relations { get; set; } = new List<FdsResidentCleansingRelationDto>();

        /// <summary>
        /// 関連結果を検査する
        /// </summary>
        /// <returns></returns>
        public ValidateRelationResultKind ValidateRelation()
        {
            // Fds利用者一覧取得結果の取得配列とリンク結果の配列の個数に乖離がある場合
            if (FdsApiDistinctResidents.Count() != Relations.Count())
            {
                // The checks run in a fixed order and the first failure is returned, so a missing
                // match is reported only once the counts and every FdsResident are in place.
                return ValidateRelationResultKind.InvalidFdsMaster;
            }
            // Fdsマスタ情報が一つもNullでないこと
            if (Relations.Any(x => x.FdsResident == null))
            {
                return ValidateRelationResultKind.InvalidFdsMaster;
            }
            // 福家匠利用者情報がNullのレコードが存在しないこと
            if (Relations.Any(x => x.FukuyakkunResident == null))
            {
                return ValidateRelationResultKind.NotRelationResident;
            }
            // 福家匠利用者情報が重複していないこと
            if (Relations
                    .Where(x => x.FukuyakkunResident != null)
                    .ToLookup(x => x.FukuyakkunResident.RowNo)
                    .Where(x => x.Count() > 1)
                    .Select(x => x.First().FukuyakkunResident)
                    .ToArray()
                    .Any()
                )
            {
                // By this point no FukuyakkunResident is null, and two relations that both point
                // at RowNo 7 give DuplicateRelation because one row was matched to two residents.
                return ValidateRelationResultKind.DuplicateRelation;
            }
            return ValidateRelationResultKind.Success;
        }

        public FdsResidentCleansingDto() : this(new List<FdsApiResidentDto>(), new List<FdsFukuyakkunResidentDto>())
        {

        }

        public FdsResidentCleansingDto(IEnumerable<FdsApiResidentDto> fdsApiResidents, IEnumerable<FdsFukuyakkunResidentDto> fukuyakkunResidents)
        {
            FdsApiDistinctResidents = (FdsApiResidentDto.Distinct(fdsApiResidents)?.ToList()) ?? throw new ArgumentNullException();
            // A null fukuyakkunResidents becomes null through ?. and is turned into an
            // ArgumentNullException.
            FukuyakkunResidents = (fukuyakkunResidents?.ToList()) ?? throw new ArgumentNullException();

            ExecuteMatching();
        }

        /// <summary>
        /// 利用者を福家匠利用者と結合(マッチング)する
        /// </summary>
        private void ExecuteMatching()
        {
            Relations.Clear();

            foreach (var fdsResident in FdsApiDistinctResidents)
            {
                FdsFukuyakkunResidentDto fukuyakkunResident = Search(fdsResident);

                // An unmatched resident is still added with a null partner, which ValidateRelation
                // reports as NotRelationResident. A row already matched stays available, so two
                // residents can share it.
                Relations.Add(new FdsResidentCleansingRelationDto(fdsResident, fukuyakkunResident));
            }
        }

        /// <summary>
        /// 指定した利用者のデータを福家匠利用者リストから検索する
        /// </summary>
        private FdsFukuyakkunResidentDto Search(FdsApiResidentDto fdsApiResident)
        {
            // Rows are tried in list order, and the first match wins over any later equal
            // candidate.
            FdsFukuyakkunResidentDto target = FukuyakkunResidents
                    .FirstOrDefault(x => IsMatch(fdsApiResident, x));
            return target;
        }

        /// <summary>
        /// 検索一致時に実施する判定
        /// </summary>
        private bool IsMatch(FdsApiResidentDto fdsResident, FdsFukuyakkunResidentDto fukuyakkunResident)
        {
            // Every condition must hold. The last one pairs live residents only with rows whose
            // DeleteFlag is false and disabled residents only with deleted rows, judged by
            // IsDisabled() against the current time.
            return
                fdsResident != null &&
                fukuyakkunResident != null &&
                NameCompare(fdsResident.Family, fukuyakkunResident.LastName) &&
                NameCompare(fdsResident.Given, fukuyakkunResident.FirstName) &&
                BirthdayCompare(fdsResident.Birth, fukuyakkunResident.Birthday) &&
                fdsResident.IsDisabled() == fukuyakkunResident.DeleteFlag;
        }
        /// <summary>
        /// 文字列一致比較
        /// </summary>
        /// <returns>一致したらtrue</returns>
        private bool NameCompare(string s1, string s2)
        {
            //文字列から数字を削除（10桁以下の数値を対象とする）
            String r1 = Regex.Replace(s1, @"[0-9]{1,10}", string.Empty).Replace("　", string.Empty).Trim();
            // The pattern removes every run of ASCII digits, because a longer run is consumed in
            // pieces: twelve digits go as one match of ten and one of two. Full-width spaces and
            // outer whitespace are removed as well.
            String r2 = Regex.Replace(s2, @"[0-9]{1,10}", string.Empty).Replace("　", string.Empty).Trim();

            //大文字と小文字・全角と半角・ひらがなとカタかなを無視して比較
           return _ci.Compare(r1, r2, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0;
        }
        /// <summary>
        /// 生年月日比較
        /// </summary>
        /// <param name="fdsBirth">日付のみだが必ずゼロ時ゼロ分ゼロ秒ゼロミリ秒で渡すこと</param>
        /// <param name="fukuyakkunBirth">日付のみだが必ずゼロ時ゼロ分ゼロ秒ゼロミリ秒で渡すこと</param>
        /// <returns>福家匠の誕生日がNullならtrue。それ以外は一致ならtrue</returns>
        private bool BirthdayCompare(DateTime fdsBirth, DateTime? fukuyakkunBirth)
        {
            if (fukuyakkunBirth is null)
            {
                return true;
            }
            // Only the nullable side is truncated with .Date, while fdsBirth is compared as given.
            // An fdsBirth carrying a time of day therefore never matches, but a nullable birthday
            // at 10:00 on the same day as a midnight fdsBirth does.
            return fukuyakkunBirth.GetValueOrDefault().Date == fdsBirth;
        }
    }
}
