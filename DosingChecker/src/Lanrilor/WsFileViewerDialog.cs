/*
 * Shows a file name and its text, both read-only. The constructor keeps the two strings and the
 * Load handler puts them into the boxes, with the content box unwrapped and scrollable both ways.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DosingChecker.Lanrilor
{
	/// <summary>
	/// Lanrilor送信済ファイル内容表示ダイアログ
	/// </summary>
	public class WsFileViewerDialog : BaseClass
	{
		#region private変数等

		/// <summary>
		/// 表示するファイル名
		/// </summary>
		private readonly string _fileName;

		/// <summary>
		/// 表示するファイル内容
		/// </summary>
		private readonly string _text;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Lanrilor送信済ファイル内容表示ダイアログ初期化
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="text">ファイル内容</param>
		public WsFileViewerDialog(string fileName, string text)
		{
			// Null inputs become empty strings, so both fields hold a string in every case.
			this._fileName = fileName ?? string.Empty;
			this._text = text ?? string.Empty;

			this.InitializeComponent();
		}

		#endregion

		#region イベント

		/// <summary>
		/// フォームロード
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private void WsFileViewerDialog_Load(object sender, EventArgs e)
		{
			this.Init();

			this.fileNameTextBox.Text = this._fileName;
			this.contentTextBox.Text = this._text;
			// Puts the caret at the start with nothing selected, so the content opens at the top
			// without highlighted text.
			this.contentTextBox.Select(0, 0);
		}

		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">イベント引数</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region デザイナ

		private Label fileNameLabel;
		private TextBox fileNameTextBox;
		private TextBox contentTextBox;
		private ucCommandButton CloseButton;

		/// <summary>
		/// コントロール初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.fileNameLabel = new Label();
			this.fileNameTextBox = new TextBox();
			this.contentTextBox = new TextBox();
			this.CloseButton = new ucCommandButton();
			this.SuspendLayout();

			// fileNameLabel
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.fileNameLabel.Location = new System.Drawing.Point(18, 18);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.TabIndex = 0;
			this.fileNameLabel.Text = "ファイル名：";

			// fileNameTextBox
			this.fileNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fileNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.fileNameTextBox.Location = new System.Drawing.Point(120, 12);
			this.fileNameTextBox.Name = "fileNameTextBox";
			this.fileNameTextBox.ReadOnly = true;
			this.fileNameTextBox.Size = new System.Drawing.Size(741, 23);
			this.fileNameTextBox.TabIndex = 1;

			// contentTextBox
			this.contentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.contentTextBox.Font = new System.Drawing.Font("MS Gothic", 10F);
			this.contentTextBox.Location = new System.Drawing.Point(21, 48);
			this.contentTextBox.Multiline = true;
			this.contentTextBox.Name = "contentTextBox";
			this.contentTextBox.ReadOnly = true;
			this.contentTextBox.ScrollBars = ScrollBars.Both;
			this.contentTextBox.Size = new System.Drawing.Size(840, 420);
			this.contentTextBox.TabIndex = 2;
			this.contentTextBox.WordWrap = false;

			// CloseButton
			this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
			this.CloseButton.Location = new System.Drawing.Point(762, 479);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(99, 47);
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "閉じる";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += this.CloseButton_Click;

			// WsFileViewerDialog
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
			this.ClientSize = new System.Drawing.Size(873, 536);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.contentTextBox);
			this.Controls.Add(this.fileNameTextBox);
			this.Controls.Add(this.fileNameLabel);
			this.MinimizeBox = false;
			this.Name = "WsFileViewerDialog";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "送信済ファイル内容";
			this.Load += this.WsFileViewerDialog_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
