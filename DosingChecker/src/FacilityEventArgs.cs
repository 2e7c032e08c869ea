/*
 * Carries the newly selected facility to FacilityChanged handlers, which all receive the same
 * instance for one change.
 */
using System;
using Velnelin.Fukuyakkun.DataModels.Master;

namespace DosingChecker
{
    /// <summary>
    /// 施設選択変更イベントの引数
    /// </summary>
    public class FacilityEventArgs : EventArgs
    {
        /// <summary>
        /// 選択された施設
        /// </summary>
        public ShortFacility Facility { get; }

        public FacilityEventArgs(ShortFacility facility)
        {
            Facility = facility;
        }
    }
}
