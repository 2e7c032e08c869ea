using Velnelin.Fukuyakkun.DataModels.Master;
using System.Windows.Forms;

namespace DosingChecker.Fds
{
    public class FdsResidentSyncFacade : FdsSyncFacadeBase
    {
        public FdsResidentSyncFacade(string fdsUrl) : base(fdsUrl)
        {
        }

        /// <summary>
        /// 利用者の初回同期ダイアログを表示し、ダイアログが OK で閉じられたかを返す
        /// </summary>
        public bool ExecuteFirstSync(ShortFacility facility)
        {
            using (var form = new FdsResidentFirstSyncForm(facility, FdsRepository))
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// 利用者の同期ダイアログを表示し、閉じられるまで待機する
        /// </summary>
        public bool ExecuteSync(ShortFacility facility)
        {
            using (var form = new FdsResidentSyncForm(facility, FdsRepository))
            {
                form.ShowDialog();
                // Like the staff facade, this reports true however the dialog was closed.
                return true;
            }
        }
    }
}
