/*
 * Holds one resident record read from JSON and reduces records sharing a DaiCd to one. IsDisabled
 * counts a record inactive when DelFlg or EndFlg is set or EDate lies before the given time.
 * Distinct groups by DaiCd, has DistinctInternal prefer live records, and sorts the winners by
 * DaiCd. Distinct returns a lazy sequence, so each enumeration regroups the records and rechecks
 * them against the clock at that moment.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebService.Rest.Dto
{
    public class FdsApiResidentDto
    {
        [JsonProperty("corpCd")]
        public string CorpCd { get; set; }
        [JsonProperty("officeCd")]
        public string OfficeCd { get; set; }
        [JsonProperty("blockCd")]
        public string BlockCd { get; set; }
        [JsonProperty("subCd")]
        public string SubCd { get; set; }
        [JsonProperty("unitCd")]
        public string UnitCd { get; set; }
        [JsonProperty("daiCd")]
        public string DaiCd { get; set; }
        [JsonProperty("sDate")]
        public DateTime SDate { get; set; }
        [JsonProperty("eDate")]
        public DateTime EDate { get; set; }
        [JsonProperty("delFlg")]
        public bool DelFlg { get; set; }
        [JsonProperty("family")]
        public string Family { get; set; }
        [JsonProperty("given")]
        public string Given { get; set; }
        [JsonProperty("kanaFamily")]
        public string KanaFamily { get; set; }
        [JsonProperty("kanaGiven")]
        public string KanaGiven { get; set; }
        [JsonProperty("birth")]
        public DateTime Birth { get; set; }
        [JsonProperty("endFlg")]
        public bool EndFlg { get; set; }
        [JsonProperty("koshin")]
        public DateTime Koshin { get; set; }

        /// <summary>
        /// 利用者が無効であると判定します
        /// </summary>
        /// <returns></returns>
        public bool IsDisabled()
        {
            return IsDisabled(DateTime.Now);
        }
        
        /// <summary>
        /// 利用者が無効であると判定します
        /// </summary>
        /// <param name="dateTime">比較対象の日時</param>
        /// <returns></returns>
        public bool IsDisabled(DateTime dateTime)
        {
            // An EDate equal to the given time still counts as enabled, while an EDate at midnight
            // today checked later today is disabled.
            return DelFlg || EndFlg || EDate < dateTime;
        }

        /// <summary>
        /// 有効データを優先した重複排除を行います
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<FdsApiResidentDto> Distinct(IEnumerable<FdsApiResidentDto> source)
        {
            // A null DaiCd forms a group of its own.
            return source
                .GroupBy(x => x.DaiCd)
                .Select(DistinctInternal)
                .OrderBy(x => x.DaiCd);
        }

        /// <summary>
        /// 利用者有効判定に従って生存データを優先する
        /// </summary>
        /// <param name="sameResidents"></param>
        /// <returns></returns>
        private static FdsApiResidentDto DistinctInternal(IEnumerable<FdsApiResidentDto> sameResidents)
        {
            var arr = sameResidents.ToArray();
            // Each IsDisabled() call reads DateTime.Now, and dead stays lazy, so it is evaluated
            // only when alive is empty.
            var alive = arr.Where(x => !x.IsDisabled()).ToArray();
            var dead = arr.Where(x => x.IsDisabled());

            if (alive.Any())
            {
                // The latest EDate wins, then the latest SDate, then the smallest BlockCd and
                // UnitCd, so of two records ending the same day the one that started later is
                // kept.
                return alive
                    .OrderByDescending(x => x.EDate)
                    .ThenByDescending(x => x.SDate)
                    .ThenBy(x => x.BlockCd)
                    .ThenBy(x => x.UnitCd)
                    .First();
            }
            // GroupBy yields no empty group, so this path picks among the group's disabled records
            // using the same ordering.
            return dead
                .OrderByDescending(x => x.EDate)
                .ThenByDescending(x => x.SDate)
                .ThenBy(x => x.BlockCd)
                .ThenBy(x => x.UnitCd)
                .First();
        }
    }
}
