/*
 * Serializable record that pairs facility, resident, registration and allocation data with a
 * medicine's YjCode, name and a list of effect codes. TodayState is computed on every read from
 * AllocationCondition's expiry settings and is left out of JSON, as are HasEffect and HasEfficacy.
 * Those two look only at the first character of each Effects entry ('E' or 'D'). They throw if
 * Effects is null or holds a null or empty string.
 */
using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Helper;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon.MedicineDataMart.Models
{
    [Serializable]
    public class SameEffectSummaryLiteModel
    {
        /// <summary>
        /// 施設ID
        /// </summary>
        public Guid FacilityId { get; set; }

        /// <summary>
        /// 利用者情報
        /// </summary>
        public ResidentInformation Resident { get; set; }

        /// <summary>
        /// 登録者情報ID 
        /// </summary>
        public long JahisInfoRowNo { get; set; }

        /// <summary>
        /// 配置区分
        /// </summary>
        public JahisLiteAllocationKind AllocationKind { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime RegisteredDate { get; set; }

        /// <summary>
        /// 薬局ID
        /// </summary>
        public long? PharmacyRowNo { get; set; }

        /// <summary>
        /// 配置ID
        /// </summary>
        public long AllocationRowNo { get; set; }

        /// <summary>
        /// 配置条件
        /// </summary>
        public JahisLiteCondition AllocationCondition { get; set; }

        /// <summary>
        /// 本日の状態
        /// </summary>
        [JsonIgnore]
        public JahisLiteAllocationTodayState TodayState
        {
            get
            {
                try
                {
                    // A null AllocationCondition, From or To surfaces as NullReferenceException
                    // here and is mapped to Unknown; any other exception from CalcTodayState
                    // reaches the caller.
                    return JahisLiteAllocationHelper.CalcTodayState(
                        AllocationCondition.ExpireAllocation,
                        AllocationCondition.From.ExpireAllocationKind,
                        AllocationCondition.From.ExpireDate,
                        AllocationCondition.To.ExpireAllocationKind,
                        AllocationCondition.To.ExpireDate);
                }
                catch (NullReferenceException)
                {
                    // 始終日付が初期化されていない場合もあり
                    return JahisLiteAllocationTodayState.Unknown;
                }
            }
        }

        public string YjCode { get; set; }

        public string MedicationName { get; set; }

        /// <summary>
        /// 薬効を保有する
        /// </summary>
        [JsonIgnore]
        public bool HasEffect => Effects.Any(x => x[0] == 'E');

        /// <summary>
        /// 薬効評価を保有しているか
        /// </summary>
        [JsonIgnore]
        public bool HasEfficacy => Effects.Any(x => x[0] == 'D');

        /// <summary>
        /// 薬効
        /// </summary>
        public IList<string> Effects { get; set; }

        /// <summary>
        /// 同種医薬品か
        /// </summary>
        public bool IsSameMedicine { get; set; }
    }
}
