namespace Velnelin.Fukuyakkun.DataModels.Master
{
    /// <summary>
    /// Residentのクラス
    /// </summary>
    public class Resident
    {
        /// <summary>
        /// 連番
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 入居者ID
        /// </summary>
        public string LocalID { get; set; }

        /// <summary>
        /// 施設
        /// </summary>
        public ShortFacility Facility { get; set; } = new ShortFacility();

        /// <summary>
        /// 部屋
        /// </summary>
        public string Room { get; set; }
    }
}
