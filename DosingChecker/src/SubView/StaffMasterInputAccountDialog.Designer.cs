using System.Windows.Forms;

namespace DosingChecker.SubView
{
	partial class StaffMasterInputAccountDialog : Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffMasterInputAccountDialog));
			this.loginIdTextBox = new System.Windows.Forms.TextBox();
			this.loginIdLabel = new System.Windows.Forms.Label();
			this.rawSecretCheckBox = new System.Windows.Forms.CheckBox();
			this.secretPolicyLabel = new System.Windows.Forms.Label();
			this.secretTextBox = new System.Windows.Forms.TextBox();
			this.secretLabel = new System.Windows.Forms.Label();
			this.SelectRoleButton = new Common.ucCommandButton();
			this.roleTextBox = new System.Windows.Forms.TextBox();
			this.roleLabel = new System.Windows.Forms.Label();
			this.RegisterAccountButton = new Common.ucCommandButton();
			this.SuspendLayout();
			// 
			// loginIdTextBox
			// 
			this.loginIdTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.loginIdTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.loginIdTextBox.Location = new System.Drawing.Point(110, 21);
			this.loginIdTextBox.Name = "loginIdTextBox";
			this.loginIdTextBox.Size = new System.Drawing.Size(190, 28);
			this.loginIdTextBox.TabIndex = 1006;
			// 
			// loginIdLabel
			// 
			this.loginIdLabel.AutoSize = true;
			this.loginIdLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.loginIdLabel.Location = new System.Drawing.Point(17, 27);
			this.loginIdLabel.Name = "loginIdLabel";
			this.loginIdLabel.Size = new System.Drawing.Size(87, 16);
			this.loginIdLabel.TabIndex = 1001;
			this.loginIdLabel.Text = "ログインID";
			// 
			// rawSecretCheckBox
			// 
			this.rawSecretCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.rawSecretCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rawSecretCheckBox.Location = new System.Drawing.Point(306, 67);
			this.rawSecretCheckBox.Name = "rawSecretCheckBox";
			this.rawSecretCheckBox.Size = new System.Drawing.Size(54, 28);
			this.rawSecretCheckBox.TabIndex = 1009;
			this.rawSecretCheckBox.Text = "表示";
			this.rawSecretCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rawSecretCheckBox.UseVisualStyleBackColor = true;
			// 
			// secretPolicyLabel
			// 
			this.secretPolicyLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.secretPolicyLabel.ForeColor = System.Drawing.Color.Red;
			this.secretPolicyLabel.Location = new System.Drawing.Point(107, 107);
			this.secretPolicyLabel.Name = "secretPolicyLabel";
			this.secretPolicyLabel.Size = new System.Drawing.Size(250, 32);
			this.secretPolicyLabel.TabIndex = 1005;
			this.secretPolicyLabel.Text = "パスワード\r\nポリシー";
			// 
			// secretTextBox
			// 
			this.secretTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.secretTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.secretTextBox.Location = new System.Drawing.Point(110, 66);
			this.secretTextBox.Name = "secretTextBox";
			this.secretTextBox.PasswordChar = '●';
			this.secretTextBox.Size = new System.Drawing.Size(190, 28);
			this.secretTextBox.TabIndex = 1007;
			// 
			// secretLabel
			// 
			this.secretLabel.AutoSize = true;
			this.secretLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.secretLabel.Location = new System.Drawing.Point(17, 72);
			this.secretLabel.Name = "secretLabel";
			this.secretLabel.Size = new System.Drawing.Size(87, 16);
			this.secretLabel.TabIndex = 1002;
			this.secretLabel.Text = "パスワード";
			// 
			// SelectRoleButton
			// 
			this.SelectRoleButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectRoleButton.ActiveBackgroundImage")));
			this.SelectRoleButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
			this.SelectRoleButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectRoleButton.BackgroundImage")));
			this.SelectRoleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.SelectRoleButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.SelectRoleButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectRoleButton.DefaultBackgroundImage")));
			this.SelectRoleButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectRoleButton.DisabledBackgroundImage")));
			this.SelectRoleButton.FlatAppearance.BorderSize = 0;
			this.SelectRoleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectRoleButton.Font = new System.Drawing.Font("メイリオ", 10F);
			this.SelectRoleButton.ForeColor = System.Drawing.Color.Black;
			this.SelectRoleButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectRoleButton.HoverBackgtroundImage")));
			this.SelectRoleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SelectRoleButton.ImagePerSize = 0.5F;
			this.SelectRoleButton.Location = new System.Drawing.Point(308, 154);
			this.SelectRoleButton.Name = "SelectRoleButton";
			this.SelectRoleButton.Size = new System.Drawing.Size(52, 43);
			this.SelectRoleButton.TabIndex = 1008;
			this.SelectRoleButton.Text = "選択";
			this.SelectRoleButton.UseVisualStyleBackColor = true;
			// 
			// roleTextBox
			// 
			this.roleTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.roleTextBox.Location = new System.Drawing.Point(110, 151);
			this.roleTextBox.Multiline = true;
			this.roleTextBox.Name = "roleTextBox";
			this.roleTextBox.ReadOnly = true;
			this.roleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.roleTextBox.Size = new System.Drawing.Size(190, 96);
			this.roleTextBox.TabIndex = 1004;
			this.roleTextBox.TabStop = false;
			// 
			// roleLabel
			// 
			this.roleLabel.AutoSize = true;
			this.roleLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.roleLabel.Location = new System.Drawing.Point(17, 154);
			this.roleLabel.Name = "roleLabel";
			this.roleLabel.Size = new System.Drawing.Size(87, 16);
			this.roleLabel.TabIndex = 1003;
			this.roleLabel.Text = "割当ロール";
			// 
			// RegisterAccountButton
			// 
			this.RegisterAccountButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RegisterAccountButton.ActiveBackgroundImage")));
			this.RegisterAccountButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
			this.RegisterAccountButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RegisterAccountButton.BackgroundImage")));
			this.RegisterAccountButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.RegisterAccountButton.CustomIcon = Common.ucCommandButton.IconType.None;
			this.RegisterAccountButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RegisterAccountButton.DefaultBackgroundImage")));
			this.RegisterAccountButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RegisterAccountButton.DisabledBackgroundImage")));
			this.RegisterAccountButton.FlatAppearance.BorderSize = 0;
			this.RegisterAccountButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RegisterAccountButton.Font = new System.Drawing.Font("メイリオ", 10F);
			this.RegisterAccountButton.ForeColor = System.Drawing.Color.White;
			this.RegisterAccountButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RegisterAccountButton.HoverBackgtroundImage")));
			this.RegisterAccountButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RegisterAccountButton.ImagePerSize = 0.5F;
			this.RegisterAccountButton.Location = new System.Drawing.Point(286, 274);
			this.RegisterAccountButton.Name = "RegisterAccountButton";
			this.RegisterAccountButton.Size = new System.Drawing.Size(84, 49);
			this.RegisterAccountButton.TabIndex = 1010;
			this.RegisterAccountButton.TabStop = false;
			this.RegisterAccountButton.Text = "設定";
			this.RegisterAccountButton.UseVisualStyleBackColor = true;
			// 
			// StaffMasterInputAccountDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
			this.ClientSize = new System.Drawing.Size(382, 333);
			this.Controls.Add(this.loginIdTextBox);
			this.Controls.Add(this.loginIdLabel);
			this.Controls.Add(this.rawSecretCheckBox);
			this.Controls.Add(this.secretPolicyLabel);
			this.Controls.Add(this.secretTextBox);
			this.Controls.Add(this.secretLabel);
			this.Controls.Add(this.SelectRoleButton);
			this.Controls.Add(this.roleTextBox);
			this.Controls.Add(this.roleLabel);
			this.Controls.Add(this.RegisterAccountButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StaffMasterInputAccountDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "アカウント設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.TextBox loginIdTextBox;
		private System.Windows.Forms.Label loginIdLabel;
		private System.Windows.Forms.CheckBox rawSecretCheckBox;
		private System.Windows.Forms.Label secretPolicyLabel;
		private System.Windows.Forms.TextBox secretTextBox;
		private System.Windows.Forms.Label secretLabel;
		private Common.ucCommandButton SelectRoleButton;
		private System.Windows.Forms.TextBox roleTextBox;
		private System.Windows.Forms.Label roleLabel;
		private Common.ucCommandButton RegisterAccountButton;
	}
}
