/*
 * Holds one staff record read from JSON and reduces several records with the same StfCd to one.
 * IsDisabled checks the two flags and whether EDate is before the given time. DistinctInternal
 * keeps the newest live record and falls back to the newest disabled one. Unlike the resident
 * version, Distinct materializes an array, so the choice is fixed at the moment of the call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebService.Rest.Dto
{
    public class FdsApiStaffDto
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
        [JsonProperty("stfCd")]
        public string StfCd { get; set; }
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
        [JsonProperty("jobCd")]
        public string JobCd { get; set; }
        [JsonProperty("endFlg")]
        public bool EndFlg { get; set; }
        [JsonProperty("koshin")]
        public DateTime Koshin { get; set; }

        /// <summary>
        /// 職員が無効であると判定します
        /// </summary>
        /// <returns></returns>
        public bool IsDisabled()
        {
            return IsDisabled(DateTime.Now);
        }

        /// <summary>
        /// 職員が無効であると判定します
        /// </summary>
        /// <param name="dateTime">比較対象の日時</param>
        /// <returns></returns>
        public bool IsDisabled(DateTime dateTime)
        {
            // An EDate exactly equal to dateTime is not yet disabled.
            return DelFlg || EndFlg || EDate < dateTime;
        }

        /// <summary>
        /// 有効データを優先した重複排除を行います
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static FdsApiStaffDto[] Distinct(FdsApiStaffDto[] source)
        {
            // Null StfCd values form one group of their own, and the output is sorted by StfCd
            // with the default string comparer.
            return source
                .GroupBy(x => x.StfCd)
                .Select(DistinctInternal)
                .OrderBy(x => x.StfCd)
                .ToArray();
        }

        /// <summary>
        /// 職員有効判定に従って生存データを優先する
        /// </summary>
        /// <param name="sameResidents"></param>
        /// <returns></returns>
        private static FdsApiStaffDto DistinctInternal(IEnumerable<FdsApiStaffDto> sameResidents)
        {
            var arr = sameResidents.ToArray();
            var alive = arr.Where(x => !x.IsDisabled()).ToArray();
            var dead = arr.Where(x => x.IsDisabled());

            if (alive.Any())
            {
                // The order is latest EDate, then latest SDate, then smallest BlockCd, then
                // smallest UnitCd, so a tie between two records ending the same day goes to the
                // later start.
                return alive
                    .OrderByDescending(x => x.EDate)
                    .ThenByDescending(x => x.SDate)
                    .ThenBy(x => x.BlockCd)
                    .ThenBy(x => x.UnitCd)
                    .First();
            }
            // Reached only when no record in the group counted as live, and the same ordering then
            // picks among the disabled ones.
            return dead
                .OrderByDescending(x => x.EDate)
                .ThenByDescending(x => x.SDate)
                .ThenBy(x => x.BlockCd)
                .ThenBy(x => x.UnitCd)
                .First();
        }
    }
}
