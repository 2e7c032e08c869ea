/*
 * Bundles deduplicated FdsApiStaffDto records, FdsFukuyakkunStaffDto rows and their pairings.
 * Unlike the resident version, the pairings are passed in rather than computed. With no
 * JsonProperty attributes, each property serializes under its own name.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WebService.Rest.Dto
{
    public class FdsStaffCleansingDto
    {

        public FdsApiStaffDto[] FdsApiDistinctStaffs { get; set; }

        public FdsFukuyakkunStaffDto[] FukuyakkunStaffs { get; set; }

        public FdsStaffCleansingRelationDto[] Relations { get; set; }

        public FdsStaffCleansingDto()
        {

        }
        public FdsStaffCleansingDto(FdsApiStaffDto[] fdsApiStaffs, FdsFukuyakkunStaffDto[] fukuyakkunStaffs, FdsStaffCleansingRelationDto[] relations)
        {
            // Dedups the staff records through FdsApiStaffDto.Distinct, and a null
            // fukuyakkunStaffs or relations throws ArgumentNullException.
            FdsApiDistinctStaffs = (FdsApiStaffDto.Distinct(fdsApiStaffs)?.ToArray()) ?? throw new ArgumentNullException();
            FukuyakkunStaffs = fukuyakkunStaffs ?? throw new ArgumentNullException();
            Relations = relations ?? throw new ArgumentNullException();
        }
    }

    /// <summary>
    /// Either side may be null, since the constructor stores exactly what it is given.
    /// </summary>
    public class FdsStaffCleansingRelationDto
    {
        public FdsApiStaffDto FdsStaff { get; set; }

        public FdsFukuyakkunStaffDto FukuyakkunStaff { get; set; }

        public FdsStaffCleansingRelationDto(FdsApiStaffDto fdsApiStaff, FdsFukuyakkunStaffDto fukuyakkunStaff)
        {
            FdsStaff = fdsApiStaff;
            FukuyakkunStaff = fukuyakkunStaff;
        }
    }
}
