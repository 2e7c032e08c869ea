using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Models
{
    /// <summary>
    /// A flags enum, so a result may carry several outcomes at once. The bits come in pairs:
    /// Continue leaves the dispensing data as it is, and Stop ends it. All is the OR of the bits 1
    /// to 32.
    /// </summary>
    [Serializable()]
    [Flags()]
    public enum NotifyDosingResultCondition
    {
        /// <summary>
        /// No outcome has been recorded.
        /// </summary>
        None = 0,

        /// <summary>
        /// 進捗を「済」にして、配薬データを「配薬終了」に更新する
        /// </summary>
        ResultOkAddResultStop = 1,

        /// <summary>
        /// 進捗を「NG」にして、配薬データは変更しない
        /// </summary>
        ResultNgAddResultContinue = 2,

        /// <summary>
        /// 進捗を「NG」にして、配薬データを「配薬終了」に更新する
        /// </summary>
        ResultNgAddResultStop = 4,

        /// <summary>
        /// サービス停止を指示された
        /// </summary>
        StopError = 8,

        /// <summary>
        /// サーバ接続失敗、通信失敗
        /// </summary>
        ConnectedFailedAddResultContinue = 16,

        /// <summary>
        /// サーバ接続失敗、通信失敗(配薬終了として、進捗更新)
        /// </summary>
        ConnectedFailedAddResultStop = 32,

        All = 63,
    }
}
