/*
 * Opens modal staff-sync dialogs for a facility, giving each the repository inherited from the
 * base class and disposing the form once it closes.
 */
using Velnelin.Fukuyakkun.DataModels.Master;
using System.Windows.Forms;

namespace DosingChecker.Fds
{
    public class FdsStaffSyncFacade : FdsSyncFacadeBase
    {
        public FdsStaffSyncFacade(string fdsUrl) : base(fdsUrl)
        {
        }

        /// <summary>
        /// 初回同期ダイアログを表示し、ダイアログが OK で閉じられたかを返す
        /// </summary>
        public bool ExecuteFirstSync(ShortFacility facility)
        {
            using (var form = new FdsStaffFirstSyncForm(facility, FdsRepository))
            {
                // Cancel or any other dialog result yields false.
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// 通常の同期ダイアログを表示し、閉じられるまで待機する
        /// </summary>
        public bool ExecuteSync(ShortFacility facility)
        {
            using (var form = new FdsStaffSyncForm(facility, FdsRepository))
            {
                form.ShowDialog();
                // The dialog result is not inspected here, so this returns true whenever the
                // dialog closes.
                return true;
            }
        }
    }
}
