namespace Prescribe.JahisLite.View.Register.SubView
{
    partial class JahisLiteMedicationInputDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( JahisLiteMedicationInputDialog ) );
            this.medicationNameLabel = new System.Windows.Forms.Label();
            this.quantityUnitLabel = new System.Windows.Forms.Label();
            this.dosageQuantityLabel = new System.Windows.Forms.Label();
            this.medicationNameTextBox = new System.Windows.Forms.TextBox();
            this.yjCodeTextBox = new System.Windows.Forms.TextBox();
            this.yjCodeLabel = new System.Windows.Forms.Label();
            this.dosageQuantityTextBox = new System.Windows.Forms.TextBox();
            this.quantityUnitComboBox = new System.Windows.Forms.ComboBox();
            this.SearchDialogButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SelectButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // medicationNameLabel
            // 
            this.medicationNameLabel.AutoSize = true;
            this.medicationNameLabel.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.medicationNameLabel.Location = new System.Drawing.Point( 8, 43 );
            this.medicationNameLabel.Name = "medicationNameLabel";
            this.medicationNameLabel.Size = new System.Drawing.Size( 67, 15 );
            this.medicationNameLabel.TabIndex = 0;
            this.medicationNameLabel.Text = "薬品名称";
            // 
            // quantityUnitLabel
            // 
            this.quantityUnitLabel.AutoSize = true;
            this.quantityUnitLabel.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.quantityUnitLabel.Location = new System.Drawing.Point( 9, 99 );
            this.quantityUnitLabel.Name = "quantityUnitLabel";
            this.quantityUnitLabel.Size = new System.Drawing.Size( 67, 15 );
            this.quantityUnitLabel.TabIndex = 1;
            this.quantityUnitLabel.Text = "用量単位";
            // 
            // dosageQuantityLabel
            // 
            this.dosageQuantityLabel.AutoSize = true;
            this.dosageQuantityLabel.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.dosageQuantityLabel.Location = new System.Drawing.Point( 9, 72 );
            this.dosageQuantityLabel.Name = "dosageQuantityLabel";
            this.dosageQuantityLabel.Size = new System.Drawing.Size( 37, 15 );
            this.dosageQuantityLabel.TabIndex = 2;
            this.dosageQuantityLabel.Text = "用量";
            // 
            // medicationNameTextBox
            // 
            this.medicationNameTextBox.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.medicationNameTextBox.Location = new System.Drawing.Point( 82, 40 );
            this.medicationNameTextBox.Name = "medicationNameTextBox";
            this.medicationNameTextBox.ReadOnly = true;
            this.medicationNameTextBox.Size = new System.Drawing.Size( 315, 22 );
            this.medicationNameTextBox.TabIndex = 3;
            this.medicationNameTextBox.TabStop = false;
            // 
            // yjCodeTextBox
            // 
            this.yjCodeTextBox.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.yjCodeTextBox.Location = new System.Drawing.Point( 82, 12 );
            this.yjCodeTextBox.Name = "yjCodeTextBox";
            this.yjCodeTextBox.ReadOnly = true;
            this.yjCodeTextBox.Size = new System.Drawing.Size( 315, 22 );
            this.yjCodeTextBox.TabIndex = 5;
            this.yjCodeTextBox.TabStop = false;
            // 
            // yjCodeLabel
            // 
            this.yjCodeLabel.AutoSize = true;
            this.yjCodeLabel.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.yjCodeLabel.Location = new System.Drawing.Point( 8, 15 );
            this.yjCodeLabel.Name = "yjCodeLabel";
            this.yjCodeLabel.Size = new System.Drawing.Size( 62, 15 );
            this.yjCodeLabel.TabIndex = 4;
            this.yjCodeLabel.Text = "YJ コード";
            // 
            // dosageQuantityTextBox
            // 
            this.dosageQuantityTextBox.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.dosageQuantityTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dosageQuantityTextBox.Location = new System.Drawing.Point( 82, 68 );
            this.dosageQuantityTextBox.Name = "dosageQuantityTextBox";
            this.dosageQuantityTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.dosageQuantityTextBox.TabIndex = 20;
            this.dosageQuantityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // quantityUnitComboBox
            // 
            this.quantityUnitComboBox.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.quantityUnitComboBox.FormattingEnabled = true;
            this.quantityUnitComboBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.quantityUnitComboBox.Items.AddRange( new object[] {
            "錠",
            "ｇ",
            "本"} );
            this.quantityUnitComboBox.Location = new System.Drawing.Point( 82, 95 );
            this.quantityUnitComboBox.Name = "quantityUnitComboBox";
            this.quantityUnitComboBox.Size = new System.Drawing.Size( 99, 23 );
            this.quantityUnitComboBox.TabIndex = 30;
            // 
            // SearchDialogButton
            // 
            this.SearchDialogButton.ActiveBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SearchDialogButton.ActiveBackgroundImage" ) ) );
            this.SearchDialogButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.SearchDialogButton.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "SearchDialogButton.BackgroundImage" ) ) );
            this.SearchDialogButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchDialogButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SearchDialogButton.DefaultBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SearchDialogButton.DefaultBackgroundImage" ) ) );
            this.SearchDialogButton.DisabledBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SearchDialogButton.DisabledBackgroundImage" ) ) );
            this.SearchDialogButton.FlatAppearance.BorderSize = 0;
            this.SearchDialogButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchDialogButton.Font = new System.Drawing.Font( "メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.SearchDialogButton.ForeColor = System.Drawing.Color.Black;
            this.SearchDialogButton.HoverBackgtroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SearchDialogButton.HoverBackgtroundImage" ) ) );
            this.SearchDialogButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SearchDialogButton.ImagePerSize = 0.5F;
            this.SearchDialogButton.Location = new System.Drawing.Point( 403, 11 );
            this.SearchDialogButton.Name = "SearchDialogButton";
            this.SearchDialogButton.Size = new System.Drawing.Size( 87, 51 );
            this.SearchDialogButton.TabIndex = 10;
            this.SearchDialogButton.Text = "選択";
            this.SearchDialogButton.UseVisualStyleBackColor = true;
            this.SearchDialogButton.Click += new System.EventHandler( this.SearchDialogButton_Click );
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "CloseButton.ActiveBackgroundImage" ) ) );
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "CloseButton.BackgroundImage" ) ) );
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "CloseButton.DefaultBackgroundImage" ) ) );
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.DisabledBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "CloseButton.DisabledBackgroundImage" ) ) );
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font( "メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "CloseButton.HoverBackgtroundImage" ) ) );
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point( 260, 137 );
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size( 112, 40 );
            this.CloseButton.TabIndex = 50;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler( this.CloseButton_Click );
            // 
            // SelectButton
            // 
            this.SelectButton.ActiveBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SelectButton.ActiveBackgroundImage" ) ) );
            this.SelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SelectButton.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "SelectButton.BackgroundImage" ) ) );
            this.SelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SelectButton.DefaultBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SelectButton.DefaultBackgroundImage" ) ) );
            this.SelectButton.DisabledBackgroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SelectButton.DisabledBackgroundImage" ) ) );
            this.SelectButton.FlatAppearance.BorderSize = 0;
            this.SelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectButton.Font = new System.Drawing.Font( "メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.SelectButton.ForeColor = System.Drawing.Color.White;
            this.SelectButton.HoverBackgtroundImage = ( ( System.Drawing.Bitmap )( resources.GetObject( "SelectButton.HoverBackgtroundImage" ) ) );
            this.SelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton.ImagePerSize = 0.5F;
            this.SelectButton.Location = new System.Drawing.Point( 378, 137 );
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size( 112, 40 );
            this.SelectButton.TabIndex = 40;
            this.SelectButton.Text = "選択";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler( this.SelectButton_Click );
            // 
            // JahisLiteMedicationInputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size( 499, 189 );
            this.ControlBox = false;
            this.Controls.Add( this.SelectButton );
            this.Controls.Add( this.CloseButton );
            this.Controls.Add( this.SearchDialogButton );
            this.Controls.Add( this.quantityUnitComboBox );
            this.Controls.Add( this.dosageQuantityTextBox );
            this.Controls.Add( this.yjCodeTextBox );
            this.Controls.Add( this.yjCodeLabel );
            this.Controls.Add( this.medicationNameTextBox );
            this.Controls.Add( this.dosageQuantityLabel );
            this.Controls.Add( this.quantityUnitLabel );
            this.Controls.Add( this.medicationNameLabel );
            this.Name = "JahisLiteMedicationInputDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "薬品情報編集";
            this.Load += new System.EventHandler( this.JahisLiteMedicationInputDialog_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label medicationNameLabel;
        private System.Windows.Forms.Label quantityUnitLabel;
        private System.Windows.Forms.Label dosageQuantityLabel;
        private System.Windows.Forms.TextBox medicationNameTextBox;
        private System.Windows.Forms.TextBox yjCodeTextBox;
        private System.Windows.Forms.Label yjCodeLabel;
        private System.Windows.Forms.TextBox dosageQuantityTextBox;
        private System.Windows.Forms.ComboBox quantityUnitComboBox;
        private Common.ucCommandButton SearchDialogButton;
        private Common.ucCommandButton CloseButton;
        private Common.ucCommandButton SelectButton;
    }
}
