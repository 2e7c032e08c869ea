/*
 * Builds and shows modal error dialogs for rejected QR code scans. Each public Show method puts
 * together a title, a remedy line and a diagnostic block. It passes them to InternalShowDialog,
 * which shows a CommonMessageDialog owned by the given window and disposes it once the dialog is
 * closed. The diagnostic text lists the raw QR value and, for parsed results, the pharmacy,
 * machine and code fields.
 */
using System;
using System.Windows.Forms;
using DosingChecker.SubView;
using WebService.Rest.Dto;

namespace DosingChecker.Utils
{
    public static class QrScannerErrorDialogHelper
    {
        /// <summary>
        /// There is no parsed result here, so the diagnostic block holds only the raw text and the
        /// error message.
        /// </summary>
        public static void ShowParseFormatMessage(string qr, string message, IWin32Window window)
        {
            string diag =
                $"【QRコード読取情報】{Environment.NewLine}" +
                $"・QR読取値　　　：{qr ?? string.Empty}{Environment.NewLine}" +
                $"・エラー内容　　：{message}";

            InternalShowDialog(
                "使用できないQRコードが読取られました.",
                "・薬袋QRコードを読取ってください.",
                diag,
                window);
        }

        public static void ShowPharmacyMissMatchMessage(
            MedicationQrParseRestOutDto parse,
            string validPharmacyCode,
            IWin32Window window)
        {
            string fix = $"・薬局コード[{validPharmacyCode}]のQRコードを読取ってください。";
            string message = CreateQrParseDiagnosticsMessage(parse);
            InternalShowDialog("薬局コードが一致していません", fix, message, window);
        }

        public static void ShowMachineNotFoundMessage(
            MedicationQrParseRestOutDto parse,
            IWin32Window window)
        {
            string message = CreateQrParseDiagnosticsMessage(parse);
            InternalShowDialog(
                "該当する分包機が見つかりませんでした",
                "・マスタの登録状況を確認する必要がありますので、サポートまで連絡をお願いいたします。",
                message,
                window);
        }

        public static void ShowMachineNotEmptyMessage(
            MedicationQrParseRestOutDto parse,
            IWin32Window window)
        {
            // parse must be non-null here because the title reads FormattedMachine directly,
            // unlike the null-tolerant diagnostic builder.
            string title = $"分包機ID[{parse.FormattedMachine}]へ服用時点コードを割当てることはできません.";
            string message = CreateQrParseDiagnosticsMessage(parse);
            InternalShowDialog(
                title,
                "・既に服用時点コードが割当てられていないかを確認してください。",
                message,
                window);
        }

        /// <summary>
        /// Each field falls back to an empty string when parse or that field is null, so the text
        /// always has five lines.
        /// </summary>
        public static string CreateQrParseDiagnosticsMessage(MedicationQrParseRestOutDto parse)
        {
            return
                $"【QRコード読取情報】{Environment.NewLine}" +
                $"・QR読取値　　　：{parse?.RawQr ?? string.Empty}{Environment.NewLine}" +
                $"・薬局コード　　：{parse?.FormattedPharmacyCode ?? string.Empty}{Environment.NewLine}" +
                $"・分包機　　　　：{parse?.FormattedMachine ?? string.Empty}{Environment.NewLine}" +
                $"・服用時点コード：{parse?.CodeRaw ?? string.Empty}";
        }

        private static void InternalShowDialog(string title, string fix, string message, IWin32Window window)
        {
            using (var dialog = new CommonMessageDialog(title, fix, message))
            {
                // The call blocks until the user closes the dialog, and its result is discarded.
                _ = dialog.ShowDialog(window);
            }
        }
    }
}
