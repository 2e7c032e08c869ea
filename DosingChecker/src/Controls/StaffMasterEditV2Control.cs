/*
 * Builds the fixed layout of a staff-record editor. A one-column table stacks a 56-pixel header, a
 * 290-pixel form panel and a bottom button bar, which gets the rest: 407 − 346 = 61 pixels at the
 * default height. The form panel holds the name and phonetic text boxes, bordered value labels,
 * the job picker, and two group boxes with account and approval buttons.
 */
#nullable disable
using Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DosingChecker.Controls
{
    /// <summary>
    /// Layout of the editor for one staff record; the handlers of its buttons and of the
    /// name-edit switch are attached in StaffMasterEditControl.cs.
    /// </summary>
    public partial class StaffMasterEditControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel basePanel;
        private Label label1;
        private TextBox firstNamePhoneticTextBox;
        private TextBox lastNamePhoneticTextBox;
        private Label label2;
        /// <summary>
        /// Bordered labels show record values that the user cannot type into, unlike the text
        /// boxes.
        /// </summary>
        private Label jobNameValueLabel;
        private Label facilityNameValueLabel;
        private Label rowNoValueLabel;
        private ucCommandButton SelectJobButton;
        /// <summary>
        /// Drawn as a toggle button that turns orange while checked, and kept out of the tab order.
        /// </summary>
        private CheckBox editNameCheckBox;
        private Label firstNameLabel;
        private TextBox firstNameTextBox;
        private TextBox lastNameTextBox;
        private Label jobLabel;
        private Label facilityNameLabel;
        private Label staffRowNoLabel;
        private Label lastNameLabel;
        private Label loginIdLabel;
        private ucCommandButton RegisterAccountButton;
        private Label baseHeaderLabel;
        private Panel panel3;
        private ucCommandButton RemoveButton;
        private ucCommandButton SaveButton;
        private ucCommandButton CloseButton;
        private GroupBox groupBox1;
        private ucCommandButton ucCommandButton1;
        private GroupBox groupBox2;
        private FlowLayoutPanel flowLayoutPanel1;
        private ucCommandButton ucCommandButton2;
        private Label label3;

        public StaffMasterEditControl()
        {
            // Every control field is null until this call creates it.
            InitializeComponent();
        }

        /// <summary>
        /// The components container is only disposed when disposing is true. During finalization,
        /// child controls are left to their own finalizers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Name boxes accept 20 characters and phonetic boxes 40. A data model with different
        /// column lengths would not be checked against these limits.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StaffMasterEditControl));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.basePanel = new Panel();
            this.label1 = new Label();
            this.firstNamePhoneticTextBox = new TextBox();
            this.lastNamePhoneticTextBox = new TextBox();
            this.label2 = new Label();
            this.jobNameValueLabel = new Label();
            this.facilityNameValueLabel = new Label();
            this.rowNoValueLabel = new Label();
            this.SelectJobButton = new ucCommandButton();
            this.editNameCheckBox = new CheckBox();
            this.firstNameLabel = new Label();
            this.firstNameTextBox = new TextBox();
            this.lastNameTextBox = new TextBox();
            this.jobLabel = new Label();
            this.facilityNameLabel = new Label();
            this.staffRowNoLabel = new Label();
            this.lastNameLabel = new Label();
            this.loginIdLabel = new Label();
            this.RegisterAccountButton = new ucCommandButton();
            this.baseHeaderLabel = new Label();
            this.panel3 = new Panel();
            this.RemoveButton = new ucCommandButton();
            this.SaveButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.groupBox1 = new GroupBox();
            this.ucCommandButton1 = new ucCommandButton();
            this.groupBox2 = new GroupBox();
            this.ucCommandButton2 = new ucCommandButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label3 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.basePanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.basePanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.baseHeaderLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 290F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(746, 407);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.groupBox2);
            this.basePanel.Controls.Add(this.groupBox1);
            this.basePanel.Controls.Add(this.label1);
            this.basePanel.Controls.Add(this.firstNamePhoneticTextBox);
            this.basePanel.Controls.Add(this.lastNamePhoneticTextBox);
            this.basePanel.Controls.Add(this.label2);
            this.basePanel.Controls.Add(this.jobNameValueLabel);
            this.basePanel.Controls.Add(this.facilityNameValueLabel);
            this.basePanel.Controls.Add(this.rowNoValueLabel);
            this.basePanel.Controls.Add(this.SelectJobButton);
            this.basePanel.Controls.Add(this.editNameCheckBox);
            this.basePanel.Controls.Add(this.firstNameLabel);
            this.basePanel.Controls.Add(this.firstNameTextBox);
            this.basePanel.Controls.Add(this.lastNameTextBox);
            this.basePanel.Controls.Add(this.jobLabel);
            this.basePanel.Controls.Add(this.facilityNameLabel);
            this.basePanel.Controls.Add(this.staffRowNoLabel);
            this.basePanel.Controls.Add(this.lastNameLabel);
            this.basePanel.Dock = DockStyle.Fill;
            this.basePanel.Location = new Point(3, 59);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new Size(740, 284);
            this.basePanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(241, 134);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "メイ";
            // 
            // firstNamePhoneticTextBox
            // 
            this.firstNamePhoneticTextBox.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.firstNamePhoneticTextBox.ImeMode = ImeMode.On;
            this.firstNamePhoneticTextBox.Location = new Point(282, 127);
            this.firstNamePhoneticTextBox.MaxLength = 40;
            this.firstNamePhoneticTextBox.Name = "firstNamePhoneticTextBox";
            this.firstNamePhoneticTextBox.Size = new Size(145, 28);
            this.firstNamePhoneticTextBox.TabIndex = 40;
            // 
            // lastNamePhoneticTextBox
            // 
            this.lastNamePhoneticTextBox.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lastNamePhoneticTextBox.ImeMode = ImeMode.On;
            this.lastNamePhoneticTextBox.Location = new Point(90, 127);
            this.lastNamePhoneticTextBox.MaxLength = 40;
            this.lastNamePhoneticTextBox.Name = "lastNamePhoneticTextBox";
            this.lastNamePhoneticTextBox.Size = new Size(145, 28);
            this.lastNamePhoneticTextBox.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(42, 134);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 16);
            this.label2.TabIndex = 69;
            this.label2.Text = "セイ";
            // 
            // jobNameValueLabel
            // 
            this.jobNameValueLabel.BorderStyle = BorderStyle.FixedSingle;
            this.jobNameValueLabel.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.jobNameValueLabel.Location = new Point(90, 195);
            this.jobNameValueLabel.Name = "jobNameValueLabel";
            this.jobNameValueLabel.Size = new Size(279, 30);
            this.jobNameValueLabel.TabIndex = 68;
            this.jobNameValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // facilityNameValueLabel
            // 
            this.facilityNameValueLabel.BorderStyle = BorderStyle.FixedSingle;
            this.facilityNameValueLabel.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.facilityNameValueLabel.Location = new Point(90, 49);
            this.facilityNameValueLabel.Name = "facilityNameValueLabel";
            this.facilityNameValueLabel.Size = new Size(337, 30);
            this.facilityNameValueLabel.TabIndex = 66;
            this.facilityNameValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rowNoValueLabel
            // 
            this.rowNoValueLabel.BorderStyle = BorderStyle.FixedSingle;
            this.rowNoValueLabel.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.rowNoValueLabel.Location = new Point(90, 8);
            this.rowNoValueLabel.Name = "rowNoValueLabel";
            this.rowNoValueLabel.Size = new Size(337, 30);
            this.rowNoValueLabel.TabIndex = 65;
            this.rowNoValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SelectJobButton
            // 
            this.SelectJobButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("SelectJobButton.ActiveBackgroundImage")));
            this.SelectJobButton.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(1));
            this.SelectJobButton.BackgroundImage = ((Image)(resources.GetObject("SelectJobButton.BackgroundImage")));
            this.SelectJobButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SelectJobButton.CustomIcon = ((ucCommandButton.IconType)(0));
            this.SelectJobButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("SelectJobButton.DefaultBackgroundImage")));
            this.SelectJobButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("SelectJobButton.DisabledBackgroundImage")));
            this.SelectJobButton.FlatAppearance.BorderSize = 0;
            this.SelectJobButton.FlatStyle = FlatStyle.Flat;
            this.SelectJobButton.Font = new Font("メイリオ", 10F);
            this.SelectJobButton.ForeColor = Color.Black;
            this.SelectJobButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("SelectJobButton.HoverBackgtroundImage")));
            this.SelectJobButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SelectJobButton.ImagePerSize = 0.5F;
            this.SelectJobButton.Location = new Point(376, 196);
            this.SelectJobButton.Name = "SelectJobButton";
            this.SelectJobButton.Size = new Size(51, 29);
            this.SelectJobButton.TabIndex = 50;
            this.SelectJobButton.Text = "選択";
            this.SelectJobButton.UseVisualStyleBackColor = true;
            // 
            // editNameCheckBox
            // 
            this.editNameCheckBox.Appearance = Appearance.Button;
            this.editNameCheckBox.BackColor = Color.FromArgb(224, 224, 224);
            this.editNameCheckBox.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 192, 128);
            this.editNameCheckBox.FlatStyle = FlatStyle.Flat;
            this.editNameCheckBox.Location = new Point(309, 161);
            this.editNameCheckBox.Name = "editNameCheckBox";
            this.editNameCheckBox.Size = new Size(118, 28);
            this.editNameCheckBox.TabIndex = 61;
            this.editNameCheckBox.TabStop = false;
            this.editNameCheckBox.Text = "氏名の編集有効化";
            this.editNameCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            this.editNameCheckBox.UseVisualStyleBackColor = false;
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.firstNameLabel.Location = new Point(257, 100);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Size = new Size(23, 16);
            this.firstNameLabel.TabIndex = 23;
            this.firstNameLabel.Text = "名";
            // 
            // firstNameTextBox
            // 
            this.firstNameTextBox.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.firstNameTextBox.ImeMode = ImeMode.On;
            this.firstNameTextBox.Location = new Point(282, 93);
            this.firstNameTextBox.MaxLength = 20;
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.Size = new Size(145, 28);
            this.firstNameTextBox.TabIndex = 20;
            // 
            // lastNameTextBox
            // 
            this.lastNameTextBox.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lastNameTextBox.ImeMode = ImeMode.On;
            this.lastNameTextBox.Location = new Point(90, 93);
            this.lastNameTextBox.MaxLength = 20;
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.Size = new Size(145, 28);
            this.lastNameTextBox.TabIndex = 10;
            // 
            // jobLabel
            // 
            this.jobLabel.AutoSize = true;
            this.jobLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.jobLabel.Location = new Point(42, 202);
            this.jobLabel.Name = "jobLabel";
            this.jobLabel.Size = new Size(39, 16);
            this.jobLabel.TabIndex = 18;
            this.jobLabel.Text = "職種";
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.AutoSize = true;
            this.facilityNameLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.facilityNameLabel.Location = new Point(10, 58);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new Size(71, 16);
            this.facilityNameLabel.TabIndex = 0;
            this.facilityNameLabel.Text = "所属施設";
            // 
            // staffRowNoLabel
            // 
            this.staffRowNoLabel.AutoSize = true;
            this.staffRowNoLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.staffRowNoLabel.Location = new Point(10, 17);
            this.staffRowNoLabel.Name = "staffRowNoLabel";
            this.staffRowNoLabel.Size = new Size(71, 16);
            this.staffRowNoLabel.TabIndex = 2;
            this.staffRowNoLabel.Text = "管理番号";
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lastNameLabel.Location = new Point(58, 100);
            this.lastNameLabel.Name = "lastNameLabel";
            this.lastNameLabel.Size = new Size(23, 16);
            this.lastNameLabel.TabIndex = 4;
            this.lastNameLabel.Text = "姓";
            // 
            // loginIdLabel
            // 
            this.loginIdLabel.AutoSize = true;
            this.loginIdLabel.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.loginIdLabel.Location = new Point(15, 26);
            this.loginIdLabel.Name = "loginIdLabel";
            this.loginIdLabel.Size = new Size(87, 16);
            this.loginIdLabel.TabIndex = 0;
            this.loginIdLabel.Text = "アカウント";
            // 
            // RegisterAccountButton
            // 
            this.RegisterAccountButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("RegisterAccountButton.ActiveBackgroundImage")));
            this.RegisterAccountButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.RegisterAccountButton.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(5));
            this.RegisterAccountButton.BackgroundImage = ((Image)(resources.GetObject("RegisterAccountButton.BackgroundImage")));
            this.RegisterAccountButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.RegisterAccountButton.CustomIcon = ((ucCommandButton.IconType)(0));
            this.RegisterAccountButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("RegisterAccountButton.DefaultBackgroundImage")));
            this.RegisterAccountButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("RegisterAccountButton.DisabledBackgroundImage")));
            this.RegisterAccountButton.FlatAppearance.BorderSize = 0;
            this.RegisterAccountButton.FlatStyle = FlatStyle.Flat;
            this.RegisterAccountButton.Font = new Font("メイリオ", 10F);
            this.RegisterAccountButton.ForeColor = Color.White;
            this.RegisterAccountButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("RegisterAccountButton.HoverBackgtroundImage")));
            this.RegisterAccountButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.RegisterAccountButton.ImagePerSize = 0.5F;
            this.RegisterAccountButton.Location = new Point(3, 3);
            this.RegisterAccountButton.Name = "RegisterAccountButton";
            this.RegisterAccountButton.Size = new Size(243, 29);
            this.RegisterAccountButton.TabIndex = 1;
            this.RegisterAccountButton.TabStop = false;
            this.RegisterAccountButton.Text = "ログインアカウント登録";
            this.RegisterAccountButton.UseVisualStyleBackColor = true;
            // 
            // baseHeaderLabel
            // 
            this.baseHeaderLabel.BackColor = Color.FromArgb(128, 128, 255);
            this.baseHeaderLabel.Dock = DockStyle.Fill;
            this.baseHeaderLabel.Font = new Font("ＭＳ ゴシック", 18F);
            this.baseHeaderLabel.ForeColor = Color.White;
            this.baseHeaderLabel.Location = new Point(0, 0);
            this.baseHeaderLabel.Margin = new Padding(0);
            this.baseHeaderLabel.Name = "baseHeaderLabel";
            this.baseHeaderLabel.Padding = new Padding(5, 0, 0, 0);
            this.baseHeaderLabel.Size = new Size(746, 56);
            this.baseHeaderLabel.TabIndex = 2;
            this.baseHeaderLabel.Text = "職員マスタ設定";
            this.baseHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RemoveButton);
            this.panel3.Controls.Add(this.SaveButton);
            this.panel3.Controls.Add(this.CloseButton);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 349);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(740, 55);
            this.panel3.TabIndex = 4;
            // 
            // RemoveButton
            // 
            this.RemoveButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("RemoveButton.ActiveBackgroundImage")));
            this.RemoveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.RemoveButton.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(2));
            this.RemoveButton.BackgroundImage = ((Image)(resources.GetObject("RemoveButton.BackgroundImage")));
            this.RemoveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.RemoveButton.CustomIcon = ((ucCommandButton.IconType)(0));
            this.RemoveButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("RemoveButton.DefaultBackgroundImage")));
            this.RemoveButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("RemoveButton.DisabledBackgroundImage")));
            this.RemoveButton.FlatAppearance.BorderSize = 0;
            this.RemoveButton.FlatStyle = FlatStyle.Flat;
            this.RemoveButton.Font = new Font("メイリオ", 12F);
            this.RemoveButton.ForeColor = Color.White;
            this.RemoveButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("RemoveButton.HoverBackgtroundImage")));
            this.RemoveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.RemoveButton.ImagePerSize = 0.5F;
            this.RemoveButton.Location = new Point(3, 2);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new Size(84, 49);
            this.RemoveButton.TabIndex = 9;
            this.RemoveButton.TabStop = false;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(4));
            this.SaveButton.BackgroundImage = ((Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ((ucCommandButton.IconType)(0));
            this.SaveButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new Font("メイリオ", 12F);
            this.SaveButton.ForeColor = Color.White;
            this.SaveButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new Point(563, 2);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(84, 49);
            this.SaveButton.TabIndex = 10;
            this.SaveButton.TabStop = false;
            this.SaveButton.Text = "更新";
            this.SaveButton.UseVisualStyleBackColor = true;
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(1));
            this.CloseButton.BackgroundImage = ((Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseButton.CustomIcon = ((ucCommandButton.IconType)(0));
            this.CloseButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = FlatStyle.Flat;
            this.CloseButton.Font = new Font("メイリオ", 12F);
            this.CloseButton.ForeColor = Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new Point(653, 2);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(84, 49);
            this.CloseButton.TabIndex = 9;
            this.CloseButton.TabStop = false;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucCommandButton1);
            this.groupBox1.Location = new Point(445, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(279, 101);
            this.groupBox1.TabIndex = 200;
            this.groupBox1.TabStop = false;
            // 
            // ucCommandButton1
            // 
            this.ucCommandButton1.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton1.ActiveBackgroundImage")));
            this.ucCommandButton1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ucCommandButton1.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(1));
            this.ucCommandButton1.BackgroundImage = ((Image)(resources.GetObject("ucCommandButton1.BackgroundImage")));
            this.ucCommandButton1.BackgroundImageLayout = ImageLayout.Stretch;
            this.ucCommandButton1.CustomIcon = ((ucCommandButton.IconType)(0));
            this.ucCommandButton1.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton1.DefaultBackgroundImage")));
            this.ucCommandButton1.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton1.DisabledBackgroundImage")));
            this.ucCommandButton1.FlatAppearance.BorderSize = 0;
            this.ucCommandButton1.FlatStyle = FlatStyle.Flat;
            this.ucCommandButton1.Font = new Font("メイリオ", 10F);
            this.ucCommandButton1.ForeColor = Color.Black;
            this.ucCommandButton1.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("ucCommandButton1.HoverBackgtroundImage")));
            this.ucCommandButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.ucCommandButton1.ImagePerSize = 0.5F;
            this.ucCommandButton1.Location = new Point(21, 18);
            this.ucCommandButton1.Name = "ucCommandButton1";
            this.ucCommandButton1.Size = new Size(243, 29);
            this.ucCommandButton1.TabIndex = 10;
            this.ucCommandButton1.TabStop = false;
            this.ucCommandButton1.Text = "実績確認・承認設定";
            this.ucCommandButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.flowLayoutPanel1);
            this.groupBox2.Controls.Add(this.loginIdLabel);
            this.groupBox2.Location = new Point(445, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(279, 149);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            // 
            // ucCommandButton2
            // 
            this.ucCommandButton2.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton2.ActiveBackgroundImage")));
            this.ucCommandButton2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ucCommandButton2.BackgroundCustomImage = ((ucCommandButton.BackgroundColorType)(1));
            this.ucCommandButton2.BackgroundImage = ((Image)(resources.GetObject("ucCommandButton2.BackgroundImage")));
            this.ucCommandButton2.BackgroundImageLayout = ImageLayout.Stretch;
            this.ucCommandButton2.CustomIcon = ((ucCommandButton.IconType)(0));
            this.ucCommandButton2.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton2.DefaultBackgroundImage")));
            this.ucCommandButton2.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("ucCommandButton2.DisabledBackgroundImage")));
            this.ucCommandButton2.FlatAppearance.BorderSize = 0;
            this.ucCommandButton2.FlatStyle = FlatStyle.Flat;
            this.ucCommandButton2.Font = new Font("メイリオ", 10F);
            this.ucCommandButton2.ForeColor = Color.Black;
            this.ucCommandButton2.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("ucCommandButton2.HoverBackgtroundImage")));
            this.ucCommandButton2.ImageAlign = ContentAlignment.MiddleLeft;
            this.ucCommandButton2.ImagePerSize = 0.5F;
            this.ucCommandButton2.Location = new Point(3, 38);
            this.ucCommandButton2.Name = "ucCommandButton2";
            this.ucCommandButton2.Size = new Size(243, 29);
            this.ucCommandButton2.TabIndex = 2;
            this.ucCommandButton2.TabStop = false;
            this.ucCommandButton2.Text = "ログインアカウント管理";
            this.ucCommandButton2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.RegisterAccountButton);
            this.flowLayoutPanel1.Controls.Add(this.ucCommandButton2);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(18, 62);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(249, 72);
            this.flowLayoutPanel1.TabIndex = 101;
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("ＭＳ ゴシック", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(108, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(156, 30);
            this.label3.TabIndex = 1001;
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // StaffMasterEditV2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StaffMasterEditControl";
            this.Size = new Size(746, 407);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
