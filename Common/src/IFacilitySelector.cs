using System;

namespace Common
{
    /// <summary>
    /// 選択中の施設
    /// </summary>
    public interface IFacilitySelector
    {
        /// <summary>地区コード</summary>
        int AreaCode { get; }

        /// <summary>施設コード</summary>
        int FacilityCode { get; }

        /// <summary>施設ID</summary>
        Guid FacilityId { get; }
    }
}
