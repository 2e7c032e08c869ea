namespace Prescribe.JahisLite.View.Register
{
    /// <summary>
    /// お薬手帳ライト登録View
    /// </summary>
    public interface IJahisLiteRegisterView
    {
        /// <summary>進捗表示を表示する。</summary>
        void VisibleProgress();

        /// <summary>進捗表示を非表示にする。</summary>
        void InvisibleProgress();

        /// <summary>エラー表示をする</summary>
        /// <param name="message"></param>
        void NotifyError(string message);

        /// <summary>警告表示をする</summary>
        /// <param name="message"></param>
        void NotifyWarning(string message);

        /// <summary>情報表示をする</summary>
        /// <param name="message"></param>
        void NotifyInfo(string message);

        /// <summary>お薬手帳ライト履歴を再バインド表示する</summary>
        void RebindHistory();

        /// <summary>登録画面を閉じる</summary>
        void CloseForm();

        /// <summary>更新イベントを通知する</summary>
        void OnUpdateEvent();

        /// <summary>確認ダイアログを表示する</summary>
        bool ShowConfirm(string message);

        /// <summary>認証情報を破棄し、左ペインを閉じる</summary>
        bool RemoveAuthentication();

        /// <summary>検索ダイアログを表示する</summary>
        (bool result, string medicineCode, string medicine, decimal dosage, string dosageUnit) SearchDrug(string yjCode, string medicationName, decimal quantity, string quantityUnit);

        /// <summary>通り名入力を表示する</summary>
        (bool result, string usage, int dispensingQuantity, string dispensingUnit) ShowEditUsageDialog(string usage, int quantity, string quantityUnit);

        /// <summary>用法DataGridViewの選択データを取得する</summary>
        JahisLiteRegisterForm.JahisLiteRegisterUsageItemViewModel CurrentUsageItem();

        /// <summary>薬剤DataGridViewの選択データを取得する</summary>
        JahisLiteRegisterForm.JahisLiteRegisterMedicationItemViewModel CurrentMedicineItem();
    }
}
