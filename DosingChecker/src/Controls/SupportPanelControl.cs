/*
 * Builds a support panel whose three buttons each open one of three address properties through a
 * shared helper that ignores blank addresses, and whose text box shows a string passed in by
 * SetSecret or set through SecretTextBox. The constructor builds the controls first and only then
 * sets the image and the default addresses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;

namespace DosingChecker.Controls
{
    /// <summary>
    /// サポートパネル
    /// </summary>
    public class SupportPanelControl : UserControl
    {
        /// <summary>
        /// サポートページのURL
        /// </summary>
        public String SupportUrl { get; set; }
        /// <summary>
        /// お問合せウェブフォームのURL
        /// </summary>
        public String InquiryUrl { get; set; }
        /// <summary>
        /// ウェブ電話相談予約フォームのURL
        /// </summary>
        public String TelUrl { get; set; }

        /// <summary>
        /// Exposes the text box itself, so callers can read or change any of its properties, not
        /// just the text that SetSecret sets.
        /// </summary>
        public TextBox SecretTextBox
        {
            get
            {
                return this.secretTextBox;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SupportPanelControl()
        {
            // Must run first: it creates the buttons and the text box that the next lines and
            // SetSecret use, which would otherwise still be null.
            InitializeComponent();
            // Reassigns the same image the designer already sets, so editing it in the designer
            // alone leaves this value in force.
            this.SupportToSiteButton.BackgroundImage = global::DosingChecker.Properties.Resources.menu_support_site_2;

            // Defaults only; a caller may replace any of these after construction, and the buttons
            // read them at click time.
            this.SupportUrl = "https://support.product.example/";              // サポートページのURL
            this.InquiryUrl = "https://support.product.example/inquiry/";        // お問合せウェブフォームのURL
            this.TelUrl = "https://support.product.example/123/";                // ウェブ電話相談予約フォームのURL
        }

        /// <summary>
        /// シークレットの設定
        /// </summary>
        public void SetSecret(string s)
        {
            // Replaces the whole text; the box sits at (101, 76), over the run of full-width
            // spaces inside the label's sentence.
            this.secretTextBox.Text = s;
        }

        /// <summary>
        /// ホームページボタンイベント
        /// </summary>
        private void SupportToSiteButton_Click(object sender, EventArgs e)
        {
            this.BrowserIfUrl(this.SupportUrl);
        }

        /// <summary>
        /// サポート受付フォームボタンイベント
        /// </summary>
        private void SupportToFormButton_Click(object sender, EventArgs e)
        {
            this.BrowserIfUrl(this.InquiryUrl);
        }

        /// <summary>
        /// サポート電話予約ボタンイベント
        /// </summary>
        private void SupportToTelButton_Click(object sender, EventArgs e)
        {
            this.BrowserIfUrl(this.TelUrl);
        }


        /// <summary>
        /// Skips null or empty addresses, so clearing a URL property turns its button into a no-op.
        /// ViewBrowserHelper hands the string to the shell, which opens it with the default handler.
        /// </summary>
        void BrowserIfUrl(string uri)
        {
            if (!string.IsNullOrEmpty(uri))
            {
                Common.ViewBrowserHelper.Execute(uri);
            }
        }


        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and Dispose leaves the
        /// child controls to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button SupportToTelButton;
        private System.Windows.Forms.Button SupportToFormButton;
        private System.Windows.Forms.Button SupportToSiteButton;
        private System.Windows.Forms.TextBox secretTextBox;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sit at y 4, 76, 102 and 176, with the buttons 70 high. TabStop is false on every
        /// control, so keyboard focus skips them all, and only the phone button's image comes from
        /// the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportPanelControl));
            this.SupportToTelButton = new System.Windows.Forms.Button();
            this.SupportToFormButton = new System.Windows.Forms.Button();
            this.SupportToSiteButton = new System.Windows.Forms.Button();
            this.secretTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SupportToTelButton
            // 
            this.SupportToTelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SupportToTelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SupportToTelButton.BackgroundImage")));
            this.SupportToTelButton.Location = new System.Drawing.Point(4, 176);
            this.SupportToTelButton.Name = "SupportToTelButton";
            this.SupportToTelButton.Size = new System.Drawing.Size(389, 70);
            this.SupportToTelButton.TabIndex = 14;
            this.SupportToTelButton.TabStop = false;
            this.SupportToTelButton.UseVisualStyleBackColor = true;
            this.SupportToTelButton.Click += new System.EventHandler(this.SupportToTelButton_Click);
            // 
            // SupportToFormButton
            // 
            this.SupportToFormButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SupportToFormButton.BackgroundImage = global::DosingChecker.Properties.Resources.menu_support_form_2;
            this.SupportToFormButton.Location = new System.Drawing.Point(4, 102);
            this.SupportToFormButton.Name = "SupportToFormButton";
            this.SupportToFormButton.Size = new System.Drawing.Size(389, 70);
            this.SupportToFormButton.TabIndex = 13;
            this.SupportToFormButton.TabStop = false;
            this.SupportToFormButton.UseVisualStyleBackColor = true;
            this.SupportToFormButton.Click += new System.EventHandler(this.SupportToFormButton_Click);
            // 
            // SupportToSiteButton
            // 
            this.SupportToSiteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SupportToSiteButton.BackgroundImage = global::DosingChecker.Properties.Resources.menu_support_site_2;
            this.SupportToSiteButton.Location = new System.Drawing.Point(4, 4);
            this.SupportToSiteButton.Name = "SupportToSiteButton";
            this.SupportToSiteButton.Size = new System.Drawing.Size(392, 70);
            this.SupportToSiteButton.TabIndex = 12;
            this.SupportToSiteButton.TabStop = false;
            this.SupportToSiteButton.UseVisualStyleBackColor = true;
            this.SupportToSiteButton.Click += new System.EventHandler(this.SupportToSiteButton_Click);
            // 
            // secretTextBox
            // 
            this.secretTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.secretTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.secretTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.secretTextBox.Font = new System.Drawing.Font("Arial", 14F);
            this.secretTextBox.ForeColor = System.Drawing.Color.Red;
            this.secretTextBox.Location = new System.Drawing.Point(101, 76);
            this.secretTextBox.Name = "secretTextBox";
            this.secretTextBox.Size = new System.Drawing.Size(90, 22);
            this.secretTextBox.TabIndex = 11;
            this.secretTextBox.TabStop = false;
            this.secretTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(8, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(324, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "▲パスワードは\u3000\u3000        \u3000 \u3000\u3000\u3000\u3000\u3000を入力してください";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SupportPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SupportToTelButton);
            this.Controls.Add(this.SupportToFormButton);
            this.Controls.Add(this.SupportToSiteButton);
            this.Controls.Add(this.secretTextBox);
            this.Controls.Add(this.label1);
            this.Name = "SupportPanelControl";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
