/*
 * Holds a facility resident's identity, room and birthday, plus the area and facility the resident
 * belongs to. Full name and phonetic name are computed on each read by joining the last and first
 * parts with JahisHelper.JoinToFullName.
 */
using System;

namespace PrescribeCommon.Jahis.Models
{

    public class ResidentInformation
    {
        public long RowNo { get; set; }
        public int FacilityKind { get; set; }
        public string ResidentID_Local { get; set; }
        public string RoomNo { get; set; }
        public string ResidentLastName { get; set; }
        public string ResidentFirstName { get; set; }
        public string ResidentLastNameKana { get; set; }
        public string ResidentFirstNameKana { get; set; }
        public DateTime BirthDay { get; set; }
        /// <summary>
        /// Null parts are replaced with empty strings before joining, so the helper never receives
        /// null.
        /// </summary>
        public string ResidentFullName => JahisHelper.JoinToFullName(ResidentLastName ?? string.Empty, ResidentFirstName ?? string.Empty);
        public string ResidentFullPhonetic => JahisHelper.JoinToFullName(ResidentLastNameKana ?? string.Empty, ResidentFirstNameKana ?? string.Empty);

        public long AreaRowNo { get; set; }
        public string AreaName { get; set; }
        public long FacilityRowNo { get; set; }
        public string FacilityName { get; set; }
        public int AreaCode { get; set; }
    }
}
