namespace WebService.Rest.Dto
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// 入居者マスター 写真保存画面 初期化処理 出力Dto
    /// </summary>
    public class ResidentPhotoSaveInitializeResponseDto
    {
        /// <summary>
        /// 写真編集結果
        /// </summary>
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 写真編集結果のメッセージ
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// ファイルサイズ(Byte)
        /// </summary>
        [JsonProperty("size_byte")]
        public int? SizeByte { get; set; }

        /// <summary>
        /// ピクセル幅
        /// </summary>
        [JsonProperty("width_pixel")]
        public int? WidthPixel { get; set; }

        /// <summary>
        /// ピクセル高さ
        /// </summary>
        [JsonProperty("height_pixel")]
        public int? HeightPixel { get; set; }

        /// <summary>
        /// 写真Base64文字列
        /// </summary>
        [JsonProperty("photo_base64")]
        public string PhotoBase64 { get; set; }
    }
}
