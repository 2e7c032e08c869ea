using Newtonsoft.Json;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタCSVインポート REST In DTO
    /// </summary>
    public class TakeTimingMasterCsvImportRestInDto
    {
        /// <summary>
        /// データ一覧
        /// </summary>
        public TakeTimingMasterCsvImportRestData[] Items { get; set; }
    }

    /// <summary>
    /// 服用時点マスタCSVインポートデータ
    /// </summary>
    public class TakeTimingMasterCsvImportRestData
    {
        /// <summary>
        /// CSVの行数
        /// </summary>
        [JsonProperty("csvLineNumber")]
        public int CsvLineNumber { get; set; }

        /// <summary>
        /// 薬局コード
        /// </summary>
        [JsonProperty("pharmacyCode")]
        public string PharmacyCode { get; set; }

        /// <summary>
        /// 監査機コード
        /// </summary>
        [JsonProperty("machineCode")]
        public string MachineCode { get; set; }

        /// <summary>
        /// 服用時点コード
        /// </summary>
        [JsonProperty("takeTimingCode")]
        public string TakeTimingCode { get; set; }

        /// <summary>
        /// 服用時点名称
        /// </summary>
        [JsonProperty("takeTimingName")]
        public string TakeTimingName { get; set; }

        /// <summary>
        /// 指定種別
        /// </summary>
        [JsonProperty("timeSettingKind")]
        public DosingTimeSettingKind TimeSettingKind { get; set; }

        /// <summary>
        /// 服用時点開始時間
        /// </summary>
        [JsonProperty("timeFrom")]
        public System.TimeSpan? TimeFrom { get; set; }

        /// <summary>
        /// 服用時点終了時間
        /// </summary>
        [JsonProperty("timeTo")]
        public System.TimeSpan? TimeTo { get; set; }

        /// <summary>
        /// 間隔
        /// </summary>
        [JsonProperty("intervalHour")]
        public int IntervalHour { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }

        /// <summary>
        /// 表示可否
        /// </summary>
        [JsonProperty("isVisible")]
        public bool IsVisible { get; set; }

        /// <summary>
        /// バーの色
        /// </summary>
        [JsonProperty("barColor")]
        public int? BarColor { get; set; }
    }

    /// <summary>
    /// 服用時点マスタCSVインポート REST Out DTO
    /// </summary>
    public class TakeTimingMasterCsvImportRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TakeTimingMasterCsvImportRestOutDto()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isSuccess">処理成功フラグ</param>
        /// <param name="userMessage">エラー文言</param>
        public TakeTimingMasterCsvImportRestOutDto(bool isSuccess, string userMessage)
        {
            // The success flag is taken exactly as passed; this constructor does no checking of
            // its own, so the caller decides whether the import as a whole succeeded or failed.
            IsSuccess = isSuccess;
            // A null message is turned into an empty string so the client always receives a
            // string. Only this constructor normalizes; an instance made with the parameterless
            // constructor keeps UserMessage null until set, so code that reads it after default
            // construction must still allow null. Per-line import problems can be reported through
            // this single message, as each input row carries its own CSV line number for
            // reference.
            UserMessage = userMessage ?? string.Empty;
        }
    }
}
