/*
 * Holds one facility's cooperation record: codes, area, kind, flags and two sync timestamps, plus
 * a nested converter that copies a dynamic row into it field by field. The four sync checks
 * compare each timestamp with the fixed date 2000-01-01. An equal value selects the first-sync
 * path and a later value selects the regular one, so for a given timestamp at most one of each
 * pair is true.
 */
namespace Velnelin.Fukuyakkun.DataModels.Fds
{
    #region Usings
    using System;
    #endregion

    [Serializable]
    public class CooperationFDSFacility
    {
        #region Properties
        public long RowNo { get; set; }

        public string CorpCd { get; set; }

        public string OfficeCd { get; set; }

        public string BlockCd { get; set; }

        public string SubCd { get; set; }

        public string UnitCd { get; set; }

        public int AreaCode { get; set; }

        public int FacilityKind { get; set; }

        public System.DateTime UpdateDate { get; set; }

        public bool DeleteFlag { get; set; }

        public string UserIDDec { get; set; }

        public System.DateTime LastSyncResident { get; set; }

        public System.DateTime LastSyncStaff { get; set; }

        public System.DateTime StartDate { get; set; }
        #endregion

        #region Methods
        public bool CanFirstSyncResident()
        {
            // Exact equality: 2000-01-01 00:00:00 qualifies, but any later time on that day does
            // not.
            return this.LastSyncResident == new System.DateTime(2000, 1, 1);
        }

        public bool CanSyncResident()
        {
            // Strictly later, so a timestamp before the fixed date, such as DateTime.MinValue,
            // makes both resident checks false.
            return this.LastSyncResident > new System.DateTime(2000, 1, 1);
        }

        public bool CanSyncStaff()
        {
            return this.LastSyncStaff > new System.DateTime(2000, 1, 1);
        }

        public bool CanFirstSyncStaff()
        {
            return this.LastSyncStaff == new System.DateTime(2000, 1, 1);
        }
        #endregion

        public static class Converter
        {
            #region Methods
            /// <summary>
            /// Null input gives null. Otherwise each member is looked up by name at runtime, so a
            /// missing member or an unconvertible type throws at that point. AreaCode and
            /// FacilityKind are cast explicitly, which lets other numeric types convert to int.
            /// </summary>
            public static CooperationFDSFacility Convert(dynamic d)
            {
                if (d == null)
                {
                    return null;
                }

                var res = new CooperationFDSFacility()
                {
                    RowNo = d.RowNo,

                    CorpCd = d.CorpCd,

                    OfficeCd = d.OfficeCd,

                    BlockCd = d.BlockCd,

                    SubCd = d.SubCd,

                    UnitCd = d.UnitCd,

                    AreaCode = (int)d.AreaCode,

                    FacilityKind = (int)d.FacilityKind,

                    UpdateDate = d.UpdateDate,

                    DeleteFlag = d.DeleteFlag,

                    UserIDDec = d.UserIDDec,

                    LastSyncResident = d.LastSyncResident,

                    LastSyncStaff = d.LastSyncStaff,

                    StartDate = d.StartDate,
                };

                return res;
            }
            #endregion
        }
    }
}
