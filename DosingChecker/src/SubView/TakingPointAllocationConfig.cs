/*
 * Holds, with settable properties and no logic, one taking point of a facility and the pharmacy it
 * is allocated to.
 */
using System;

namespace DosingChecker.SubView
{
    public class TakingPointAllocationConfig
    {
        public Guid FacilityId { get; set; }
        public Guid TakingPointId { get; set; }
        public string TakingPointName { get; set; }
        public Guid PharmacyId { get; set; }
        public string PharmacyCode { get; set; }
        public string PharmacyName { get; set; }
        /// <summary>
        /// Only stored here; nothing in this class reads or sets it.
        /// </summary>
        public bool ManyCodeSupportFuture { get; set; }
    }
}
