namespace DosingChecker
{
    /// <summary>
    /// 予定一括登録画面の登録モード別ガイドメッセージ
    /// </summary>
    public static class PlanResource
    {
        /// <summary>登録モード「AUTO」の説明</summary>
        public static string BlockRegistModeAutoDetail =>
            "【AUTO】" + "\r\n" +
            "薬袋QRコードの読取だけで予定を一括登録します。" + "\r\n\r\n" +
            "1. 服用開始日の薬袋QRコードを読取ってください。" + "\r\n" +
            "2. 続けて服用終了日の薬袋QRコードを読取ってください。" + "\r\n\r\n" +
            "入居者・服用時点はQRコードから自動で設定され、" + "\r\n" +
            "終了日の読取完了時に自動で登録されます。";

        /// <summary>登録モード「日数指定」の説明</summary>
        public static string BlockRegistModeQuantityInputDetail =>
            "【日数指定】" + "\r\n" +
            "薬袋QRコードと日数(日分)から予定を一括登録します。" + "\r\n\r\n" +
            "1. 服用開始日の薬袋QRコードを読取ってください。" + "\r\n" +
            "2. 日数(日分)を入力してください。" + "\r\n" +
            "   (Enterキーで終了日を再計算します)" + "\r\n" +
            "3. 「登録」ボタンをクリックしてください。" + "\r\n\r\n" +
            "入居者・服用時点はQRコードから自動で設定されます。";

        /// <summary>登録モード「条件指定」の説明</summary>
        public static string BlockRegistModeManualDetail =>
            "【条件指定】" + "\r\n" +
            "QRコードを使わずに条件を指定して予定を一括登録します。" + "\r\n\r\n" +
            "1. 入居者名・服用時点を「選択」ボタンで選択してください。" + "\r\n" +
            "2. 登録開始日・日数(日分)・服用間隔を指定してください。" + "\r\n" +
            "   (Enterキーで終了日を再計算します)" + "\r\n" +
            "3. 「登録」ボタンをクリックしてください。" + "\r\n\r\n" +
            "※このモードではQRコードの読取はできません。";
    }
}
