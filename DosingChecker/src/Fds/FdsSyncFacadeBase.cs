/*
 * Holds the shared setup for stock sync with the FDS server. Derived classes get a SOAP client in
 * FdsRepository, built from the URL they pass or, when that is empty, from the decrypted common
 * URL in the parameters. The static ValidateStatusAndLoadSettingsAsync makes its own URL choice,
 * preferring the facility's URL over the common one, and warns the user when neither exists. It
 * then fetches the facility's sync settings through the REST repository and returns them with a
 * success flag.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.FdsServer;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Fds
{
    /// <summary>
    /// 調剤鑑査で在庫管理連携する際に、調剤-自動払出による共通ロジックを抽出したクラス
    /// </summary>
    public abstract class FdsSyncFacadeBase
    {
        /// <summary>
        /// FDS連携用SOAPクライアント
        /// </summary>
        protected ChojuDataSoapClient FdsRepository;

        /// <summary>
        /// 在庫-棚情報同期API実行のための必要な情報を設定する
        /// </summary>
        /// <param name="fdsUrl"></param>
        protected FdsSyncFacadeBase(string fdsUrl)
        {
            // 施設固有URLが空ならFDS共通 連携サーバーURL (どちらも空なら ValidateStatusAndLoadSettingsAsync が警告する)
            if (string.IsNullOrEmpty(fdsUrl))
            {
                fdsUrl = SecurityTool.Decrypt(Parameters.GetInstance().param.fdsCoopUrl);
            }
            if (!string.IsNullOrEmpty(fdsUrl))
            {
                // When both URLs are empty, FdsRepository stays null, so derived classes cannot
                // rely on it being set.
                FdsRepository = FdsSoapClientCreator.Create(fdsUrl);
            }
        }

        /// <summary>
        /// 連携先URLを確認して、連携設定情報が取得できればfds連携情報を返す
        /// </summary>
        /// <returns></returns>
        public static async Task<(bool ok, FdsFacilitySettingsRestOutDto fdsFacilitySettingsRestOutDto)>
            ValidateStatusAndLoadSettingsAsync(IWin32Window win32Window, IFdsRestRepository repository, Guid facilityId)
        {
            //FDS共通 連携サーバーURL設定を取得
            string fdsCoopUrl = SecurityTool.Decrypt(Parameters.GetInstance().param.fdsCoopUrl);

            //施設固有FDS連携サーバーURLを取得
            var facility = LoginInfo.GetInstance().LoginArea.ApprovedFacilities
                .Single(x => x.FacilityId == facilityId);
            // The facility lookup above uses Single, which throws unless exactly one approved
            // facility matches facilityId.
            string fdsFacilityUrl = facility.FdsUrl;

            string fdsUrl;
            // The facility-specific URL wins. For example, an empty facility URL with a set common
            // URL resolves to the common URL.
            if (!string.IsNullOrEmpty(fdsFacilityUrl))
            {
                fdsUrl = fdsFacilityUrl;
            }
            else if (!string.IsNullOrEmpty(fdsCoopUrl))
            {
                fdsUrl = fdsCoopUrl;
            }
            else
            {
                fdsUrl = null;
            }

            if (string.IsNullOrEmpty(fdsUrl))
            {
                MsgBox.Warn(win32Window, "連携先URLが設定されていません。", "警告");
                return (false, null);
            }

            var settings = await repository.SettingsAsync(facilityId, CancellationToken.None);
            // A failed status code returns false without a warning here, unlike the empty-URL and
            // missing-settings cases.
            if (!settings.IsSuccessfulStatusCode)
            {
                return (false, null);
            }

            if (settings.Result is null)
            {
                MsgBox.Warn(win32Window, "連携設定情報が存在しません。", "警告");
                return (false, null);
            }

            return (true, settings.Result);
        }

    }
}
