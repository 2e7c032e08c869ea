/*
 * Describes one facility entry as it appears in JSON. Each property is bound to its wire name
 * through JsonProperty, and AccountLoadRestOutDto carries an array of these in ApprovedFacilities.
 * The class has only settable properties and no logic, so a field missing from the JSON keeps its
 * default: zero for the codes, false for the flags, null for the strings and enum zero for the
 * options. FacilityId is Guid.Empty through its initializer. CareNoteOption is bound to the wire
 * name in its attribute rather than to its own name, so renaming the property does not change the
 * JSON.
 */
using Newtonsoft.Json;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using PrescribeCommon.Models;
using System;

namespace WebService.Rest.Dto
{
    public class AllowFacilityRestItem
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("areaCode")]
        public int AreaCode { get; set; } 

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("facilityCode")]
        public int FacilityCode { get; set; } 

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("areaName")]
        public string AreaName { get; set; } 

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("facilityName")]
        public string FacilityName { get; set; } 

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("jahisOption")]
        public JahisOptionKind JahisOption { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("dataMartOption")]
        public bool DataMartOption { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("fdsUrl")]
        public string FdsUrl { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("dosingCheckIgnoreNotPlan")]
        public bool DosingCheckIgnoreNotPlan { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; } = Guid.Empty;

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("fareNoteOption")]
        public CareNoteOptionKind CareNoteOption { get; set; }
    }
}
