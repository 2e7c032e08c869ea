/*
 * Exposes the facility selection shared between screens and raises FacilityChanged when it
 * changes; VisibleSelector can be set but not read.
 */
using System;
using Velnelin.Fukuyakkun.DataModels.Master;


namespace DosingChecker
{
    public interface ISharedFacilitySelector
    {
        ShortFacility Current { get; }

        Guid FacilityId { get; }

        event DosingCheckerMain.FacilityEventHandler FacilityChanged;

        bool VisibleSelector { set; }
    }
}
