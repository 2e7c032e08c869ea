/*
 * Describes a management screen control: identified by ManagementKind, refreshed asynchronously,
 * with its progress display and facility selector assigned from outside.
 */
using System.Threading.Tasks;

using Common;
using DosingChecker.Share;


namespace DosingChecker.Management.Controls
{
    public interface IManagementControl
    {
        Task ReFlesh();

        IContentProgress Progress { get; set; }

        IFacilitySelector CurrentFacility { get; set; }

        ManagementKind Kind { get; }
    }
}
