/*
 * Runs the home screen: a grid of information messages, a service-agreement panel and buttons that
 * ask for other screens. Activation and facility changes call DisplayReFleshAsync, which reloads
 * the messages and support secret. It then loads the signed-in account to decide whether the
 * agreement and support panels show. The agree button confirms with the user, saves the agreement
 * and then calls the same reload, so the agreement panel follows the account data the server
 * returns. The screen buttons carry their ScreenMode in Tag and share one click handler.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Controls;
using DosingChecker.Share;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Home screen: the information messages, the service agreement while the signed-in
    /// account has not agreed to it, and the way to the screens the header menu hides
    /// (settings, screenshot, diagnostics).
    /// </summary>
    public class MenuControl : BaseContentControl, IContentControl
    {
        private readonly IInformationRestRepository _informationRepository;
        private readonly IAuthenticationRepository _authenticationRepository;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label titleLabel;
        private DataGridView informationGrid;
        private DataGridViewTextBoxColumn RegisterDateColumn;
        private DataGridViewTextBoxColumn SubjectColumn;
        private DataGridViewTextBoxColumn TextColumn;
        private Panel agreementPanel;
        private Label agreementLabel;
        private ucCommandButton AgreeButton;
        private FlowLayoutPanel screenButtonPanel;
        private SupportPanelControl supportPanel;

        public ScreenMode ScreenKind => ScreenMode.None;
        protected override string ThisName => "メニュー";

        public MenuControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(informationGrid);
            _informationRepository = new InformationRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _authenticationRepository = new AuthenticationRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // Hidden until an account load tells that the agreement is still missing.
            agreementPanel.Visible = false;
        }

        /// <summary>
        /// Registers for facility changes, then loads. Returns true whether or not the loads
        /// answered with a successful status.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            await DisplayReFleshAsync();
            return true;
        }

        /// <summary>
        /// Unregisters the facility handler so a hidden screen does not reload, then allows hiding.
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>The messages and the agreement are the account's, not a facility's; 再表示 loads them again.</summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            ContentFacilityId = e.Facility.FacilityId;
            await DisplayReFleshAsync();
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// Empty, because nothing on this screen is kept per facility.
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
        }

        private void MenuControl_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize(agreementPanel);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Shows the messages newest first and, when the account has no agreement date, the
        /// agreement panel.
        /// </summary>
        private async Task DisplayReFleshAsync()
        {
            // The two loads are independent. A failed messages call leaves the previous grid rows
            // and secret in place, and the account call still runs.
            var messages = await _informationRepository.GetInformationMessagesAsync(CancellationToken.None);
            if (messages.IsSuccessfulStatusCode)
            {
                // Rows are cleared only after a successful answer. A null Items list yields an
                // empty grid, and rows are sorted by RegisterDate with the newest on top.
                informationGrid.Rows.Clear();
                foreach (var item in (messages.Result.Items ?? Array.Empty<WebService.Rest.Dto.InformationResponseItem>()).OrderByDescending(x => x.RegisterDate))
                {
                    informationGrid.Rows.Add(item.RegisterDate.ToString("yyyy/MM/dd HH:mm"), item.Subject, item.Text);
                }
                supportPanel.SetSecret(messages.Result.SupportSecret);
            }

            var account = await _authenticationRepository.LoadAccountAsync(Bender.Id, CancellationToken.None);
            if (account.IsSuccessfulStatusCode)
            {
                // A null ServiceAgreementDoneDateTime means not yet agreed, so the panel shows.
                // The support panel hides only when Support reads false; any other value,
                // including a null Oem, keeps it visible.
                agreementPanel.Visible = account.Result.ServiceAgreementDoneDateTime == null;
                supportPanel.Visible = account.Result.Oem?.Support != false;
            }
        }

        /// <summary>
        /// This is an async void handler that nothing awaits, so every exception is caught here.
        /// The finally hides the processing indicator on every path, including the early returns in
        /// AgreeAsync after VisibleToProcessing.
        /// </summary>
        private async void AgreeButton_Click(object sender, EventArgs e)
        {
            try
            {
                await AgreeAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 規約同意。After the server stores the agreement the screen is loaded again, so the panel
        /// hides only once the account says so.
        /// </summary>
        protected async Task AgreeAsync()
        {
            // Cancelling leaves without calling the server or showing the processing indicator.
            if (!ShowOkCancelDialog("サービス利用規約に同意しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            var result = await _informationRepository.SaveServiceAgreeAsync(CancellationToken.None);
            // A failed status returns here without a message from this method.
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // When the server answers but does not store the agreement, its UserMessage is shown
            // and the panel is left as it is.
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }

            LogGuidance("サービス利用規約に同意しました。");
            await DisplayReFleshAsync();
        }

        /// <summary>Asks the main window for the screen held in the button's Tag.</summary>
        private void ScreenButton_Click(object sender, EventArgs e)
        {
            // The cast expects the ScreenMode that InitializeComponent puts in each screen
            // button's Tag.
            EventDelegate.OnScreenChangeEvent((ScreenMode)((Control)sender).Tag);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four rows: a fixed title, the grid taking the remaining height, then auto-sized
        /// rows for the agreement panel and the button strip. The loop builds one button per
        /// screen, with its ScreenMode in Tag and its name made from the mode. The support panel is
        /// added after these buttons in the same flow panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.titleLabel = new Label();
            this.informationGrid = new DataGridView();
            this.RegisterDateColumn = new DataGridViewTextBoxColumn();
            this.SubjectColumn = new DataGridViewTextBoxColumn();
            this.TextColumn = new DataGridViewTextBoxColumn();
            this.agreementPanel = new Panel();
            this.agreementLabel = new Label();
            this.AgreeButton = new ucCommandButton();
            this.screenButtonPanel = new FlowLayoutPanel();
            this.supportPanel = new SupportPanelControl();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationGrid)).BeginInit();
            this.agreementPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.informationGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.agreementPanel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.screenButtonPanel, 0, 3);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Green;
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Margin = new Padding(0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Text = "お知らせ";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // informationGrid
            // 
            this.informationGrid.AllowUserToAddRows = false;
            this.informationGrid.AllowUserToDeleteRows = false;
            this.informationGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.informationGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.informationGrid.Columns.AddRange(new DataGridViewColumn[] { this.RegisterDateColumn, this.SubjectColumn, this.TextColumn });
            this.informationGrid.Dock = DockStyle.Fill;
            this.informationGrid.Name = "informationGrid";
            this.informationGrid.ReadOnly = true;
            this.informationGrid.RowHeadersVisible = false;
            this.informationGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.informationGrid.TabIndex = 1;
            // 
            // RegisterDateColumn
            // 
            this.RegisterDateColumn.HeaderText = "登録日時";
            this.RegisterDateColumn.Name = "RegisterDateColumn";
            this.RegisterDateColumn.Width = 140;
            // 
            // SubjectColumn
            // 
            this.SubjectColumn.HeaderText = "件名";
            this.SubjectColumn.Name = "SubjectColumn";
            this.SubjectColumn.Width = 260;
            // 
            // TextColumn
            // 
            this.TextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.TextColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.TextColumn.HeaderText = "内容";
            this.TextColumn.Name = "TextColumn";
            // 
            // agreementPanel
            // 
            this.agreementPanel.Controls.Add(this.AgreeButton);
            this.agreementPanel.Controls.Add(this.agreementLabel);
            this.agreementPanel.Dock = DockStyle.Fill;
            this.agreementPanel.Name = "agreementPanel";
            this.agreementPanel.Size = new System.Drawing.Size(1346, 56);
            this.agreementPanel.TabIndex = 2;
            // 
            // agreementLabel
            // 
            this.agreementLabel.AutoSize = true;
            this.agreementLabel.Font = new System.Drawing.Font("メイリオ", 11F);
            this.agreementLabel.Location = new System.Drawing.Point(10, 16);
            this.agreementLabel.Name = "agreementLabel";
            this.agreementLabel.Text = "サービス利用規約への同意が済んでいません。内容をご確認のうえ、同意してください。";
            // 
            // AgreeButton
            // 
            this.AgreeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AgreeButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.AgreeButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.AgreeButton.CustomIcon = ucCommandButton.IconType.None;
            this.AgreeButton.FlatAppearance.BorderSize = 0;
            this.AgreeButton.FlatStyle = FlatStyle.Flat;
            this.AgreeButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.AgreeButton.ForeColor = System.Drawing.Color.White;
            this.AgreeButton.Location = new System.Drawing.Point(1186, 7);
            this.AgreeButton.Name = "AgreeButton";
            this.AgreeButton.Size = new System.Drawing.Size(150, 42);
            this.AgreeButton.TabIndex = 3;
            this.AgreeButton.Text = "規約に同意する";
            this.AgreeButton.UseVisualStyleBackColor = true;
            this.AgreeButton.Click += new EventHandler(this.AgreeButton_Click);
            // 
            // screenButtonPanel
            // 
            this.screenButtonPanel.AutoSize = true;
            this.screenButtonPanel.Dock = DockStyle.Fill;
            this.screenButtonPanel.Name = "screenButtonPanel";
            foreach (var (mode, text) in new[] { (ScreenMode.Settings, "設定"), (ScreenMode.ScreenShot, "画面印刷"), (ScreenMode.Diagnostics, "診断") })
            {
                var button = new ucCommandButton
                {
                    BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue,
                    CustomIcon = ucCommandButton.IconType.None,
                    FlatStyle = FlatStyle.Flat,
                    Font = new System.Drawing.Font("メイリオ", 10F),
                    ForeColor = System.Drawing.Color.White,
                    Name = mode + "Button",
                    Size = new System.Drawing.Size(150, 42),
                    Tag = mode,
                    Text = text,
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += new EventHandler(this.ScreenButton_Click);
                this.screenButtonPanel.Controls.Add(button);
            }
            this.supportPanel.Name = "supportPanel";
            this.screenButtonPanel.Controls.Add(this.supportPanel);
            // 
            // MenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "MenuControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.MenuControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationGrid)).EndInit();
            this.agreementPanel.ResumeLayout(false);
            this.agreementPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
