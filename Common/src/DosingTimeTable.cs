using Velnelin.Fukuyakkun.DataModels;

namespace Common
{
    /// <summary>
    /// 服用時刻マスタ
    /// </summary>
    public class DosingTimeTable
    {
        /// <summary>
        /// 行番号
        /// </summary>
        public ulong rowNo;

        /// <summary>
        /// 地区コード
        /// </summary>
        public int areaCode;

        /// <summary>
        /// 施設区分
        /// </summary>
        public int facilityKind;

        /// <summary>
        /// 薬局番号
        /// </summary>
        public ulong pharmacyRow;

        /// <summary>
        /// 薬局コード
        /// </summary>
        public string pharmacyCode;

        /// <summary>
        /// 薬局名称
        /// </summary>
        public string pharmacyName;

        /// <summary>
        /// 薬局名称順位
        /// </summary>
        public int pharmacySortOrder;

        /// <summary>
        /// 服薬時刻
        /// </summary>
        public string name;

        /// <summary>
        /// 服薬時刻属性
        /// </summary>
        public DosingTimeSettingKind timeKind;

        /// <summary>
        /// 服用時刻表示順位
        /// </summary>
        public int displayIndex;

        /// <summary>
        /// 色
        /// </summary>
        public int barColor;

        /// <summary>
        /// 有効フラグ
        /// true:有効／false:無効
        /// </summary>
        public bool visibleFlag;

        /// <summary>
        /// 施設名（検索結果返却用）
        /// </summary>
        public string facilityName;

    }
}
