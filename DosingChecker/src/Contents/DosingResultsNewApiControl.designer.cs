using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker.Share;
using DosingChecker.SubView;
using WebService.Rest.Dto;
using ResultItem = WebService.Rest.Dto.LegacySearchResponseDto.LegacySearchResponseItem;

namespace DosingChecker.Contents
{
    partial class DosingResultsNewApiControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panel10;
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridView dataGridView;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel1;
        private Common.ucCommandButton button_Approval;
        private Common.ucCommandButton button_Confirm;
        private Common.ucCommandButton button_ConfirmReset;
        private Common.ucCommandButton button_CsvOutput;
        private Common.ucCommandButton button_addBlockReason;
        private TableLayoutPanel tableLayoutPanel1;
        private ProgressBar progressBar_OutputStatus;
        private Label label_SearchResult;
        private Panel panel4;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel_SearchBox;
        private Panel panel6;
        private Panel panel7;
        private Common.ucCommandButton button_Clear;
        private Common.ucCommandButton button_Select;
        private FlowLayoutPanel flowLayoutPanel2;
        private CheckBox allSelectCheckBox;
        private Common.ucCommandButton SettingsButton;
        private Common.ucCommandButton DiagnosticsButton;
        private Common.ucCommandButton ShowStopErrorButton;
        private DosingChecker.Controls.DosingResultSearchConditionNewControl searchConditionControl;
        private DataGridViewCheckBoxColumn Column19;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn AddDosingColumn;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewButtonColumn Column14;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column27;

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DosingResultsNewApiControl));
            this.panel10 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Column19 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddDosingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_Approval = new Common.ucCommandButton();
            this.button_Confirm = new Common.ucCommandButton();
            this.button_ConfirmReset = new Common.ucCommandButton();
            this.button_CsvOutput = new Common.ucCommandButton();
            this.button_addBlockReason = new Common.ucCommandButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar_OutputStatus = new System.Windows.Forms.ProgressBar();
            this.label_SearchResult = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_SearchBox = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.searchConditionControl = new DosingChecker.Controls.DosingResultSearchConditionNewControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button_Clear = new Common.ucCommandButton();
            this.button_Select = new Common.ucCommandButton();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.allSelectCheckBox = new System.Windows.Forms.CheckBox();
            this.SettingsButton = new Common.ucCommandButton();
            this.DiagnosticsButton = new Common.ucCommandButton();
            this.ShowStopErrorButton = new Common.ucCommandButton();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel_SearchBox.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.Controls.Add(this.tableLayoutPanel2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(8);
            this.panel10.Size = new System.Drawing.Size(1366, 769);
            this.panel10.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.dataGridView, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1350, 753);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(239, 246, 253);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 255, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 30;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column19,
            this.Column15,
            this.Column12,
            this.Column1,
            this.Column2,
            this.Column31,
            this.Column4,
            this.Column29,
            this.Column25,
            this.Column30,
            this.Column10,
            this.Column11,
            this.Column6,
            this.Column5,
            this.Column3,
            this.Column7,
            this.AddDosingColumn,
            this.Column13,
            this.Column16,
            this.Column14,
            this.Column22,
            this.Column20,
            this.Column23,
            this.Column21,
            this.Column17,
            this.Column27});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new System.Drawing.Point(1, 134);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(1);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(1348, 568);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += DataGridView_CellContentClick;
            this.dataGridView.DataError += DataGridView_DataError;
            this.dataGridView.RowEnter += new DataGridViewCellEventHandler(DataGridView_RowEnter);
            this.dataGridView.RowLeave += new DataGridViewCellEventHandler(DataGridView_RowLeave);
            this.dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            this.dataGridView.Scroll += new ScrollEventHandler(DataGridView_Scroll);
            // 
            // Column19
            // 
            this.Column19.Frozen = true;
            this.Column19.HeaderText = "選択";
            this.Column19.MinimumWidth = 57;
            this.Column19.Name = "Column19";
            this.Column19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column19.Width = 57;
            // 
            // Column15
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column15.HeaderText = "管理番号";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column15.Width = 90;
            // 
            // Column12
            // 
            this.Column12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column12.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column12.HeaderText = "服薬予定日";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column12.Width = 94;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "服薬実績日時";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "服用時点";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 78;
            // 
            // Column31
            // 
            this.Column31.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Column31.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column31.HeaderText = "薬局";
            this.Column31.Name = "Column31";
            this.Column31.ReadOnly = true;
            this.Column31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column31.Width = 46;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.HeaderText = "入居者氏名";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 105;
            // 
            // Column29
            // 
            this.Column29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column29.HeaderText = "グループ";
            this.Column29.Name = "Column29";
            this.Column29.ReadOnly = true;
            this.Column29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column29.Width = 64;
            // 
            // Column25
            // 
            this.Column25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column25.HeaderText = "薬袋入居者";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            this.Column25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column25.Width = 105;
            // 
            // Column30
            // 
            this.Column30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column30.HeaderText = "グループ";
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            this.Column30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column30.Width = 64;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column10.HeaderText = "予定";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 46;
            // 
            // Column11
            // 
            this.Column11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column11.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column11.HeaderText = "実績";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 46;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.HeaderText = "職員氏名";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 105;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.HeaderText = "職種";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 46;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "施設名";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 62;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column7.HeaderText = "判定結果";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 78;
            // 
            // AddDosingColumn
            // 
            this.AddDosingColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AddDosingColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.AddDosingColumn.HeaderText = "服薬有無";
            this.AddDosingColumn.Name = "AddDosingColumn";
            this.AddDosingColumn.ReadOnly = true;
            this.AddDosingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column13
            // 
            this.Column13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column13.HeaderText = "理由";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column13.Width = 46;
            // 
            // Column16
            // 
            this.Column16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column16.HeaderText = "特記事項";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column16.Width = 78;
            // 
            // Column14
            // 
            this.Column14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column14.HeaderText = "理由登録";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 78;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "確認フラグ";
            this.Column22.Name = "Column22";
            this.Column22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column22.Visible = false;
            // 
            // Column20
            // 
            this.Column20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column20.HeaderText = "確認者";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column20.Width = 62;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "承認フラグ";
            this.Column23.Name = "Column23";
            this.Column23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column23.Visible = false;
            // 
            // Column21
            // 
            this.Column21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column21.HeaderText = "承認者";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column21.Width = 62;
            // 
            // Column17
            // 
            this.Column17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column17.HeaderText = "ステータス";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column17.Width = 74;
            // 
            // Column27
            // 
            this.Column27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column27.HeaderText = "服薬メモ";
            this.Column27.Name = "Column27";
            this.Column27.ReadOnly = true;
            this.Column27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column27.Width = 69;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 703);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 50);
            this.panel1.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1350, 50);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button_Approval);
            this.flowLayoutPanel1.Controls.Add(this.button_Confirm);
            this.flowLayoutPanel1.Controls.Add(this.button_ConfirmReset);
            this.flowLayoutPanel1.Controls.Add(this.button_CsvOutput);
            this.flowLayoutPanel1.Controls.Add(this.button_addBlockReason);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(151, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1198, 47);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // button_Approval
            // 
            this.button_Approval.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Approval.ActiveBackgroundImage")));
            this.button_Approval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Approval.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.button_Approval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Approval.BackgroundImage")));
            this.button_Approval.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Approval.CustomIcon = Common.ucCommandButton.IconType.Check;
            this.button_Approval.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Approval.DefaultBackgroundImage")));
            this.button_Approval.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Approval.DisabledBackgroundImage")));
            this.button_Approval.FlatAppearance.BorderSize = 0;
            this.button_Approval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Approval.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_Approval.ForeColor = System.Drawing.Color.White;
            this.button_Approval.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Approval.HoverBackgtroundImage")));
            this.button_Approval.Image = ((System.Drawing.Image)(resources.GetObject("button_Approval.Image")));
            this.button_Approval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Approval.ImagePerSize = 0.5F;
            this.button_Approval.Location = new System.Drawing.Point(1077, 1);
            this.button_Approval.Margin = new System.Windows.Forms.Padding(1);
            this.button_Approval.Name = "button_Approval";
            this.button_Approval.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.button_Approval.Size = new System.Drawing.Size(120, 42);
            this.button_Approval.TabIndex = 8;
            this.button_Approval.Text = "承認";
            this.button_Approval.UseVisualStyleBackColor = true;
            this.button_Approval.Click += Button_Approval_Click;
            // 
            // button_Confirm
            // 
            this.button_Confirm.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Confirm.ActiveBackgroundImage")));
            this.button_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Confirm.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_Confirm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Confirm.BackgroundImage")));
            this.button_Confirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Confirm.CustomIcon = Common.ucCommandButton.IconType.Check;
            this.button_Confirm.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Confirm.DefaultBackgroundImage")));
            this.button_Confirm.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Confirm.DisabledBackgroundImage")));
            this.button_Confirm.FlatAppearance.BorderSize = 0;
            this.button_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Confirm.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_Confirm.ForeColor = System.Drawing.Color.White;
            this.button_Confirm.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Confirm.HoverBackgtroundImage")));
            this.button_Confirm.Image = ((System.Drawing.Image)(resources.GetObject("button_Confirm.Image")));
            this.button_Confirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Confirm.ImagePerSize = 0.5F;
            this.button_Confirm.Location = new System.Drawing.Point(955, 1);
            this.button_Confirm.Margin = new System.Windows.Forms.Padding(1);
            this.button_Confirm.Name = "button_Confirm";
            this.button_Confirm.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.button_Confirm.Size = new System.Drawing.Size(120, 42);
            this.button_Confirm.TabIndex = 7;
            this.button_Confirm.Text = "確認";
            this.button_Confirm.UseVisualStyleBackColor = true;
            this.button_Confirm.Click += Button_Confirm_Click;
            // 
            // button_ConfirmReset
            // 
            this.button_ConfirmReset.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_ConfirmReset.ActiveBackgroundImage")));
            this.button_ConfirmReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ConfirmReset.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Red;
            this.button_ConfirmReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ConfirmReset.BackgroundImage")));
            this.button_ConfirmReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ConfirmReset.CustomIcon = Common.ucCommandButton.IconType.Close;
            this.button_ConfirmReset.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_ConfirmReset.DefaultBackgroundImage")));
            this.button_ConfirmReset.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_ConfirmReset.DisabledBackgroundImage")));
            this.button_ConfirmReset.FlatAppearance.BorderSize = 0;
            this.button_ConfirmReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ConfirmReset.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_ConfirmReset.ForeColor = System.Drawing.Color.White;
            this.button_ConfirmReset.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_ConfirmReset.HoverBackgtroundImage")));
            this.button_ConfirmReset.Image = ((System.Drawing.Image)(resources.GetObject("button_ConfirmReset.Image")));
            this.button_ConfirmReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ConfirmReset.ImagePerSize = 0.5F;
            this.button_ConfirmReset.Location = new System.Drawing.Point(833, 1);
            this.button_ConfirmReset.Margin = new System.Windows.Forms.Padding(1);
            this.button_ConfirmReset.Name = "button_ConfirmReset";
            this.button_ConfirmReset.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.button_ConfirmReset.Size = new System.Drawing.Size(120, 42);
            this.button_ConfirmReset.TabIndex = 6;
            this.button_ConfirmReset.Text = "確認取消";
            this.button_ConfirmReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ConfirmReset.UseVisualStyleBackColor = true;
            this.button_ConfirmReset.Click += Button_ConfirmReset_Click;
            // 
            // button_CsvOutput
            // 
            this.button_CsvOutput.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_CsvOutput.ActiveBackgroundImage")));
            this.button_CsvOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CsvOutput.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.button_CsvOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_CsvOutput.BackgroundImage")));
            this.button_CsvOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CsvOutput.CustomIcon = Common.ucCommandButton.IconType.Output;
            this.button_CsvOutput.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_CsvOutput.DefaultBackgroundImage")));
            this.button_CsvOutput.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_CsvOutput.DisabledBackgroundImage")));
            this.button_CsvOutput.FlatAppearance.BorderSize = 0;
            this.button_CsvOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CsvOutput.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_CsvOutput.ForeColor = System.Drawing.Color.Black;
            this.button_CsvOutput.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_CsvOutput.HoverBackgtroundImage")));
            this.button_CsvOutput.Image = ((System.Drawing.Image)(resources.GetObject("button_CsvOutput.Image")));
            this.button_CsvOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CsvOutput.ImagePerSize = 0.5F;
            this.button_CsvOutput.Location = new System.Drawing.Point(711, 1);
            this.button_CsvOutput.Margin = new System.Windows.Forms.Padding(1);
            this.button_CsvOutput.Name = "button_CsvOutput";
            this.button_CsvOutput.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.button_CsvOutput.Size = new System.Drawing.Size(120, 42);
            this.button_CsvOutput.TabIndex = 9;
            this.button_CsvOutput.Text = "CSV出力";
            this.button_CsvOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_CsvOutput.UseVisualStyleBackColor = true;
            this.button_CsvOutput.Click += Button_CsvOutput_Click;
            // 
            // button_addBlockReason
            // 
            this.button_addBlockReason.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_addBlockReason.ActiveBackgroundImage")));
            this.button_addBlockReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_addBlockReason.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.button_addBlockReason.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_addBlockReason.BackgroundImage")));
            this.button_addBlockReason.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_addBlockReason.CustomIcon = Common.ucCommandButton.IconType.Copy;
            this.button_addBlockReason.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_addBlockReason.DefaultBackgroundImage")));
            this.button_addBlockReason.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_addBlockReason.DisabledBackgroundImage")));
            this.button_addBlockReason.FlatAppearance.BorderSize = 0;
            this.button_addBlockReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addBlockReason.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_addBlockReason.ForeColor = System.Drawing.Color.Black;
            this.button_addBlockReason.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_addBlockReason.HoverBackgtroundImage")));
            this.button_addBlockReason.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_addBlockReason.ImagePerSize = 0.5F;
            this.button_addBlockReason.Location = new System.Drawing.Point(589, 1);
            this.button_addBlockReason.Margin = new System.Windows.Forms.Padding(1);
            this.button_addBlockReason.Name = "button_addBlockReason";
            this.button_addBlockReason.Size = new System.Drawing.Size(120, 42);
            this.button_addBlockReason.TabIndex = 5;
            this.button_addBlockReason.Text = "理由一括登録";
            this.button_addBlockReason.UseVisualStyleBackColor = true;
            this.button_addBlockReason.Click += Button_addBlockReason_Click;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.progressBar_OutputStatus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_SearchResult, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(148, 48);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // progressBar_OutputStatus
            // 
            this.progressBar_OutputStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_OutputStatus.Location = new System.Drawing.Point(0, 24);
            this.progressBar_OutputStatus.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar_OutputStatus.Name = "progressBar_OutputStatus";
            this.progressBar_OutputStatus.Size = new System.Drawing.Size(148, 24);
            this.progressBar_OutputStatus.TabIndex = 1;
            this.progressBar_OutputStatus.Visible = false;
            // 
            // label_SearchResult
            // 
            this.label_SearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SearchResult.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_SearchResult.Location = new System.Drawing.Point(0, 0);
            this.label_SearchResult.Margin = new System.Windows.Forms.Padding(0);
            this.label_SearchResult.Name = "label_SearchResult";
            this.label_SearchResult.Size = new System.Drawing.Size(148, 24);
            this.label_SearchResult.TabIndex = 0;
            this.label_SearchResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(208, 216, 229);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(1);
            this.panel4.Size = new System.Drawing.Size(1344, 94);
            this.panel4.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.tableLayoutPanel_SearchBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1342, 92);
            this.panel5.TabIndex = 0;
            // 
            // tableLayoutPanel_SearchBox
            // 
            this.tableLayoutPanel_SearchBox.BackColor = System.Drawing.Color.FromArgb(226, 243, 252);
            this.tableLayoutPanel_SearchBox.ColumnCount = 2;
            this.tableLayoutPanel_SearchBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SearchBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel_SearchBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_SearchBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_SearchBox.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel_SearchBox.Controls.Add(this.panel7, 1, 0);
            this.tableLayoutPanel_SearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_SearchBox.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_SearchBox.Name = "tableLayoutPanel_SearchBox";
            this.tableLayoutPanel_SearchBox.RowCount = 1;
            this.tableLayoutPanel_SearchBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_SearchBox.Size = new System.Drawing.Size(1342, 92);
            this.tableLayoutPanel_SearchBox.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.searchConditionControl);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1228, 92);
            this.panel6.TabIndex = 2;
            // 
            // searchConditionControl
            // 
            this.searchConditionControl.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.searchConditionControl.Location = new System.Drawing.Point(2, 0);
            this.searchConditionControl.Name = "searchConditionControl";
            this.searchConditionControl.Size = new System.Drawing.Size(1081, 91);
            this.searchConditionControl.TabIndex = 29;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.button_Clear);
            this.panel7.Controls.Add(this.button_Select);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(1228, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(114, 92);
            this.panel7.TabIndex = 3;
            // 
            // button_Clear
            // 
            this.button_Clear.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Clear.ActiveBackgroundImage")));
            this.button_Clear.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.button_Clear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Clear.BackgroundImage")));
            this.button_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Clear.CustomIcon = Common.ucCommandButton.IconType.Copy;
            this.button_Clear.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Clear.DefaultBackgroundImage")));
            this.button_Clear.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Clear.DisabledBackgroundImage")));
            this.button_Clear.FlatAppearance.BorderSize = 0;
            this.button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Clear.Font = new System.Drawing.Font("メイリオ", 11F);
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Clear.HoverBackgtroundImage")));
            this.button_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Clear.ImagePerSize = 0.7F;
            this.button_Clear.Location = new System.Drawing.Point(5, 4);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(103, 36);
            this.button_Clear.TabIndex = 10;
            this.button_Clear.Text = "条件クリア";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += Button_Clear_Click;
            // 
            // button_Select
            // 
            this.button_Select.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Select.ActiveBackgroundImage")));
            this.button_Select.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.button_Select.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Select.BackgroundImage")));
            this.button_Select.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Select.CustomIcon = Common.ucCommandButton.IconType.Search;
            this.button_Select.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Select.DefaultBackgroundImage")));
            this.button_Select.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Select.DisabledBackgroundImage")));
            this.button_Select.FlatAppearance.BorderSize = 0;
            this.button_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Select.Font = new System.Drawing.Font("メイリオ", 12F);
            this.button_Select.ForeColor = System.Drawing.Color.White;
            this.button_Select.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("button_Select.HoverBackgtroundImage")));
            this.button_Select.Image = ((System.Drawing.Image)(resources.GetObject("button_Select.Image")));
            this.button_Select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Select.ImagePerSize = 0.7F;
            this.button_Select.Location = new System.Drawing.Point(5, 44);
            this.button_Select.Name = "button_Select";
            this.button_Select.Padding = new System.Windows.Forms.Padding(10, 0, 20, 0);
            this.button_Select.Size = new System.Drawing.Size(103, 36);
            this.button_Select.TabIndex = 9;
            this.button_Select.Text = "検索";
            this.button_Select.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Select.UseVisualStyleBackColor = true;
            this.button_Select.Click += Button_Select_Click;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.allSelectCheckBox);
            this.flowLayoutPanel2.Controls.Add(this.SettingsButton);
            this.flowLayoutPanel2.Controls.Add(this.DiagnosticsButton);
            this.flowLayoutPanel2.Controls.Add(this.ShowStopErrorButton);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 100);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1348, 33);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // allSelectCheckBox
            // 
            this.allSelectCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.allSelectCheckBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allSelectCheckBox.Location = new System.Drawing.Point(0, 3);
            this.allSelectCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.allSelectCheckBox.Name = "allSelectCheckBox";
            this.allSelectCheckBox.Size = new System.Drawing.Size(59, 28);
            this.allSelectCheckBox.TabIndex = 14;
            this.allSelectCheckBox.Text = "全て✔";
            this.allSelectCheckBox.UseVisualStyleBackColor = true;
            this.allSelectCheckBox.CheckedChanged += allSelectCheckBox_CheckedChanged;
            // 
            // SettingsButton
            // 
            this.SettingsButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.ActiveBackgroundImage")));
            this.SettingsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.SettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SettingsButton.BackgroundImage")));
            this.SettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SettingsButton.CustomIcon = Common.ucCommandButton.IconType.Copy;
            this.SettingsButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DefaultBackgroundImage")));
            this.SettingsButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DisabledBackgroundImage")));
            this.SettingsButton.FlatAppearance.BorderSize = 0;
            this.SettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SettingsButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.SettingsButton.ForeColor = System.Drawing.Color.Black;
            this.SettingsButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.HoverBackgtroundImage")));
            this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SettingsButton.ImagePerSize = 0.5F;
            this.SettingsButton.Location = new System.Drawing.Point(72, 1);
            this.SettingsButton.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(105, 30);
            this.SettingsButton.TabIndex = 10;
            this.SettingsButton.Text = "列表示設定";
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.Click += SettingsButton_Click;
            // 
            // DiagnosticsButton
            // 
            this.DiagnosticsButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DiagnosticsButton.ActiveBackgroundImage")));
            this.DiagnosticsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.DiagnosticsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DiagnosticsButton.BackgroundImage")));
            this.DiagnosticsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DiagnosticsButton.CustomIcon = Common.ucCommandButton.IconType.Copy;
            this.DiagnosticsButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DiagnosticsButton.DefaultBackgroundImage")));
            this.DiagnosticsButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DiagnosticsButton.DisabledBackgroundImage")));
            this.DiagnosticsButton.FlatAppearance.BorderSize = 0;
            this.DiagnosticsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DiagnosticsButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.DiagnosticsButton.ForeColor = System.Drawing.Color.Black;
            this.DiagnosticsButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DiagnosticsButton.HoverBackgtroundImage")));
            this.DiagnosticsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DiagnosticsButton.ImagePerSize = 0.5F;
            this.DiagnosticsButton.Location = new System.Drawing.Point(180, 1);
            this.DiagnosticsButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.DiagnosticsButton.Name = "DiagnosticsButton";
            this.DiagnosticsButton.Size = new System.Drawing.Size(105, 30);
            this.DiagnosticsButton.TabIndex = 12;
            this.DiagnosticsButton.Text = "読取QR表示";
            this.DiagnosticsButton.UseVisualStyleBackColor = true;
            this.DiagnosticsButton.Click += DiagnosticsButton_Click;
            // 
            // ShowStopErrorButton
            // 
            this.ShowStopErrorButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowStopErrorButton.ActiveBackgroundImage")));
            this.ShowStopErrorButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.ShowStopErrorButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowStopErrorButton.BackgroundImage")));
            this.ShowStopErrorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowStopErrorButton.CustomIcon = Common.ucCommandButton.IconType.Copy;
            this.ShowStopErrorButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowStopErrorButton.DefaultBackgroundImage")));
            this.ShowStopErrorButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowStopErrorButton.DisabledBackgroundImage")));
            this.ShowStopErrorButton.FlatAppearance.BorderSize = 0;
            this.ShowStopErrorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowStopErrorButton.Font = new System.Drawing.Font("メイリオ", 11F);
            this.ShowStopErrorButton.ForeColor = System.Drawing.Color.Black;
            this.ShowStopErrorButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ShowStopErrorButton.HoverBackgtroundImage")));
            this.ShowStopErrorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ShowStopErrorButton.ImagePerSize = 0.5F;
            this.ShowStopErrorButton.Location = new System.Drawing.Point(288, 1);
            this.ShowStopErrorButton.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.ShowStopErrorButton.Name = "ShowStopErrorButton";
            this.ShowStopErrorButton.Size = new System.Drawing.Size(105, 30);
            this.ShowStopErrorButton.TabIndex = 13;
            this.ShowStopErrorButton.Text = "ログ表示";
            this.ShowStopErrorButton.UseVisualStyleBackColor = true;
            this.ShowStopErrorButton.Click += ShowStopErrorButton_Click;
            // 
            // DosingResultsNewApiControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.panel10);
            this.Name = "DosingResultsNewApiControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new System.EventHandler(this.DailyDosingResults_Load);
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel_SearchBox.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public void ExecuteOutputCsv(IEnumerable<ResultItem> results)
        {
            string csvFilePath;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                //CSVファイルのみ表示
                dialog.Filter = "CSVファイル(*.csv)|*.csv";

                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                csvFilePath = dialog.FileName;
            }

            var header = string.Join(CsvSeparate, _csvOutputHeaders);
            var records = results
                .Select(x =>
                {
                    var data = new[] {
                                x.DosingRowNo.ToString(),
                                x.PlanDateCsvOutputText,
                                x.DosingAtCsvOutputText,
                                x.TakeTimingName,
                                x.PharmacyName,
                                x.PlanResidentFullName,
                                x.MedicationResidentFullName,
                                x.PlanFlagDisplay,
                                x.ResultFlagDisplay,
                                x.StaffFullName,
                                x.JobName ?? string.Empty,
                                x.FacilityName,
                                x.ResultDisplay,
                                x.AddDosingKindDisplay,
                                x.ReasonName,
                                x.Remarks,
                                x.ConfirmStaffFullName,
                                x.ApprovalStaffFullName,
                                x.ConfirmStatusDisplay,
                                x.PlanMemo,
                            }.Select(s => CsvEscape(s));
                    return string.Join(CsvSeparate, data);

                    string CsvEscape(string s) => s?.Replace(',', '、') ?? string.Empty;
                });

            File.WriteAllLines(csvFilePath, new[] { header }.Concat(records), Encoding.GetEncoding("Shift-JIS"));
        }
    }
}
