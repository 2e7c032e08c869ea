using System.Windows.Forms;

namespace DosingChecker.Controls.AutoPlan
{
    partial class PlanIntervalConditionControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.modeDayRadioButton = new System.Windows.Forms.RadioButton();
            this.modeDayOfWeekRadioButton = new System.Windows.Forms.RadioButton();
            this.modeIntervalRadioButton = new System.Windows.Forms.RadioButton();
            this.modeEverydayRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.everyDayTabPage = new System.Windows.Forms.TabPage();
            this.intervalDayTabPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.interval01RadioButton = new System.Windows.Forms.RadioButton();
            this.interval02RadioButton = new System.Windows.Forms.RadioButton();
            this.interval03RadioButton = new System.Windows.Forms.RadioButton();
            this.interval04RadioButton = new System.Windows.Forms.RadioButton();
            this.interval05RadioButton = new System.Windows.Forms.RadioButton();
            this.interval06RadioButton = new System.Windows.Forms.RadioButton();
            this.interval13RadioButton = new System.Windows.Forms.RadioButton();
            this.interval27RadioButton = new System.Windows.Forms.RadioButton();
            this.dayOfWeekTabPage = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.dayOfWeekSundayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekMondayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekTuesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekWednesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekThursdayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekFridayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayOfWeekSaturdayCheckBox = new System.Windows.Forms.CheckBox();
            this.dayTabPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.daySelectFloatPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.intervalDayTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.dayOfWeekTabPage.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.dayTabPage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.groupBox1.Controls.Add( this.modeDayRadioButton );
            this.groupBox1.Controls.Add( this.modeDayOfWeekRadioButton );
            this.groupBox1.Controls.Add( this.modeIntervalRadioButton );
            this.groupBox1.Controls.Add( this.modeEverydayRadioButton );
            this.groupBox1.Font = new System.Drawing.Font( "MS UI Gothic" , 12F );
            this.groupBox1.Location = new System.Drawing.Point( 14 , 13 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 823 , 94 );
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "服用間隔種別";
            // 
            // modeDayRadioButton
            // 
            this.modeDayRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.modeDayRadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.modeDayRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.modeDayRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modeDayRadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 18F );
            this.modeDayRadioButton.Location = new System.Drawing.Point( 419 , 35 );
            this.modeDayRadioButton.Name = "modeDayRadioButton";
            this.modeDayRadioButton.Size = new System.Drawing.Size( 145 , 40 );
            this.modeDayRadioButton.TabIndex = 4;
            this.modeDayRadioButton.TabStop = true;
            this.modeDayRadioButton.Text = "4.日付指定";
            this.modeDayRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modeDayRadioButton.UseVisualStyleBackColor = false;
            this.modeDayRadioButton.CheckedChanged += new System.EventHandler( this.ModeRadioButton_CheckedChanged );
            // 
            // modeDayOfWeekRadioButton
            // 
            this.modeDayOfWeekRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.modeDayOfWeekRadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.modeDayOfWeekRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.modeDayOfWeekRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modeDayOfWeekRadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 18F );
            this.modeDayOfWeekRadioButton.Location = new System.Drawing.Point( 279 , 35 );
            this.modeDayOfWeekRadioButton.Name = "modeDayOfWeekRadioButton";
            this.modeDayOfWeekRadioButton.Size = new System.Drawing.Size( 134 , 40 );
            this.modeDayOfWeekRadioButton.TabIndex = 3;
            this.modeDayOfWeekRadioButton.TabStop = true;
            this.modeDayOfWeekRadioButton.Text = "3.曜日指定";
            this.modeDayOfWeekRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modeDayOfWeekRadioButton.UseVisualStyleBackColor = false;
            this.modeDayOfWeekRadioButton.CheckedChanged += new System.EventHandler( this.ModeRadioButton_CheckedChanged );
            // 
            // modeIntervalRadioButton
            // 
            this.modeIntervalRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.modeIntervalRadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.modeIntervalRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.modeIntervalRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modeIntervalRadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 18F );
            this.modeIntervalRadioButton.Location = new System.Drawing.Point( 127 , 35 );
            this.modeIntervalRadioButton.Name = "modeIntervalRadioButton";
            this.modeIntervalRadioButton.Size = new System.Drawing.Size( 145 , 40 );
            this.modeIntervalRadioButton.TabIndex = 2;
            this.modeIntervalRadioButton.TabStop = true;
            this.modeIntervalRadioButton.Text = "2.日数間隔";
            this.modeIntervalRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modeIntervalRadioButton.UseVisualStyleBackColor = false;
            this.modeIntervalRadioButton.CheckedChanged += new System.EventHandler( this.ModeRadioButton_CheckedChanged );
            // 
            // modeEverydayRadioButton
            // 
            this.modeEverydayRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.modeEverydayRadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.modeEverydayRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.modeEverydayRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modeEverydayRadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 18F );
            this.modeEverydayRadioButton.Location = new System.Drawing.Point( 23 , 35 );
            this.modeEverydayRadioButton.Name = "modeEverydayRadioButton";
            this.modeEverydayRadioButton.Size = new System.Drawing.Size( 98 , 40 );
            this.modeEverydayRadioButton.TabIndex = 1;
            this.modeEverydayRadioButton.TabStop = true;
            this.modeEverydayRadioButton.Text = "1.毎日";
            this.modeEverydayRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modeEverydayRadioButton.UseVisualStyleBackColor = false;
            this.modeEverydayRadioButton.CheckedChanged += new System.EventHandler( this.ModeRadioButton_CheckedChanged );
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.groupBox2.Controls.Add( this.panel3 );
            this.groupBox2.Controls.Add( this.tabControl1 );
            this.groupBox2.Font = new System.Drawing.Font( "MS UI Gothic" , 12F );
            this.groupBox2.Location = new System.Drawing.Point( 14 , 128 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 823 , 279 );
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条件設定";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point( 12 , 20 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 799 , 35 );
            this.panel3.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.tabControl1.Controls.Add( this.everyDayTabPage );
            this.tabControl1.Controls.Add( this.intervalDayTabPage );
            this.tabControl1.Controls.Add( this.dayOfWeekTabPage );
            this.tabControl1.Controls.Add( this.dayTabPage );
            this.tabControl1.Location = new System.Drawing.Point( 18 , 29 );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 794 , 237 );
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            // 
            // everyDayTabPage
            // 
            this.everyDayTabPage.Location = new System.Drawing.Point( 4 , 26 );
            this.everyDayTabPage.Name = "everyDayTabPage";
            this.everyDayTabPage.Size = new System.Drawing.Size( 786 , 207 );
            this.everyDayTabPage.TabIndex = 3;
            this.everyDayTabPage.Text = "1.毎日";
            this.everyDayTabPage.UseVisualStyleBackColor = true;
            // 
            // intervalDayTabPage
            // 
            this.intervalDayTabPage.Controls.Add( this.panel1 );
            this.intervalDayTabPage.Location = new System.Drawing.Point( 4 , 26 );
            this.intervalDayTabPage.Name = "intervalDayTabPage";
            this.intervalDayTabPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.intervalDayTabPage.Size = new System.Drawing.Size( 786 , 207 );
            this.intervalDayTabPage.TabIndex = 0;
            this.intervalDayTabPage.Text = "2.間隔指定";
            this.intervalDayTabPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.flowLayoutPanel1 );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point( 3 , 3 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 780 , 201 );
            this.panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.flowLayoutPanel1.Controls.Add( this.interval01RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval02RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval03RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval04RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval05RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval06RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval13RadioButton );
            this.flowLayoutPanel1.Controls.Add( this.interval27RadioButton );
            this.flowLayoutPanel1.Location = new System.Drawing.Point( 11 , 14 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size( 754 , 70 );
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // interval01RadioButton
            // 
            this.interval01RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval01RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval01RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval01RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval01RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval01RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval01RadioButton.Location = new System.Drawing.Point( 3 , 3 );
            this.interval01RadioButton.Name = "interval01RadioButton";
            this.interval01RadioButton.Size = new System.Drawing.Size( 68 , 40 );
            this.interval01RadioButton.TabIndex = 2;
            this.interval01RadioButton.TabStop = true;
            this.interval01RadioButton.Text = "1日おき";
            this.interval01RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval01RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval02RadioButton
            // 
            this.interval02RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval02RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval02RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval02RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval02RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval02RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval02RadioButton.Location = new System.Drawing.Point( 77 , 3 );
            this.interval02RadioButton.Name = "interval02RadioButton";
            this.interval02RadioButton.Size = new System.Drawing.Size( 68 , 40 );
            this.interval02RadioButton.TabIndex = 3;
            this.interval02RadioButton.TabStop = true;
            this.interval02RadioButton.Text = "2日おき";
            this.interval02RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval02RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval03RadioButton
            // 
            this.interval03RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval03RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval03RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval03RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval03RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval03RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval03RadioButton.Location = new System.Drawing.Point( 151 , 3 );
            this.interval03RadioButton.Name = "interval03RadioButton";
            this.interval03RadioButton.Size = new System.Drawing.Size( 68 , 40 );
            this.interval03RadioButton.TabIndex = 4;
            this.interval03RadioButton.TabStop = true;
            this.interval03RadioButton.Text = "3日おき";
            this.interval03RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval03RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval04RadioButton
            // 
            this.interval04RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval04RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval04RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval04RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval04RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval04RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval04RadioButton.Location = new System.Drawing.Point( 225 , 3 );
            this.interval04RadioButton.Name = "interval04RadioButton";
            this.interval04RadioButton.Size = new System.Drawing.Size( 68 , 40 );
            this.interval04RadioButton.TabIndex = 5;
            this.interval04RadioButton.TabStop = true;
            this.interval04RadioButton.Text = "4日おき";
            this.interval04RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval04RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval05RadioButton
            // 
            this.interval05RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval05RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval05RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval05RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval05RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval05RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval05RadioButton.Location = new System.Drawing.Point( 299 , 3 );
            this.interval05RadioButton.Name = "interval05RadioButton";
            this.interval05RadioButton.Size = new System.Drawing.Size( 68 , 40 );
            this.interval05RadioButton.TabIndex = 6;
            this.interval05RadioButton.TabStop = true;
            this.interval05RadioButton.Text = "5日おき";
            this.interval05RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval05RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval06RadioButton
            // 
            this.interval06RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval06RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval06RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval06RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval06RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval06RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval06RadioButton.Location = new System.Drawing.Point( 373 , 3 );
            this.interval06RadioButton.Name = "interval06RadioButton";
            this.interval06RadioButton.Size = new System.Drawing.Size( 104 , 40 );
            this.interval06RadioButton.TabIndex = 7;
            this.interval06RadioButton.TabStop = true;
            this.interval06RadioButton.Text = "6日おき(毎週)";
            this.interval06RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval06RadioButton.UseVisualStyleBackColor = false;
            // 
            // interval13RadioButton
            // 
            this.interval13RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval13RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval13RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval13RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval13RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval13RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval13RadioButton.Location = new System.Drawing.Point( 483 , 3 );
            this.interval13RadioButton.Name = "interval13RadioButton";
            this.interval13RadioButton.Size = new System.Drawing.Size( 104 , 40 );
            this.interval13RadioButton.TabIndex = 8;
            this.interval13RadioButton.TabStop = true;
            this.interval13RadioButton.Text = "13日おき(2週)";
            this.interval13RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval13RadioButton.UseVisualStyleBackColor = false;
            this.interval13RadioButton.Visible = false;
            // 
            // interval27RadioButton
            // 
            this.interval27RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.interval27RadioButton.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) , ( (int)( ( (byte)( 224 ) ) ) ) );
            this.interval27RadioButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.interval27RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ) , ( (int)( ( (byte)( 128 ) ) ) ) , ( (int)( ( (byte)( 0 ) ) ) ) );
            this.interval27RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.interval27RadioButton.Font = new System.Drawing.Font( "MS UI Gothic" , 11F );
            this.interval27RadioButton.Location = new System.Drawing.Point( 593 , 3 );
            this.interval27RadioButton.Name = "interval27RadioButton";
            this.interval27RadioButton.Size = new System.Drawing.Size( 104 , 40 );
            this.interval27RadioButton.TabIndex = 9;
            this.interval27RadioButton.TabStop = true;
            this.interval27RadioButton.Text = "27日おき(4週)";
            this.interval27RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.interval27RadioButton.UseVisualStyleBackColor = false;
            this.interval27RadioButton.Visible = false;
            // 
            // dayOfWeekTabPage
            // 
            this.dayOfWeekTabPage.Controls.Add( this.flowLayoutPanel2 );
            this.dayOfWeekTabPage.Location = new System.Drawing.Point( 4 , 26 );
            this.dayOfWeekTabPage.Name = "dayOfWeekTabPage";
            this.dayOfWeekTabPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.dayOfWeekTabPage.Size = new System.Drawing.Size( 786 , 207 );
            this.dayOfWeekTabPage.TabIndex = 1;
            this.dayOfWeekTabPage.Text = "3.曜日指定";
            this.dayOfWeekTabPage.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekSundayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekMondayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekTuesdayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekWednesdayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekThursdayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekFridayCheckBox );
            this.flowLayoutPanel2.Controls.Add( this.dayOfWeekSaturdayCheckBox );
            this.flowLayoutPanel2.Location = new System.Drawing.Point( 11 , 14 );
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size( 754 , 70 );
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // dayOfWeekSundayCheckBox
            // 
            this.dayOfWeekSundayCheckBox.AutoSize = true;
            this.dayOfWeekSundayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekSundayCheckBox.ForeColor = System.Drawing.Color.Red;
            this.dayOfWeekSundayCheckBox.Location = new System.Drawing.Point( 3 , 3 );
            this.dayOfWeekSundayCheckBox.Name = "dayOfWeekSundayCheckBox";
            this.dayOfWeekSundayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekSundayCheckBox.TabIndex = 0;
            this.dayOfWeekSundayCheckBox.Text = "日曜";
            this.dayOfWeekSundayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekSundayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekMondayCheckBox
            // 
            this.dayOfWeekMondayCheckBox.AutoSize = true;
            this.dayOfWeekMondayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekMondayCheckBox.Location = new System.Drawing.Point( 75 , 3 );
            this.dayOfWeekMondayCheckBox.Name = "dayOfWeekMondayCheckBox";
            this.dayOfWeekMondayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekMondayCheckBox.TabIndex = 1;
            this.dayOfWeekMondayCheckBox.Text = "月曜";
            this.dayOfWeekMondayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekMondayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekTuesdayCheckBox
            // 
            this.dayOfWeekTuesdayCheckBox.AutoSize = true;
            this.dayOfWeekTuesdayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekTuesdayCheckBox.Location = new System.Drawing.Point( 147 , 3 );
            this.dayOfWeekTuesdayCheckBox.Name = "dayOfWeekTuesdayCheckBox";
            this.dayOfWeekTuesdayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekTuesdayCheckBox.TabIndex = 6;
            this.dayOfWeekTuesdayCheckBox.Text = "火曜";
            this.dayOfWeekTuesdayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekTuesdayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekWednesdayCheckBox
            // 
            this.dayOfWeekWednesdayCheckBox.AutoSize = true;
            this.dayOfWeekWednesdayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekWednesdayCheckBox.Location = new System.Drawing.Point( 219 , 3 );
            this.dayOfWeekWednesdayCheckBox.Name = "dayOfWeekWednesdayCheckBox";
            this.dayOfWeekWednesdayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekWednesdayCheckBox.TabIndex = 2;
            this.dayOfWeekWednesdayCheckBox.Text = "水曜";
            this.dayOfWeekWednesdayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekWednesdayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekThursdayCheckBox
            // 
            this.dayOfWeekThursdayCheckBox.AutoSize = true;
            this.dayOfWeekThursdayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekThursdayCheckBox.Location = new System.Drawing.Point( 291 , 3 );
            this.dayOfWeekThursdayCheckBox.Name = "dayOfWeekThursdayCheckBox";
            this.dayOfWeekThursdayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekThursdayCheckBox.TabIndex = 3;
            this.dayOfWeekThursdayCheckBox.Text = "木曜";
            this.dayOfWeekThursdayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekThursdayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekFridayCheckBox
            // 
            this.dayOfWeekFridayCheckBox.AutoSize = true;
            this.dayOfWeekFridayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekFridayCheckBox.Location = new System.Drawing.Point( 363 , 3 );
            this.dayOfWeekFridayCheckBox.Name = "dayOfWeekFridayCheckBox";
            this.dayOfWeekFridayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekFridayCheckBox.TabIndex = 4;
            this.dayOfWeekFridayCheckBox.Text = "金曜";
            this.dayOfWeekFridayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekFridayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayOfWeekSaturdayCheckBox
            // 
            this.dayOfWeekSaturdayCheckBox.AutoSize = true;
            this.dayOfWeekSaturdayCheckBox.Font = new System.Drawing.Font( "MS UI Gothic" , 14F );
            this.dayOfWeekSaturdayCheckBox.ForeColor = System.Drawing.Color.Blue;
            this.dayOfWeekSaturdayCheckBox.Location = new System.Drawing.Point( 435 , 3 );
            this.dayOfWeekSaturdayCheckBox.Name = "dayOfWeekSaturdayCheckBox";
            this.dayOfWeekSaturdayCheckBox.Size = new System.Drawing.Size( 66 , 23 );
            this.dayOfWeekSaturdayCheckBox.TabIndex = 5;
            this.dayOfWeekSaturdayCheckBox.Text = "土曜";
            this.dayOfWeekSaturdayCheckBox.UseVisualStyleBackColor = true;
            this.dayOfWeekSaturdayCheckBox.CheckedChanged += new System.EventHandler( this.SelectCheckBox_CheckedChanged );
            // 
            // dayTabPage
            // 
            this.dayTabPage.Controls.Add( this.panel2 );
            this.dayTabPage.Location = new System.Drawing.Point( 4 , 26 );
            this.dayTabPage.Name = "dayTabPage";
            this.dayTabPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.dayTabPage.Size = new System.Drawing.Size( 786 , 207 );
            this.dayTabPage.TabIndex = 2;
            this.dayTabPage.Text = "4.日付指定";
            this.dayTabPage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.daySelectFloatPanel );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point( 3 , 3 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 780 , 201 );
            this.panel2.TabIndex = 0;
            // 
            // daySelectFloatPanel
            // 
            this.daySelectFloatPanel.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
                        | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            this.daySelectFloatPanel.Location = new System.Drawing.Point( 13 , 14 );
            this.daySelectFloatPanel.Name = "daySelectFloatPanel";
            this.daySelectFloatPanel.Size = new System.Drawing.Size( 754 , 170 );
            this.daySelectFloatPanel.TabIndex = 5;
            // 
            // PlanIntervalConditionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.Name = "PlanIntervalConditionControl";
            this.Size = new System.Drawing.Size( 851 , 437 );
            this.groupBox1.ResumeLayout( false );
            this.groupBox2.ResumeLayout( false );
            this.tabControl1.ResumeLayout( false );
            this.intervalDayTabPage.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.flowLayoutPanel1.ResumeLayout( false );
            this.dayOfWeekTabPage.ResumeLayout( false );
            this.flowLayoutPanel2.ResumeLayout( false );
            this.flowLayoutPanel2.PerformLayout();
            this.dayTabPage.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion
        private GroupBox groupBox1;
        private RadioButton modeDayRadioButton;
        private RadioButton modeDayOfWeekRadioButton;
        private RadioButton modeIntervalRadioButton;
        private RadioButton modeEverydayRadioButton;
        private GroupBox groupBox2;
        private TabControl tabControl1;
        private TabPage intervalDayTabPage;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton interval01RadioButton;
        private RadioButton interval02RadioButton;
        private RadioButton interval03RadioButton;
        private RadioButton interval04RadioButton;
        private RadioButton interval05RadioButton;
        private RadioButton interval06RadioButton;
        private TabPage dayOfWeekTabPage;
        private FlowLayoutPanel flowLayoutPanel2;
        private CheckBox dayOfWeekSundayCheckBox;
        private CheckBox dayOfWeekMondayCheckBox;
        private CheckBox dayOfWeekTuesdayCheckBox;
        private CheckBox dayOfWeekWednesdayCheckBox;
        private CheckBox dayOfWeekThursdayCheckBox;
        private CheckBox dayOfWeekFridayCheckBox;
        private CheckBox dayOfWeekSaturdayCheckBox;
        private TabPage dayTabPage;
        private Panel panel2;
        private FlowLayoutPanel daySelectFloatPanel;
        private TabPage everyDayTabPage;
        private Panel panel3;
        private RadioButton interval13RadioButton;
        private RadioButton interval27RadioButton;
    }
}
