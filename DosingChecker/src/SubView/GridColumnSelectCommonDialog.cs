/*
 * Lets the user choose which grid columns are visible and returns the choice through Results. The
 * constructor copies each model, so the caller's objects are never changed. Load lists the copies
 * in order in a checked list box, with each item ticked according to IsVisible. OK writes each
 * item's check state back into the copy at the same index, while Cancel leaves the copies as they
 * were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 一覧の表示列設定画面。列ごとの表示・非表示を選択し、結果を <see cref="Results"/> で返す。
    /// </summary>
    public class GridColumnSelectCommonDialog : BaseClass
    {
        /// <summary>
        /// 列の表示設定
        /// </summary>
        public class VisibleModel
        {
            /// <summary>列を識別するキー</summary>
            public string Key { get; }

            /// <summary>画面に表示する列名</summary>
            public string Name { get; }

            /// <summary>表示するか</summary>
            public bool IsVisible { get; set; }

            public VisibleModel(string key, string name, bool isVisible)
            {
                Key = key;
                Name = name;
                IsVisible = isVisible;
            }
        }

        /// <summary>表示中の列設定（呼出し元のモデルは変更しない）</summary>
        private readonly VisibleModel[] _models;

        /// <summary>
        /// 設定結果。OKで閉じた場合のみ有効。
        /// </summary>
        public IEnumerable<VisibleModel> Results => _models;

        /// <summary>コンストラクタ</summary>
        /// <param name="models">列の表示設定（この順に表示する）</param>
        public GridColumnSelectCommonDialog(IEnumerable<VisibleModel> models)
        {
            InitializeComponent();

            // Because these are copies, Results after Cancel still holds the original visibility
            // values, and the caller's models are untouched either way. A null argument gives an
            // empty list.
            _models = (models ?? Enumerable.Empty<VisibleModel>())
                .Select(x => new VisibleModel(x.Key, x.Name, x.IsVisible))
                .ToArray();
        }

        /// <summary>Loadイベント</summary>
        private void GridColumnSelectCommonDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                columnListBox.Items.Clear();
                foreach (var model in _models)
                {
                    // The item at index i must stay paired with _models[i]; the list box is left
                    // unsorted so that OkButton_Click can rely on that pairing.
                    columnListBox.Items.Add(model.Name, model.IsVisible);
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>設定ボタンクリック</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // 一覧の並びはモデルの並びと同じ
            for (var i = 0; i < _models.Length; i++)
            {
                // GetItemChecked(i) reads the box's state, so the value is whatever the user left
                // when OK was pressed.
                _models[i].IsVisible = columnListBox.GetItemChecked(i);
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private Label titleLabel;
        /// <summary>
        /// The designer sets CheckOnClick, so a single click toggles an item instead of first
        /// selecting it.
        /// </summary>
        private CheckedListBox columnListBox;
        private ucCommandButton OkButton;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.columnListBox = new CheckedListBox();
            this.OkButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("MS UI Gothic", 12F);
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "表示する列を選択してください。";
            // 
            // columnListBox
            // 
            this.columnListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.columnListBox.CheckOnClick = true;
            this.columnListBox.Font = new Font("MS UI Gothic", 12F);
            this.columnListBox.IntegralHeight = false;
            this.columnListBox.Location = new Point(12, 40);
            this.columnListBox.Name = "columnListBox";
            this.columnListBox.Size = new Size(292, 300);
            this.columnListBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OkButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.OkButton.CustomIcon = ucCommandButton.IconType.None;
            this.OkButton.Location = new Point(58, 350);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(120, 42);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "設定";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(184, 350);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // GridColumnSelectCommonDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(316, 404);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.columnListBox);
            this.Controls.Add(this.titleLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(332, 300);
            this.Name = "GridColumnSelectCommonDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "表示列設定";
            this.Load += new EventHandler(this.GridColumnSelectCommonDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
