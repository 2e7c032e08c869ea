using System.Collections.Generic;

namespace Common.Models
{
    /// <summary>
    /// ログインした地区と、その地区で利用を認められた施設
    /// </summary>
    public partial class AreaTable
    {
        /// <summary>利用を認められた施設</summary>
        public IEnumerable<FacilityTable> ApprovedFacilities { get; set; } = new List<FacilityTable>();
    }
}
