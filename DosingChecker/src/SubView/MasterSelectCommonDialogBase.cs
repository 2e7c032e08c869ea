/*
 * Builds a modal dialog for picking one master row: a read-only grid whose first row is a "none"
 * row, followed by rows a subclass loads asynchronously, plus Select and Close buttons. The layout
 * is built in the constructor from overridable sizes, columns and header controls. Load binds only
 * the "none" row, and Shown fetches the real rows under the progress lock and preselects the
 * current value. Select or a cell double-click passes the current row to SetResult and sets
 * DialogResult to OK; Close or Esc sets Cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;

namespace DosingChecker.SubView
{
    /// <summary>
    /// マスタ選択画面の共通基底クラス。
    /// 先頭行に「選択しない」を持つ一覧を表示し、現在値を選択状態にして、
    /// 「選択」ボタンまたはダブルクリックで選択行を確定する。
    /// 一覧はShownイベントでプログレスロック中に取得する。
    /// </summary>
    /// <typeparam name="TRow">一覧の行の型</typeparam>
    public abstract class MasterSelectCommonDialogBase<TRow> : BaseClass where TRow : class
    {
        /// <summary>コンストラクタ</summary>
        protected MasterSelectCommonDialogBase()
        {
            // InitializeComponent calls DialogClientSize, CreateHeaderControls, CreateColumns,
            // HeaderHeight, GridTabIndex, GridFont and DialogTitle from this base constructor,
            // before any subclass constructor body has run. Overrides of these members therefore
            // must not rely on fields set in a subclass constructor. With the default 460x456
            // client size and no header, the grid is 436x380 at (12, 12), and the buttons sit at
            // (202, 402) and (328, 402).
            InitializeComponent();
        }

        /// <summary>画面タイトル</summary>
        protected abstract string DialogTitle { get; }

        /// <summary>一覧の列を作成する（<see cref="CreateColumn"/> を利用する）</summary>
        protected abstract DataGridViewColumn[] CreateColumns();

        /// <summary>
        /// 一覧の行をリポジトリから取得する（「選択しない」行は含めない）。
        /// 異常ステータスの場合はnullを返す（通知はリポジトリの振る舞いで行われる）。
        /// </summary>
        protected abstract Task<TRow[]> LoadRowsAsync();

        /// <summary>「選択しない」行を作成する</summary>
        protected abstract TRow CreateEmptyRow();

        /// <summary>現在値（初期選択）の行かどうか</summary>
        protected abstract bool IsInitialRow(TRow row);

        /// <summary>選択された行を選択結果に反映する</summary>
        protected abstract void SetResult(TRow row);

        /// <summary>画面のクライアントサイズ</summary>
        protected virtual Size DialogClientSize => new Size(460, 456);

        /// <summary>一覧のフォント</summary>
        protected virtual Font GridFont => new Font("MS UI Gothic", 12F);

        /// <summary>一覧のタブインデックス（ボタンはこれに続く）</summary>
        protected virtual int GridTabIndex => 0;

        /// <summary>一覧の上に配置する見出し部の高さ</summary>
        protected virtual int HeaderHeight => 0;

        /// <summary>一覧の上に配置する見出し部のコントロール（フォームへの追加順）</summary>
        protected virtual Control[] CreateHeaderControls()
        {
            return Array.Empty<Control>();
        }

        /// <summary>一覧の列を作成する</summary>
        /// <param name="name">列名</param>
        /// <param name="dataPropertyName">バインドするプロパティ名</param>
        /// <param name="headerText">列見出し</param>
        /// <param name="width">列幅（nullの場合は残りの幅を埋める）</param>
        /// <param name="alignRight">右寄せにするかどうか</param>
        protected static DataGridViewTextBoxColumn CreateColumn(string name, string dataPropertyName, string headerText, int? width, bool alignRight = false)
        {
            var column = new DataGridViewTextBoxColumn();
            // A null width makes the column fill the remaining grid width; otherwise the given
            // width is fixed.
            if (!width.HasValue)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            column.DataPropertyName = dataPropertyName;
            if (alignRight)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            column.HeaderText = headerText;
            column.Name = name;
            column.ReadOnly = true;
            // Columns are read-only and not sortable, so clicking a header never reorders the
            // rows.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (width.HasValue)
            {
                column.Width = width.Value;
            }

            return column;
        }

        /// <summary>Loadイベント</summary>
        private void MasterSelectCommonDialogBase_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                DataGridViewHelper.SetDefaultRowHeight(grid);
                // Binding only the "none" row here gives the grid a row before the asynchronous
                // load in Shown fills the list.
                bindingSource.DataSource = new[] { CreateEmptyRow() };
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                // Any failure during setup logs the error, shows the initialization error and
                // closes the dialog.
                Close();
            }
        }

        /// <summary>Shownイベント：一覧を取得する</summary>
        private async void MasterSelectCommonDialogBase_Shown(object sender, EventArgs e)
        {
            try
            {
                // The lock is taken before the await and released in finally, so it is undone on
                // the null return, on errors and after success alike.
                VisibleToProgressLock();

                var rows = await LoadRowsAsync();
                // 異常ステータスはリポジトリの振る舞いで通知済み
                if (rows == null)
                {
                    Close();
                    return;
                }

                // Putting the "none" row first shifts the loaded rows by one. If the current value
                // is the third loaded row, FindIndex returns 3 and that row is selected. If no row
                // matches, FindIndex returns -1, and Math.Max picks index 0, the "none" row.
                var models = new[] { CreateEmptyRow() }.Concat(rows).ToArray();
                bindingSource.DataSource = models;

                // 現在値を選択状態にする（見つからない場合は先頭）
                var index = Array.FindIndex(models, IsInitialRow);
                bindingSource.Position = Math.Max(0, index);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>選択を確定する</summary>
        private void CommitInternal()
        {
            if (!(bindingSource.Current is TRow row))
            {
                return;
            }

            // SetResult runs before DialogResult is set, so the result is in place when the modal
            // dialog closes with OK.
            SetResult(row);
            DialogResult = DialogResult.OK;
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            CommitInternal();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!Dgv.Has(grid, e))
            {
                return;
            }

            CommitInternal();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // CloseButton is also the form's CancelButton, so pressing Esc takes this same path.
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private DataGridView grid;
        private BindingSource bindingSource;
        private ucCommandButton SelectButton;
        private ucCommandButton CloseButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面のレイアウトを構築する。
        /// 一覧は見出し部の下、ボタンは右下に配置し、位置はクライアントサイズから求める。
        /// </summary>
        private void InitializeComponent()
        {
            var clientSize = DialogClientSize;
            var headerControls = CreateHeaderControls();

            this.components = new System.ComponentModel.Container();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.SelectButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.AddRange(CreateColumns());
            this.grid.DataSource = this.bindingSource;
            this.grid.DefaultCellStyle.Font = GridFont;
            this.grid.Location = new Point(12, 12 + HeaderHeight);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new Size(clientSize.Width - 24, clientSize.Height - 76 - HeaderHeight);
            this.grid.TabIndex = GridTabIndex;
            this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(TRow);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SelectButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SelectButton.CustomIcon = ucCommandButton.IconType.None;
            this.SelectButton.Location = new Point(clientSize.Width - 258, clientSize.Height - 54);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new Size(120, 42);
            this.SelectButton.TabIndex = GridTabIndex + 1;
            this.SelectButton.Text = "選択";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new EventHandler(this.SelectButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(clientSize.Width - 132, clientSize.Height - 54);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = GridTabIndex + 2;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // MasterSelectCommonDialogBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = clientSize;
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.grid);
            this.Controls.AddRange(headerControls);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = DialogTitle;
            this.Load += new EventHandler(this.MasterSelectCommonDialogBase_Load);
            this.Shown += new EventHandler(this.MasterSelectCommonDialogBase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            if (headerControls.Length > 0)
            {
                this.PerformLayout();
            }
        }

        #endregion
    }
}
