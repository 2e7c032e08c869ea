using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-acquire-setting-information.tasks.md
    /// REST出力DTO:不要データ削除設定初期化Rest出力Dto
    /// 配置ディレクトリ: WebService/Rest/Dto/設定/不要データ削除
    /// 入力元："hogehoge.cs"
    /// </summary>
    public class PatientCodeSettingsInitializeResponseDto
    {
        /// <summary>成功フラグ<summary>
        [JsonProperty("is_success")]
        public bool IsSuccess {get;set;}

        /// <summary>メッセージ<summary>
        [JsonProperty("message")]
        public string Message {get;set;} = null!;
        /// <summary>編集出来るか<summary>
        [JsonProperty("canEdit")]
        public bool CanEdit {get;set;}
        /// <summary>設定項目リ<summary>
        [JsonProperty("items")]
        public PatientCodeSettingItem[] Items {get;set;} = null!;
        /// <summary>患者コード設定情報<summary>
        public class PatientCodeSettingItem
        {
            /// <summary>振り分けの行No<summary>
            [JsonProperty("allocation_row_no")]
            public long? AllocationRowNo {get;set;}
            /// <summary>患者コード<summary>
            [JsonProperty("patient_code")]
            public string PatientCode {get;set;} = null!;
            /// <summary>薬局の行No<summary>
            [JsonProperty("pharmacy_row_no")]
            public long PharmacyRowNo {get;set;}
            /// <summary>薬局者の名前<summary>
            [JsonProperty("pharmacy_name")]
            public string PharmacyName {get;set;} = null!;
            /// <summary>薬局のタグナンバー<summary>
            [JsonProperty("pharmacy_code")]
            public string PharmacyCode {get;set;} = null!;
            /// <summary>薬物管理機械の行No<summary>
            [JsonProperty("packing_machine_row_no")]
            public long PackingMachineRowNo {get;set;}
            /// <summary>システム上の機械の名前<summary>
            [JsonProperty("machine_code")]
            public string MachineCode {get;set;} = null!;
        }
    }
}
