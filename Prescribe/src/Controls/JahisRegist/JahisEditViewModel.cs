using System;
using Velnelin.Fukuyakkun.DataModels;
using PrescribeCommon.Jahis;

namespace Prescribe.Controls.JahisRegist
{
    /// <summary>
    /// JAHIS登録編集の画面状態。Rp行(JahisRpViewModel)が共有し、編集可否の判定に用いる。
    /// </summary>
    [Serializable]
    public class JahisEditViewModel
    {
        /// <summary>
        /// 編集状態
        /// </summary>
        public ObjectEditState EditState { get; set; }

        /// <summary>
        /// 登録区分
        /// </summary>
        public RegisterType RegisterType { get; set; }

        /// <summary>
        /// 服用時点の設定種別(時刻指定/間隔指定)
        /// </summary>
        public DosingTimeSettingKind DosingTimeKindType { get; set; }

        /// <summary>
        /// 予定日。適用開始日の入力初期値になる。
        /// </summary>
        public DateTime PlanDate { get; set; }
    }
}
