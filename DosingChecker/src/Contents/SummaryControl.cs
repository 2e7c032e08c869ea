/*
 * Hosts the summary screen: a tree menu on the left lists the summaries the login is permitted to
 * see, and the panel on the right shows the one selected. Load builds one control per permitted
 * summary and keeps it in two dictionaries, tree node to kind and kind to control, so later
 * selections reuse it. Selecting a node swaps that control into contentPanel and refreshes it. The
 * footer buttons act on whichever summary is in the panel, using the encoding chosen in the combo
 * box. ActiveAsync and AllowHidden attach and detach the facility-change handler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Share;
using DosingChecker.Summaries;
using DosingChecker.Summaries.ReNew;
using Common;
using Common.Models;
using Velnelin.Common.Tools;

namespace DosingChecker.Contents;

public class SummaryControl : BaseContentControl, IFacilitySelector, IContentControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TreeView menuTreeView;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label summaryTitleLabel;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Panel footerPanel;
    private Common.ucCommandButton CsvExportButton;
    private Common.EncodingComboBox encodingComboBox;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private Common.ucCommandButton ClipBoardButton;

    public ScreenMode ScreenKind => ScreenMode.Summary;
    protected override string ThisName => "サマリー情報";

    /// <summary>
    /// Holds only the child nodes added in InitializeMenuTree. The parent node is never added, so
    /// lookups for it fail.
    /// </summary>
    private readonly IDictionary<TreeNode, SummaryKind> _summaryDictionary = new Dictionary<TreeNode, SummaryKind>();
    /// <summary>
    /// Each control is created once when the menu is built and stays in this cache for the life of
    /// the screen, including while it is not shown.
    /// </summary>
    private readonly IDictionary<SummaryKind, ISummaryControl> _summaryControlCache = new Dictionary<SummaryKind, ISummaryControl>();

    public SummaryControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
    {
        InitializeComponent();
        // The footer stays hidden until a summary is chosen, because the export and copy handlers
        // call CurrentSummary() without a null check.
        footerPanel.Visible = false;
    }

    /// <summary>
    /// ContentFacilityId is set before the handler is attached. The method always reports true, and
    /// the awaited FromResult completes at once.
    /// </summary>
    public override async Task<bool> ActiveAsync(Guid facilityId)
    {
        FacilityChangeCleanup(facilityId);
        ContentFacilityId = facilityId;
        // The facility-change handler is attached when the screen becomes active and detached in
        // AllowHidden, so hidden screens do not refresh.
        AddFacilityChangeEvent(FacilityChangedAsync);
        return await Task.FromResult(true);
    }

    public async Task<bool> AllowHidden()
    {
        RemoveFacilityChangeEvent(FacilityChangedAsync);
        return await Task.FromResult(true);
    }

    /// <summary>
    /// When no summary is shown, CurrentSummary returns null and the null-conditional call skips
    /// the refresh. The task returned by ReFlesh is not awaited here, so this handler can return
    /// before that refresh completes.
    /// </summary>
    public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
    {
        // Only the summary currently shown is refreshed on a facility change. Cached summaries
        // that are not shown are refreshed when they are selected again.
        FacilityChangeCleanup(e.Facility.FacilityId);
        ContentFacilityId = e.Facility.FacilityId;
        var currentSummary = CurrentSummary();
        currentSummary?.ReFlesh();
        await Task.FromResult(true);
    }

    // システム管理・集計系の区切りがまだないため、グローバル事業所は許可する
    public bool AllowGlobalFacilitySelector => true;

    public void FacilityChangeCleanup(Guid newFacilityId)
    {
    }

    /// <summary>
    /// Order matters: the encoding combo box is set up before the menu is built. If an exception
    /// occurs partway through, the steps after it are skipped and the error is only logged.
    /// </summary>
    private void SummaryControl_Load(object sender, EventArgs e)
    {
        try
        {
            Initialize(new[] { menuTreeView });
            // The saved encoding index from the shared parameters sets the combo box's starting
            // choice for export and copy.
            UiUtil.InitializeEncodingComboBox(encodingComboBox, Parameters.GetInstance().param.Summary.EncodingIndex);
            InitializeMenuTree();
        }
        catch (Exception ex)
        {
            LogInitializeError(ex, MethodBase.GetCurrentMethod());
        }
    }

    private void InitializeMenuTree()
    {
        var summaryTreeNodes = new List<TreeNode>();

        void AddSummaryTreeNode(string title, SummaryKind summaryKind, ISummaryControl summaryControl)
        {
            // Summaries read the area, facility code and facility ID through this control, so each
            // one follows the current selection in the shared facility selector.
            summaryControl.CurrentFacility = this;
            ((Control)summaryControl).Dock = DockStyle.Fill;
            var treeNode = new TreeNode(title);
            // Each SummaryKind may be added only once. A second Add with the same kind throws, and
            // the load handler then logs it as an initialization error.
            _summaryDictionary.Add(treeNode, summaryKind);
            _summaryControlCache.Add(summaryKind, summaryControl);
            summaryTreeNodes.Add(treeNode);
        }

        // Permissions come from the login's area, so the menu is fixed when the control loads and
        // is not rebuilt on a facility change.
        var permissionList = LoginInfo.GetInstance().LoginArea.PermissionList;
        // A summary the login lacks permission for gets no node and no control. If no permission
        // is set, the parent node is still shown but has no children.
        if (permissionList.SummaryOfPlanResidentCount)
        {
            AddSummaryTreeNode("日次 用法別予定件数サマリー", SummaryKind.UmtPlanCount, new UmtCustomPlanResidentCountSummaryControl());
        }
        if (permissionList.SummaryOfDosingResultErrorKind)
        {
            AddSummaryTreeNode("日次 実績件数サマリー", SummaryKind.UmtDosingKindResultErrorKind, new DailyTakeTimingDosingResultCountSummaryControl());
        }
        if (permissionList.SummaryOfDosingResultFacility)
        {
            AddSummaryTreeNode("月次 施設別実績件数サマリー", SummaryKind.DosingResultMonthlyFacilityErrorKind, new MonthlyDosingResultFacilitySummaryControl());
        }
        if (permissionList.SummaryOfDosingResultStaff)
        {
            AddSummaryTreeNode("月次 職員別実績件数サマリー", SummaryKind.DosingResultStaffErrorKind, new MonthlyDosingResultStaffSummaryControl());
        }
        // The parent is built from the collected children in the order of the permission checks
        // above, so the menu order follows that code order.
        var summaryTreeNode = new TreeNode("予定・実績サマリー", summaryTreeNodes.ToArray());

        menuTreeView.Nodes.AddRange(new[] { summaryTreeNode });
        // TopNode is the parent node added just above. Expanding it shows the permitted summaries
        // without an extra click.
        menuTreeView.TopNode.Expand();
    }

    private async void MenuTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        var node = e.Node;
        if (!_summaryDictionary.TryGetValue(node, out var summaryKind)) return;
        var currentSummaryControl = CurrentSummary();
        // Reselecting the summary already shown does nothing, which avoids clearing the panel and
        // refreshing again. The parent node has no entry in the dictionary, so the earlier check
        // ignores it.
        if (currentSummaryControl?.Kind == summaryKind) return;
        summaryTitleLabel.Text = node.Text;
        // Clear only detaches the previous summary from the panel. It stays in the cache and can
        // be shown again without being rebuilt.
        contentPanel.Controls.Clear();

        // Each kind maps to one control instance built once in InitializeMenuTree, so switching
        // back to a summary reuses the same control and whatever state it kept, then refreshes it.
        var summaryControl = _summaryControlCache[summaryKind];
        contentPanel.Controls.Add((Control)summaryControl);
        footerPanel.Visible = true;
        // Progress is assigned just before refresh on every selection, so a cached control always
        // reports to this screen's progress.
        summaryControl.Progress = Progress;
        await summaryControl.ReFlesh();
    }

    public ISummaryControl CurrentSummary()
    {
        // This relies on contentPanel only ever holding one child, always an ISummaryControl; the
        // AfterSelect handler clears the panel before adding each summary.
        return contentPanel.Controls.Count > 0 ? (ISummaryControl)contentPanel.Controls[0] : null;
    }

    /// <summary>
    /// These three values are read from the shared selector on every access, not stored, so a
    /// summary always sees the facility chosen at that moment.
    /// </summary>
    public int AreaCode => FacilitySelector.Current.AreaCode;
    public int FacilityCode => FacilitySelector.Current.FacilityCode;
    public Guid FacilityId => FacilitySelector.Current.FacilityId;

    /// <summary>
    /// Example: the user picks a path and ExportCsv returns true, so the completion dialog appears.
    /// If the dialog is cancelled, nothing is called. If ExportCsv throws, the error is logged and
    /// the file-lock warning is shown instead.
    /// </summary>
    private void CsvExportButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
            // The completion dialog appears only when ExportCsv returns true. A false result shows
            // nothing, and an exception is shown as a possible file-lock error.
            if (CurrentSummary().ExportCsv(saveFileDialog.FileName, encodingComboBox.CurrentEncoding))
            {
                ShowInfoDialog(ErrorMessageResource.CsvOutputCompleted);
            }
        }
        catch (Exception ex)
        {
            LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
            ShowErrorDialog(ErrorMessageResource.CsvOutputErrorFileLockWarningMessage);
        }
    }

    /// <summary>
    /// Success shows nothing. A false return and an exception both end in the same failure dialog,
    /// but only the exception is logged.
    /// </summary>
    private void ClipBoardButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (!CurrentSummary().CopyToClipBoard(encodingComboBox.CurrentEncoding))
            {
                ShowErrorDialog("失敗");
            }
        }
        catch (Exception ex)
        {
            LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
            ShowErrorDialog("失敗");
        }
    }

    /// <summary>
    /// Disposes the designer's component container when it exists, then lets the base class dispose
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout: a fixed 304-pixel tree column sits beside a content column that fills the rest. The
    /// content column has three rows: a 41-pixel title, the summary panel filling the middle, and a
    /// 57-pixel footer holding the encoding combo box and the two buttons. The save dialog defaults
    /// to the .csv extension and restores the working directory after closing.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryControl));
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.menuTreeView = new System.Windows.Forms.TreeView();
        this.panel3 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.summaryTitleLabel = new System.Windows.Forms.Label();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.ClipBoardButton = new Common.ucCommandButton();
        this.encodingComboBox = new Common.EncodingComboBox();
        this.CsvExportButton = new Common.ucCommandButton();
        this.panel1.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.panel3.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.footerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.DefaultExt = "csv";
        this.saveFileDialog.Filter = "CSVファイル|*.csv";
        this.saveFileDialog.RestoreDirectory = true;
        this.saveFileDialog.Title = "CSVファイル保存";
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.Transparent;
        this.panel1.Controls.Add(this.tableLayoutPanel1);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Padding = new System.Windows.Forms.Padding(10);
        this.panel1.Size = new System.Drawing.Size(1366, 769);
        this.panel1.TabIndex = 1;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 304F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.menuTreeView, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(1346, 749);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // menuTreeView
        // 
        this.menuTreeView.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
        this.menuTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.menuTreeView.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.menuTreeView.Location = new System.Drawing.Point(3, 3);
        this.menuTreeView.Name = "menuTreeView";
        this.menuTreeView.Size = new System.Drawing.Size(298, 743);
        this.menuTreeView.TabIndex = 0;
        this.menuTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MenuTreeView_AfterSelect);
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.tableLayoutPanel2);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Location = new System.Drawing.Point(307, 3);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(1036, 743);
        this.panel3.TabIndex = 2;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 1;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.Controls.Add(this.summaryTitleLabel, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.contentPanel, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.footerPanel, 0, 2);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 3;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(1036, 743);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // summaryTitleLabel
        // 
        this.summaryTitleLabel.AutoSize = true;
        this.summaryTitleLabel.BackColor = System.Drawing.Color.Green;
        this.summaryTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.summaryTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.summaryTitleLabel.ForeColor = System.Drawing.Color.White;
        this.summaryTitleLabel.Location = new System.Drawing.Point(0, 0);
        this.summaryTitleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.summaryTitleLabel.Name = "summaryTitleLabel";
        this.summaryTitleLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.summaryTitleLabel.Size = new System.Drawing.Size(1036, 41);
        this.summaryTitleLabel.TabIndex = 0;
        this.summaryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // contentPanel
        // 
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(3, 44);
        this.contentPanel.Name = "contentPanel";
        this.contentPanel.Size = new System.Drawing.Size(1030, 639);
        this.contentPanel.TabIndex = 1;
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.ClipBoardButton);
        this.footerPanel.Controls.Add(this.encodingComboBox);
        this.footerPanel.Controls.Add(this.CsvExportButton);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footerPanel.Location = new System.Drawing.Point(3, 689);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(1030, 51);
        this.footerPanel.TabIndex = 2;
        // 
        // ClipBoardButton
        // 
        this.ClipBoardButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ClipBoardButton.ActiveBackgroundImage")));
        this.ClipBoardButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
        this.ClipBoardButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ClipBoardButton.BackgroundImage")));
        this.ClipBoardButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClipBoardButton.CustomIcon = Common.ucCommandButton.IconType.None;
        this.ClipBoardButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ClipBoardButton.DefaultBackgroundImage")));
        this.ClipBoardButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ClipBoardButton.DisabledBackgroundImage")));
        this.ClipBoardButton.FlatAppearance.BorderSize = 0;
        this.ClipBoardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.ClipBoardButton.Font = new System.Drawing.Font("メイリオ", 12F);
        this.ClipBoardButton.ForeColor = System.Drawing.Color.White;
        this.ClipBoardButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ClipBoardButton.HoverBackgtroundImage")));
        this.ClipBoardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ClipBoardButton.ImagePerSize = 0.5F;
        this.ClipBoardButton.Location = new System.Drawing.Point(297, 3);
        this.ClipBoardButton.Name = "ClipBoardButton";
        this.ClipBoardButton.Size = new System.Drawing.Size(120, 41);
        this.ClipBoardButton.TabIndex = 14;
        this.ClipBoardButton.Text = "コピー";
        this.ClipBoardButton.UseVisualStyleBackColor = true;
        this.ClipBoardButton.Click += new System.EventHandler(this.ClipBoardButton_Click);
        // 
        // encodingComboBox
        // 
        this.encodingComboBox.CurrentEncoding = ((System.Text.Encoding)(resources.GetObject("encodingComboBox.CurrentEncoding")));
        this.encodingComboBox.CurrentEncodingIndex = 0;
        this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.encodingComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.encodingComboBox.FormattingEnabled = true;
        this.encodingComboBox.Items.AddRange(new object[] {
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS"});
        this.encodingComboBox.Location = new System.Drawing.Point(5, 20);
        this.encodingComboBox.Name = "encodingComboBox";
        this.encodingComboBox.ShiftJisText = "文字コード：ShiftJIS";
        this.encodingComboBox.Size = new System.Drawing.Size(160, 24);
        this.encodingComboBox.TabIndex = 13;
        this.encodingComboBox.Utf8Text = "文字コード：UTF-8";
        // 
        // CsvExportButton
        // 
        this.CsvExportButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvExportButton.ActiveBackgroundImage")));
        this.CsvExportButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
        this.CsvExportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CsvExportButton.BackgroundImage")));
        this.CsvExportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.CsvExportButton.CustomIcon = Common.ucCommandButton.IconType.None;
        this.CsvExportButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvExportButton.DefaultBackgroundImage")));
        this.CsvExportButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvExportButton.DisabledBackgroundImage")));
        this.CsvExportButton.FlatAppearance.BorderSize = 0;
        this.CsvExportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.CsvExportButton.Font = new System.Drawing.Font("メイリオ", 12F);
        this.CsvExportButton.ForeColor = System.Drawing.Color.White;
        this.CsvExportButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvExportButton.HoverBackgtroundImage")));
        this.CsvExportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.CsvExportButton.ImagePerSize = 0.5F;
        this.CsvExportButton.Location = new System.Drawing.Point(171, 3);
        this.CsvExportButton.Name = "CsvExportButton";
        this.CsvExportButton.Size = new System.Drawing.Size(120, 41);
        this.CsvExportButton.TabIndex = 0;
        this.CsvExportButton.Text = "CSV出力";
        this.CsvExportButton.UseVisualStyleBackColor = true;
        this.CsvExportButton.Click += new System.EventHandler(this.CsvExportButton_Click);
        // 
        // SummaryControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
        this.Controls.Add(this.panel1);
        this.Name = "SummaryControl";
        this.Size = new System.Drawing.Size(1366, 769);
        this.Load += new System.EventHandler(this.SummaryControl_Load);
        this.panel1.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.footerPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
