using Newtonsoft.Json;
using Velnelin.Fukuyakkun.DataModels;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 停止エラーログの取得: 出力
    /// </summary>
    public class DosingStopErrorLogsLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary> ログ情報一覧 </summary>
        [JsonProperty("logs")]
        public DosingStopErrorLogsRestItem[] Logs { get; set; }
    }

    /// <summary>
    /// ログ情報一覧 の1行
    /// </summary>
    public class DosingStopErrorLogsRestItem
    {
        /// <summary>
        /// Row number of this log entry, sent as "rowNo". CreateAt is always present. The device
        /// area code, device facility code and scan date are nullable and may come back as null, so
        /// clients must not assume a device or a scan time is known for every entry. The QR fields
        /// and names are strings that may also be null.
        /// </summary>
        [JsonProperty("rowNo")]
        public long RowNo { get; set; }

        /// <summary> 登録日 </summary>
        [JsonProperty("createAt")]
        public DateTime CreateAt { get; set; }

        /// <summary> 装置エリアコード </summary>
        [JsonProperty("deviceAreaCode")]
        public int? DeviceAreaCode { get; set; }

        /// <summary> 装置施設コード </summary>
        [JsonProperty("deviceFacilityCode")]
        public int? DeviceFacilityCode { get; set; }

        /// <summary> 施設名 </summary>
        [JsonProperty("facilityName")]
        public string FacilityName { get; set; }

        /// <summary> 日付 </summary>
        [JsonProperty("scanDate")]
        public DateTime? ScanDate { get; set; }

        /// <summary> 区分 </summary>
        [JsonProperty("resultErrorKind")]
        public DosingResultErrorKind ResultErrorKind { get; set; }

        /// <summary> 職員QR </summary>
        [JsonProperty("staffQr")]
        public string StaffQr { get; set; }

        /// <summary> 患者QR </summary>
        [JsonProperty("residentQr")]
        public string ResidentQr { get; set; }

        /// <summary> 患者名 </summary>
        [JsonProperty("residentName")]
        public string ResidentName { get; set; }

        /// <summary> 医薬品QR </summary>
        [JsonProperty("medicineQr")]
        public string MedicineQr { get; set; }
    }
}
