using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Fds;
using Velnelin.Fukuyakkun.DataModels.WebMethodDto;
using System;

namespace Velnelin.Fukuyakkun.DataModels.WebMethodDto
{
    /// <summary>
    /// 施設設定取得レスポンスDTO
    /// </summary>
    [Serializable]
    public class FdsGetFacilitySettingsResponseDto
    {
        /// <summary>
        /// FDSの施設情報
        /// </summary>
        public CooperationFDSFacility Facility { get; set; }
    }
}
