using System;
using System.Threading.Tasks;


namespace DosingChecker.Contents
{
    /// <summary>
    /// 画面コントロールインターフェース
    /// </summary>
    public interface IContentControl
    {
        /// <summary>
        /// 画面を前面に表示する
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        Task<bool> ActiveAsync(Guid facilityId);

        /// <summary>
        /// Asynchronous check on whether this screen may currently be hidden.
        /// </summary>
        Task<bool> AllowHidden();

        /// <summary>
        /// 画面の種類
        /// </summary>
        Common.ScreenMode ScreenKind { get; }

        /// <summary>
        /// 他画面より施設選択された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        Task FacilityChangedAsync(object sender, FacilityEventArgs e);

        /// <summary>
        /// 施設選択を行うかどうか
        /// </summary>
        bool AllowGlobalFacilitySelector { get; }

        /// <summary>
        /// 画面遷移の前処理
        /// 変更対象の施設ID
        /// </summary>
        void FacilityChangeCleanup(Guid newFacilityId);

        /// <summary>
        /// トップ画面からの変更かどうか
        /// </summary>
        /// <param name="newFacilityId"></param>
        /// <returns></returns>
        bool IsChangeFacility(Guid newFacilityId);
    }
}
