/*
 * Reads a user-chosen comma-separated file, checks each line locally, and sends the converted rows
 * to the pharmacy master service for one facility. The import button locks the form while
 * ImportInternalAsync reads the file. ParseCsv turns the lines into request rows and gathers
 * line-numbered errors. Only a file with no errors and at least one row reaches the server. The
 * dialog closes with OK only after the server reports success; otherwise it stays open for another
 * attempt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点CSV取込モーダル
    /// 服用時点CSV出力と同じ形式のファイルを読み込み、服用時点マスタへ取り込む。
    /// </summary>
    public partial class TakeTimingCsvImportDialog : BaseClass
    {
        /// <summary>CSVの列数(薬局コード,服用時点コード,服用時点名称,時間種別,分包機ID,開始時間,終了時間,時間間隔,表示順,表示非表示,線色)</summary>
        private const int ColumnCount = 11;

        /// <summary>ヘッダ行の先頭列</summary>
        private const string HeaderFirstColumn = "薬局コード";

        /// <summary>エラー表示する最大件数</summary>
        private const int MaxErrorMessages = 10;

        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>薬局マスタリポジトリ</summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>コンストラクタ</summary>
        public TakeTimingCsvImportDialog(Guid facilityId)
        {
            // The repository is given a behavior bound to this form, so HTTP failures during
            // import appear as message boxes over this dialog.
            _facilityId = facilityId;
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            InitializeComponent();
        }

        private void TakeTimingCsvImportDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                // If initialization fails, the error is logged and shown, and the dialog closes
                // before the user can use it.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>参照ボタンクリック</summary>
        private void FilePathButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog = FileDialogHelper.CreateOpenFileDialog())
                {
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        csvPathTextBox.Text = openFileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while choosing a file is only logged, and the text box keeps its
                // previous path.
                LogError(ex, MethodBase.GetCurrentMethod(), "取込ファイル指定処理時に異常が発生しました。");
            }
        }

        /// <summary>取込ボタンクリック</summary>
        private async void ImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The form stays locked for the whole await, and the finally block releases it
                // whether the import succeeds, returns false or throws.
                VisibleToProgressLock();

                if (await ImportInternalAsync(csvPathTextBox.Text))
                {
                    // Setting DialogResult on a modal form closes it, so the dialog ends here only
                    // after a successful import.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.CsvImportError);
                ShowErrorDialog(ErrorMessageResource.CsvImportError);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>キャンセルボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>CSV取込処理。取り込めた場合にtrue</summary>
        private async Task<bool> ImportInternalAsync(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                ShowWarningDialog("選択されたファイルが存在しません。");
                return false;
            }

            // The export writes Shift-JIS, so the same encoding is read back.
            string[] lines = File.ReadAllLines(filePath, Encoding.GetEncoding(932));

            var errors = new List<string>();
            // Any error blocks the whole import, so a partly valid file sends nothing.
            var items = ParseCsv(lines, errors);
            if (errors.Any())
            {
                // All errors are collected, but only the first MaxErrorMessages are shown; with 25
                // bad values the user sees 10 and must fix and retry to see the rest.
                ShowWarningDialog("CSVの内容に誤りがあります。" + Environment.NewLine
                    + string.Join(Environment.NewLine, errors.Take(MaxErrorMessages)));
                return false;
            }
            // A file with only the header line or only blank lines reaches this branch.
            if (!items.Any())
            {
                ShowWarningDialog("取込対象のデータが存在しません。");
                return false;
            }

            // Each row carries its CsvLineNumber, so errors reported by the server refer to the
            // same file lines the user sees.
            var result = await _repository.ImportCsvAsync(
                _facilityId,
                new TakeTimingMasterCsvImportRestInDto { Items = items },
                CancellationToken.None);
            // A failed status has already been shown by the status-code behavior.
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            if (!result.Result.IsSuccess)
            {
                ShowErrorDialog(result.Result.UserMessage);
                return false;
            }

            ShowInfoDialog("CSVインポート処理が完了しました。");
            return true;
        }

        /// <summary>
        /// CSVの各行を取込データに変換する。変換できない値はerrorsに行番号付きで追加する。
        /// The content rules (codes, names, kind and times) are checked by the server, which
        /// reports the CSV line number of a rejected row.
        /// </summary>
        private static TakeTimingMasterCsvImportRestData[] ParseCsv(string[] lines, List<string> errors)
        {
            var items = new List<TakeTimingMasterCsvImportRestData>();
            for (int i = 0; i < lines.Length; i++)
            {
                // Line numbers start at one and count blank lines too, so the third physical line
                // is reported as "3行目" even if line two was empty.
                int lineNumber = i + 1;
                string line = lines[i];
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                // Splitting is plain, so a value containing a comma changes the column count and
                // is reported as a column-count error.
                string[] c = line.Split(',').Select(x => x.Trim()).ToArray();
                // The header is skipped only on the first physical line; header text on any later
                // line is parsed as data and fails the checks.
                if (i == 0 && c[0] == HeaderFirstColumn)
                {
                    continue;
                }
                if (c.Length != ColumnCount)
                {
                    errors.Add($"{lineNumber}行目: 列数が{ColumnCount}ではありません。");
                    continue;
                }

                // The saved error count lets the row be dropped at the end if any check below
                // added a message, while all of the row's problems are still reported.
                int errorCount = errors.Count;
                void Error(string message) => errors.Add($"{lineNumber}行目: {message}");

                // 時間種別: 0=時間指定, 1=間隔指定 (the export writes the same values)
                DosingTimeSettingKind kind = DosingTimeSettingKind.TimeSet;
                // An invalid kind keeps the default TimeSet but records an error, so the default
                // never reaches the server.
                if (c[3] == "0") kind = DosingTimeSettingKind.TimeSet;
                else if (c[3] == "1") kind = DosingTimeSettingKind.IntervalSet;
                else Error("時間種別は0(時間指定)または1(間隔指定)を指定してください。");

                // Both times are parsed for every row, so a malformed time is an error even for
                // the interval kind, where it would be discarded.
                TimeSpan? from = ParseTime(c[5], "開始時間", Error);
                TimeSpan? to = ParseTime(c[6], "終了時間", Error);

                int intervalHour = 0;
                // An empty interval is accepted as 0, but a non-numeric one is an error.
                if (c[7].Length > 0 && !int.TryParse(c[7], out intervalHour)) Error("時間間隔は数値で指定してください。");

                // Unlike the interval, an empty sort order fails TryParse and is reported.
                if (!int.TryParse(c[8], out int sortOrder)) Error("表示順は数値で指定してください。");

                bool isVisible = c[9] == "1";
                if (c[9] != "0" && c[9] != "1") Error("表示非表示は1(表示)または0(非表示)を指定してください。");

                int? barColor = null;
                // An empty colour becomes null, a number is kept, and any other text is an error.
                if (c[10].Length > 0)
                {
                    if (int.TryParse(c[10], out int color)) barColor = color;
                    else Error("線色は数値で指定してください。");
                }

                if (errors.Count != errorCount)
                {
                    continue;
                }

                items.Add(new TakeTimingMasterCsvImportRestData
                {
                    CsvLineNumber = lineNumber,
                    PharmacyCode = c[0],
                    TakeTimingCode = c[1],
                    TakeTimingName = c[2],
                    TimeSettingKind = kind,
                    MachineCode = c[4],
                    // Times belong only to the time-set kind, as in the export.
                    TimeFrom = kind == DosingTimeSettingKind.TimeSet ? from : null,
                    TimeTo = kind == DosingTimeSettingKind.TimeSet ? to : null,
                    IntervalHour = intervalHour,
                    SortOrder = sortOrder,
                    IsVisible = isVisible,
                    BarColor = barColor,
                });
            }
            return items.ToArray();
        }

        /// <summary>"hh:mm"形式の時刻を変換する。空欄はnull</summary>
        private static TimeSpan? ParseTime(string s, string name, Action<string> error)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            // One- and two-digit hours are both accepted, so "9:05" and "09:05" give the same
            // value.
            if (TimeSpan.TryParseExact(s, new[] { @"hh\:mm", @"h\:mm" }, CultureInfo.InvariantCulture, out TimeSpan t))
            {
                return t;
            }
            error($"{name}はhh:mm形式で指定してください。");
            return null;
        }
    }
}
