/*
 * Defines the form's call modes and a view-model step that loads a resident, then its histories,
 * returning false at the first failed load.
 */
using Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prescribe.JahisLite.View.Register
{
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        public enum CallMode
        {
            /// <summary>新規登録</summary>
            Register,
            /// <summary>配分条件編集のみ</summary>
            EditAllocationConditionOnly,
        }

        public partial class JahisLiteRegisterViewModel : ViewModelBase
        {
            public async Task<bool> LoadResidentAndHistoriesAsync(long residentRowNo)
            {
                var residentTuple = await LoadResidentAsync(residentRowNo);
                // Item1 is the success flag; on false the histories are never requested.
                if (!residentTuple.Item1) return false;

                var historiesTuple = await LoadHistoriesAsync(residentRowNo);
                if (!historiesTuple.Item1) return false;

                // Raw history rows are converted before SetResidentInternal, whose result becomes
                // the method's result.
                IList<History> histories = JahisLiteHistoriesViewModel.Convert(historiesTuple.Item2);

                return SetResidentInternal(residentTuple.Item2, histories);
            }
        }
    }
}
