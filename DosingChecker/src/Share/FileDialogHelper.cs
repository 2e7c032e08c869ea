/*
 * Builds the CSV dialogs for import and export, with one shared filter.
 */
using System.Windows.Forms;

namespace DosingChecker.Share
{
    /// <summary>
    /// CSVファイルの選択・保存ダイアログを生成する。呼出し側で using により破棄すること。
    /// </summary>
    public static class FileDialogHelper
    {
        /// <summary>CSVファイルのフィルタ</summary>
        private const string CsvFilter = "CSVファイル(*.csv)|*.csv";

        /// <summary>
        /// CSVファイル選択ダイアログ（取込用）を生成する
        /// </summary>
        public static OpenFileDialog CreateOpenFileDialog()
        {
            // CheckFileExists and single selection mean that after OK, FileName names one existing
            // file.
            return new OpenFileDialog
            {
                Filter = CsvFilter,
                Title = "CSVファイル選択",
                CheckFileExists = true,
                Multiselect = false,
                RestoreDirectory = true,
            };
        }

        /// <summary>
        /// CSVファイル保存ダイアログ（出力用）を生成する
        /// </summary>
        public static SaveFileDialog CreateSaveFileDialog()
        {
            // A name typed without an extension gets .csv, e.g. list becomes list.csv.
            // RestoreDirectory puts the current directory back after the dialog closes.
            return new SaveFileDialog
            {
                Filter = CsvFilter,
                DefaultExt = "csv",
                AddExtension = true,
                Title = "CSVファイル保存",
                // 既存ファイルは出力処理側で拒否するため、ここでは上書き確認を出さない
                OverwritePrompt = false,
                RestoreDirectory = true,
            };
        }
    }
}
