/*
 * Holds a short facility identity: area and facility codes, their names, and a Guid id. The name
 * properties turn null into an empty string on both set and get, so readers never see null. The
 * shorter constructors chain down to the five-argument one, which fills in the omitted values. The
 * copy constructor copies all five values, and EqualsCode compares only the two codes.
 */
using Velnelin.Common.Tools;
using System;

namespace Velnelin.Fukuyakkun.DataModels.Master
{
    /// <summary>
    /// 短縮施設
    /// </summary>
    [Serializable]
    public class ShortFacility
    {
        /// <summary>
        /// エリアのバランス取り
        /// </summary>
        private string _areaName = string.Empty;

        /// <summary>
        /// エリア名
        /// </summary>
        public string AreaName
        {
            // The getter guards the field too, so a null written to the field without going
            // through the setter still reads as empty.
            get => _areaName ?? System.String.Empty;
            set => _areaName = value ?? System.String.Empty;
        }
        //エリアコード
        public int AreaCode { get; set; }
        /// <summary>
        /// 施設のバランス取り
        /// </summary>
        private string _facilityName = string.Empty;
        /// <summary>
        /// 施設名
        /// </summary>
        public string FacilityName
        {
            get => _facilityName ?? System.String.Empty;
            set => _facilityName = value ?? System.String.Empty;
        }
        //施設コード
        public int FacilityCode { get; set; }

        /// <summary>
        /// 施設ID(新サーバ用、旧サーバは0x00で構成されている)
        /// </summary>
        public Guid FacilityId { get; set; } = Guid.Empty;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ShortFacility() { }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="m">コピー元オブジェクト</param>
        public ShortFacility(ShortFacility m)
        {
            if (m == null)
            {
                // A null source is rejected instead of producing an object with default values.
                throw new ArgumentNullException(nameof(m), "parameter is null");
            }

            this.AreaCode = m.AreaCode;
            // The names are assigned through the properties, so the null-to-empty rule also
            // applies to copies.
            this.AreaName = m.AreaName;
            this.FacilityCode = m.FacilityCode;
            this.FacilityName = m.FacilityName;
            this.FacilityId = m.FacilityId;
        }
        /// <summary>
        /// 施設変更通知サーバからかな漢字ネームをいれない
        /// </summary>
        public ShortFacility(int areaCode, int facilityCode)
            : this(areaCode, string.Empty, facilityCode, string.Empty)
        { }
        /// <summary>
        /// 入力値をそのまま入れ込む
        /// </summary>
        public ShortFacility(int areaCode, string areaName, int facilityCode, string facilityName)
            : this(areaCode, areaName, facilityCode, facilityName, Guid.Empty)
        { }
        /// <summary>
        /// 入力値をそのまま入れ込む
        /// </summary>
        public ShortFacility(int areaCode, string areaName, int facilityCode, string facilityName, Guid facilityId)
        {
            this.AreaCode = areaCode;
            this.AreaName = areaName;
            this.FacilityCode = facilityCode;
            this.FacilityName = facilityName;
            this.FacilityId = facilityId;
        }

        /// <summary>
        /// エリアコード、施設コードだけでの比較
        /// </summary>
        /// <param name="areaCode">エリアコード</param>
        /// <param name="facilityCode">施設コード</param>
        public bool EqualsCode(int areaCode, int facilityCode)
        {
            // Names and FacilityId are ignored, so ShortFacility(1, "A", 2, "B", id).EqualsCode(1,
            // 2) is true for any names or id.
            return areaCode == this.AreaCode && facilityCode == this.FacilityCode;
        }
    }
}
