using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-transmission-setting-save.tasks.md
    /// REST入力DTO: 不要データ削除設定保存要求Rest入力Dto
    /// 配置ディレクトリ: WebService/Rest/Dto/設定/不要データ削除
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class PatientCodeSettingsSaveRequestDto
    {
        /// <summary>入居者に対する行No<summary>
        [JsonProperty("resident_row_no")]
        public long ResidentRowNo {get;set;}
        /// <summary>保存する項目<summary>
        [JsonProperty("items")]
        public SaveItem[] Items {get;set;} = null!;
        /// <summary>保存する項目<summary>
        public class SaveItem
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
            /// <summary>システム上の機械の名前<summary>
            [JsonProperty("machine_code")]
            public string MachineCode {get;set;} = null!;
        }
    }
}
