/*
 * Reads the chosen value of each of seven option groups by scanning a dictionary that pairs every
 * enum value with a checkable control. Each getter returns the key of the first entry whose
 * control is checked, in the dictionary's enumeration order. It throws InvalidOperationException
 * when nothing in the group is checked, so every group needs a selection before these getters are
 * read.
 */
using System;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityParameterSettingsControl : BaseUserControl, IManagementControl
    {
        /// <summary>
        /// The first checked entry wins. For example, with entries A unchecked, B checked and C
        /// checked, the loop returns B and never looks at C.
        /// </summary>
        private NextMobileDialogTextSize GetNextMobileDialogTextSize()
        {
            foreach (var d in _dialogSizeDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            // Reaching here means no control in the group is checked. Throwing, instead of
            // returning default, keeps an unselected group from being read as the enum's zero
            // value.
            throw new InvalidOperationException();
        }

        private LocalDbAllClearInterval GetLocalDbAllClearInterval()
        {
            foreach (var d in _localDbAllClearIntervalDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Works the same way as the getters above, over the screen-transition group.
        /// </summary>
        private NextMobileDosingCheckScreenTransitionQrKind GetDosingCheckScreenTransitionKind()
        {
            foreach (var d in _screenTransitionDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }

        private NextMobileDosingCheckResultUiLayout GetDosingCheckLayout()
        {
            foreach (var d in _dosingCheckLayoutDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }

        private NextMobileOkSound GetDoingCheckOkSound()
        {
            foreach (var d in _dosingCheckOkSoundDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }

        private NextMobileNgSound GetDoingCheckNgSound()
        {
            foreach (var d in _dosingCheckNgSoundDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Works the same way, over the staff reallocation group. An empty dictionary also ends in
        /// the throw below.
        /// </summary>
        private NextMobileStaffReallocationKind GetStaffReallocationKind()
        {
            foreach (var d in _staffReallocationKindDic)
            {
                if (d.Value.Checked)
                {
                    return d.Key;
                }
            }
            throw new InvalidOperationException();
        }
    }
}
