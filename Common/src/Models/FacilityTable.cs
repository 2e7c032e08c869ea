using PrescribeCommon.Models;

namespace Common.Models
{
    /// <summary>
    /// 施設
    /// </summary>
    public partial class FacilityTable
    {
        /// <summary>地区コード</summary>
        public int AreaCode { get; set; }

        /// <summary>施設コード</summary>
        public int FacilityCode { get; set; }

        /// <summary>JAHISオプション</summary>
        public JahisOptionKind JahisOption { get; set; }
    }
}
