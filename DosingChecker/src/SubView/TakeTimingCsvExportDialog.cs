/*
 * Shows a facility's name and lets the user pick a save path, then exports that facility's
 * taking-point master as a CSV file. The export handler checks the path, locks the screen with a
 * progress display, fetches the rows through the repository and writes the lines built by
 * CreateCsv. The finally block unlocks the screen on every path, including the early returns that
 * happen before the lock. On success the dialog result becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点CSV出力モーダル
    /// </summary>
    public partial class TakeTimingCsvExportDialog : Common.BaseClass
    {
        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;

        /// <summary>
        /// 施設名
        /// </summary>
        private readonly string _facilityName;

        /// <summary>
        /// 薬局マスタリポジトリ
        /// </summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>
        /// 画面処理
        /// </summary>
        public TakeTimingCsvExportDialog(Guid facilityId, string facilityName)
        {
            _facilityId = facilityId;
            // A null name is stored as empty, so the read-only text box shows nothing instead of
            // failing.
            _facilityName = facilityName ?? string.Empty;
            // The repository gets a behavior object built with this dialog, which ties its
            // HTTP-status handling to this form.
            _repository = new PharmacyMasterRepository(
                new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            
            InitializeComponent();
        }

        #region コールバック

        /// <summary>
        /// 画面ロードメソッド
        /// </summary>
        private void TakeTimingCsvExportDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // If base initialization throws, the error is logged and the dialog closes before
                // the facility name is shown.
                Init();

                facilityNameTextBox.Text = _facilityName;
            }
            catch (Exception ex)
            {
                this.LogInitializeError(ex, System.Reflection.MethodInfo.GetCurrentMethod());
                this.Close();
            }
        }

        /// <summary>
        /// 保存先選択ボタンクリックメソッド
        /// </summary>
        private void SavePathButton_Click(object sender, EventArgs e)
        {
            try
            {
                using var saveFileDialog = FileDialogHelper.CreateSaveFileDialog();
                // Cancelling leaves any earlier chosen path in the text box unchanged.
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                savePathTextBox.Text = saveFileDialog.FileName;
            }
            catch (Exception ex)
            {
                this.LogError(ex, System.Reflection.MethodInfo.GetCurrentMethod(), "出力先ファイル指定処理時に異常が発生しました。");
            }
        }

        /// <summary>
        /// 出力ボタンクリックメソッド
        /// </summary>
        private async void ExportButton_Click(object sender, EventArgs e)
        {
            // The path is read before the try block, so the finally unlock still runs on the
            // validation returns.
            string filePath = savePathTextBox.Text;

            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    this.ShowWarningDialog("保存先パスが指定されていません.");

                    return;
                }

                // An existing file is refused, so the export never overwrites one and the user
                // must choose a new name.
                if (System.IO.File.Exists(filePath))
                {
                    this.ShowWarningDialog("既にファイルが存在します.");

                    return;
                }

                this.VisibleToProgressLock();

                var exportResponse = await _repository.ExportCsvAsync(_facilityId, System.Threading.CancellationToken.None);
                // A failed status returns without a warning of its own from this method.
                if (!exportResponse.IsSuccessfulStatusCode)
                {
                    return;
                }
                // An empty item list writes no file and sets no result.
                if (!exportResponse.Result.Items.Any())
                {
                    this.ShowWarningDialog("マスタ情報が存在しませんでした.");

                    return;
                }

                // CreateCsv is lazy, so its rows are produced while the file is written, and any
                // error there reaches the catch below.
                var csvContents = CreateCsv(exportResponse.Result.Items);

                // ファイルに書き込む.
                System.IO.File.WriteAllLines(filePath, csvContents, Encoding.GetEncoding(932));

                this.ShowInfoDialog("保存が完了しました.");
                // For a dialog shown with ShowDialog, setting the result closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.LogError(ex, System.Reflection.MethodInfo.GetCurrentMethod(), "出力先処理時に異常が発生しました。");
            }
            finally
            {
                this.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// CSVデータ作成メソッド
        /// </summary>
        private static IEnumerable<string> CreateCsv(IEnumerable<TakingPointMasterExportRestOutDto.TakingPointMasterExportRestItem> sources)
        {
            // The header has eleven columns, matching the eleven values built for each row.
            yield return "薬局コード,服用時点コード,服用時点名称,時間種別,分包機ID,開始時間,終了時間,時間間隔,表示順,表示非表示,線色";
            foreach (var d in sources)
            {
                // TimeSet rows get kind "0" and their start and end times; any other kind gets "1"
                // and blank times.
                var isTimeSet = d.TimeSettingKind == DosingTimeSettingKind.TimeSet;

                // Only the name is made CSV-safe, by turning ASCII commas into full-width ones.
                // The other fields are joined as they are.
                string[] columns = [
                    d.PharmacyCode,
                    d.TakeTimingCode,
                    // カンマはCSV形式を崩すため、読み替える.
                    d.TakeTimingName.Replace(",", "，"),
                    isTimeSet ? "0" : "1",
                    d.MachineCode,
                    DateTimeStringFormatter(d.TimeFrom, isTimeSet),
                    DateTimeStringFormatter(d.TimeTo, isTimeSet),
                    d.IntervalHour?.ToString() ?? string.Empty,
                    d.SortOrder.ToString(),
                    d.IsVisible ? "1" : "0",
                    d.BarColor.ToString()
                ];
                yield return string.Join(",", columns);
            }
        }

        /// <summary>
        /// 日時文字列フォーマットメソッド
        /// </summary>
        private static string DateTimeStringFormatter(TimeSpan? t, bool isTimeSet)
        {
            if (t == null)
                return string.Empty;

            if (!isTimeSet)
                return string.Empty;

            // The hh format is the hours part without days, so 7 hours 5 minutes gives "07:05".
            return t.Value.ToString(@"hh\:mm");
        }

        #endregion コールバック
    }
}
