using System.Windows.Forms;
using System.Drawing;
using Common;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityParameterSettingsControl : Common.BaseUserControl, IManagementControl
    {

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileFacilityParameterSettingsControl));
            this.dosingCheck1TabPanel = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.generalTabPanel = new System.Windows.Forms.Panel();
            this.generalLocalDbGroupBox = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.generalLocalDbAllClearIntervalDay30RadioButton = new System.Windows.Forms.RadioButton();
            this.generalLocalDbAllClearIntervalDay7RadioButton = new System.Windows.Forms.RadioButton();
            this.generalLocalDbAllClearIntervalDay3RadioButton = new System.Windows.Forms.RadioButton();
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.generalMasterSyncIntervalHourValueLabel = new System.Windows.Forms.Label();
            this.generalMasterSyncIntervalHourTrackBar = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.generalStaffAllocationGroupBox = new System.Windows.Forms.GroupBox();
            this.generalStaffReallocationKindGroupBox = new System.Windows.Forms.Panel();
            this.generalStaffReallocationKindIsReallocationRadioButton = new System.Windows.Forms.RadioButton();
            this.generalStaffReallocationKindIsDeallocationRadioButton = new System.Windows.Forms.RadioButton();
            this.generalStaffAllocationResetMinuteValueLabel = new System.Windows.Forms.Label();
            this.generalStaffAllocationResetMinuteTrackBar = new System.Windows.Forms.TrackBar();
            this.generalStaffReallocationKindLabel = new System.Windows.Forms.Label();
            this.generalStaffAllocationResetMinuteLabel = new System.Windows.Forms.Label();
            this.generalQrGroupBox = new System.Windows.Forms.GroupBox();
            this.generalQrScanAreaRangeValueLabel = new System.Windows.Forms.Label();
            this.generalQrScanAreaRangeTrackBar = new System.Windows.Forms.TrackBar();
            this.generalQrFrontCameraAllScreenGroup = new System.Windows.Forms.Panel();
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.generalQrFrontCameraAllScreenLabel = new System.Windows.Forms.Label();
            this.generalQrScanAreaRangeLabel = new System.Windows.Forms.Label();
            this.generalNetworkGroupBox = new System.Windows.Forms.GroupBox();
            this.generalNetworkCheckNetworkGroup = new System.Windows.Forms.Panel();
            this.generalNetworkCheckNetworkIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.generalNetworkCheckNetworkIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.generalNetworkReadTimeoutValueLabel = new System.Windows.Forms.Label();
            this.generalNetworkConnectTimeoutValueLabel = new System.Windows.Forms.Label();
            this.generalNetworkReadTimeoutTrackBar = new System.Windows.Forms.TrackBar();
            this.generalNetworkConnectTimeoutTrackBar = new System.Windows.Forms.TrackBar();
            this.generalNetworkReadTimeoutLabel = new System.Windows.Forms.Label();
            this.generalNetworkConnectTimeoutLabel = new System.Windows.Forms.Label();
            this.generalNetworkCheckNetworkLabel = new System.Windows.Forms.Label();
            this.generalDialogGroupBox = new System.Windows.Forms.GroupBox();
            this.generalDialogTextSizeLabel = new System.Windows.Forms.Label();
            this.generalDialogTextSizeGroup = new System.Windows.Forms.Panel();
            this.generalDialogTextSizeIsLargeRadioButton = new System.Windows.Forms.RadioButton();
            this.generalDialogTextSizeIsMediumRadioButton = new System.Windows.Forms.RadioButton();
            this.generalDialogTextSizeIsSmallRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheck1TabPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dosingCheckCameraUiGroup = new System.Windows.Forms.GroupBox();
            this.dosingCheckCameraResetIntervalValueLabel = new System.Windows.Forms.Label();
            this.dosingCheckCameraResetIntervalLabel = new System.Windows.Forms.Label();
            this.dosingCheckCameraResetIntervalTrackBar = new System.Windows.Forms.TrackBar();
            this.dosingCheckConfirmGroup = new System.Windows.Forms.GroupBox();
            this.dosingCheckConfirmCompletedLabel = new System.Windows.Forms.Label();
            this.dosingCheckConfirmCompletedGroup = new System.Windows.Forms.Panel();
            this.dosingCheckConfirmCompletedIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmCompletedIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmPendingLabel = new System.Windows.Forms.Label();
            this.dosingCheckConfirmPendingGroup = new System.Windows.Forms.Panel();
            this.dosingCheckConfirmPendingIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmPendingIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmStopLabel = new System.Windows.Forms.Label();
            this.dosingCheckConfirmStopGroup = new System.Windows.Forms.Panel();
            this.dosingCheckConfirmStopIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmStopIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmContinueLabel = new System.Windows.Forms.Label();
            this.dosingCheckConfirmContinueGroup = new System.Windows.Forms.Panel();
            this.dosingCheckConfirmContinueIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckConfirmContinueIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckGeneralGroup = new System.Windows.Forms.GroupBox();
            this.dosingCheckGeneralLayoutGroup = new System.Windows.Forms.Panel();
            this.dosingCheckGeneralLayoutIsOneUiRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckGeneralLayoutIsStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckGeneralLayoutLabel = new System.Windows.Forms.Label();
            this.dosingCheckGeneralPendingGroup = new System.Windows.Forms.Panel();
            this.dosingCheckGeneralPendingIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckGeneralPendingIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckGeneralPendingLabel = new System.Windows.Forms.Label();
            this.dosingCheckNetworkGroup = new System.Windows.Forms.GroupBox();
            this.dosingCheckNetworkReadTimeoutValueLabel = new System.Windows.Forms.Label();
            this.dosingCheckNetworkConnectTimeoutValueLabel = new System.Windows.Forms.Label();
            this.dosingCheckNetworkReadTimeoutTrackBar = new System.Windows.Forms.TrackBar();
            this.dosingCheckNetworkConnectTimeoutTrackBar = new System.Windows.Forms.TrackBar();
            this.dosingCheckNetworkReadTimeoutLabel = new System.Windows.Forms.Label();
            this.dosingCheckNetworkConnectTimeoutLabel = new System.Windows.Forms.Label();
            this.dosingCheck2TabPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dosingCheckSoundGroup = new System.Windows.Forms.GroupBox();
            this.dosingCheckQrScanCategorySpeechLabel = new System.Windows.Forms.Label();
            this.dosingCheckQrScanCategorySpeechGroup = new System.Windows.Forms.Panel();
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckCameraScanVibrationLabel = new System.Windows.Forms.Label();
            this.dosingCheckCameraScanVibrationGroup = new System.Windows.Forms.Panel();
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundLabel = new System.Windows.Forms.Label();
            this.dosingCheckSoundPanel = new System.Windows.Forms.Panel();
            this.dosingCheckSoundIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundNgLabel = new System.Windows.Forms.Label();
            this.dosingCheckSoundNgGroup = new System.Windows.Forms.Panel();
            this.dosingCheckSoundNgIs5RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundNgIs4RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundNgIs3RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundNgIs2RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundNgIs1RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckErrorVibrationLabel = new System.Windows.Forms.Label();
            this.dosingCheckErrorVibrationGroup = new System.Windows.Forms.Panel();
            this.dosingCheckErrorVibrationIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckErrorVibrationIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSpeechLabel = new System.Windows.Forms.Label();
            this.dosingCheckSpeechGroup = new System.Windows.Forms.Panel();
            this.dosingCheckSpeechIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSpeechIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundOkLabel = new System.Windows.Forms.Label();
            this.dosingCheckSoundOkGroup = new System.Windows.Forms.Panel();
            this.dosingCheckSoundOkIs5RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundOkIs4RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundOkIs3RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundOkIs2RadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckSoundOkIs1RadioButton = new System.Windows.Forms.RadioButton();
            this.planResultTabPage = new System.Windows.Forms.TabPage();
            this.planResultTabPanel = new System.Windows.Forms.Panel();
            this.planGroup = new System.Windows.Forms.GroupBox();
            this.planGroupReFleshIntervalValueLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.planGroupReFleshIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planGroupReFleshIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planGroupReasonUnregisteredFilterGroup = new System.Windows.Forms.Panel();
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planGroupReFleshIntervalTrackBar = new System.Windows.Forms.TrackBar();
            this.planGroupReasonUnregisteredFilterLabel = new System.Windows.Forms.Label();
            this.planGroupReFleshIntervalLabel = new System.Windows.Forms.Label();
            this.planResultCommonGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.planResultCommonReasonRequiredStaffQrLabel = new System.Windows.Forms.Label();
            this.planResultCommonReasonRequiredStaffQrGroup = new System.Windows.Forms.Panel();
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planResultCommonHoldGroupLabel = new System.Windows.Forms.Label();
            this.planResultCommonHoldGroup = new System.Windows.Forms.Panel();
            this.planResultCommonHoldGroupIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.planResultCommonHoldGroupIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.registerPhotoTabPage = new System.Windows.Forms.TabPage();
            this.registerPhotoTabPanel = new System.Windows.Forms.Panel();
            this.registerPhotoStaffQrGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.registerPhotoRequiredStaffQrLabel = new System.Windows.Forms.Label();
            this.registerPhotoRequiredStaffQrGroup = new System.Windows.Forms.Panel();
            this.registerPhotoRequiredStaffQrDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.registerPhotoRequiredStaffQrEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.SaveButton = new Common.ucCommandButton();
            this.ReFleshButton = new Common.ucCommandButton();
            this.facilityNameLabel = new System.Windows.Forms.Label();
            this.updateJstLabel = new System.Windows.Forms.Label();
            this.dosingCheckScreenTrasitiontGroup = new System.Windows.Forms.Panel();
            this.dosingCheckScreenTrasitionIsRestrictRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckScreenTrasitionIsAllRadioButton = new System.Windows.Forms.RadioButton();
            this.dosingCheckScreenTrasitionLabel = new System.Windows.Forms.Label();
            this.dosingCheck1TabPanel.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.generalTabPanel.SuspendLayout();
            this.generalLocalDbGroupBox.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalMasterSyncIntervalHourTrackBar)).BeginInit();
            this.generalStaffAllocationGroupBox.SuspendLayout();
            this.generalStaffReallocationKindGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalStaffAllocationResetMinuteTrackBar)).BeginInit();
            this.generalQrGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalQrScanAreaRangeTrackBar)).BeginInit();
            this.generalQrFrontCameraAllScreenGroup.SuspendLayout();
            this.generalNetworkGroupBox.SuspendLayout();
            this.generalNetworkCheckNetworkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalNetworkReadTimeoutTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalNetworkConnectTimeoutTrackBar)).BeginInit();
            this.generalDialogGroupBox.SuspendLayout();
            this.generalDialogTextSizeGroup.SuspendLayout();
            this.dosingCheck1TabPage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.dosingCheckCameraUiGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckCameraResetIntervalTrackBar)).BeginInit();
            this.dosingCheckConfirmGroup.SuspendLayout();
            this.dosingCheckConfirmCompletedGroup.SuspendLayout();
            this.dosingCheckConfirmPendingGroup.SuspendLayout();
            this.dosingCheckConfirmStopGroup.SuspendLayout();
            this.dosingCheckConfirmContinueGroup.SuspendLayout();
            this.dosingCheckGeneralGroup.SuspendLayout();
            this.dosingCheckGeneralLayoutGroup.SuspendLayout();
            this.dosingCheckGeneralPendingGroup.SuspendLayout();
            this.dosingCheckNetworkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckNetworkReadTimeoutTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckNetworkConnectTimeoutTrackBar)).BeginInit();
            this.dosingCheck2TabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.dosingCheckSoundGroup.SuspendLayout();
            this.dosingCheckQrScanCategorySpeechGroup.SuspendLayout();
            this.dosingCheckCameraScanVibrationGroup.SuspendLayout();
            this.dosingCheckSoundPanel.SuspendLayout();
            this.dosingCheckSoundNgGroup.SuspendLayout();
            this.dosingCheckErrorVibrationGroup.SuspendLayout();
            this.dosingCheckSpeechGroup.SuspendLayout();
            this.dosingCheckSoundOkGroup.SuspendLayout();
            this.planResultTabPage.SuspendLayout();
            this.planResultTabPanel.SuspendLayout();
            this.planGroup.SuspendLayout();
            this.panel3.SuspendLayout();
            this.planGroupReasonUnregisteredFilterGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.planGroupReFleshIntervalTrackBar)).BeginInit();
            this.planResultCommonGroup.SuspendLayout();
            this.planResultCommonReasonRequiredStaffQrGroup.SuspendLayout();
            this.planResultCommonHoldGroup.SuspendLayout();
            this.registerPhotoTabPage.SuspendLayout();
            this.registerPhotoTabPanel.SuspendLayout();
            this.registerPhotoStaffQrGroup.SuspendLayout();
            this.registerPhotoRequiredStaffQrGroup.SuspendLayout();
            this.dosingCheckScreenTrasitiontGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dosingCheck1TabPanel
            // 
            this.dosingCheck1TabPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheck1TabPanel.Controls.Add(this.generalTabPage);
            this.dosingCheck1TabPanel.Controls.Add(this.dosingCheck1TabPage);
            this.dosingCheck1TabPanel.Controls.Add(this.dosingCheck2TabPage);
            this.dosingCheck1TabPanel.Controls.Add(this.planResultTabPage);
            this.dosingCheck1TabPanel.Controls.Add(this.registerPhotoTabPage);
            this.dosingCheck1TabPanel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheck1TabPanel.Location = new System.Drawing.Point(3, 39);
            this.dosingCheck1TabPanel.Name = "dosingCheck1TabPanel";
            this.dosingCheck1TabPanel.SelectedIndex = 0;
            this.dosingCheck1TabPanel.Size = new System.Drawing.Size(945, 767);
            this.dosingCheck1TabPanel.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.generalTabPanel);
            this.generalTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.generalTabPage.Location = new System.Drawing.Point(4, 34);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(937, 729);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = " 全般 ";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // generalTabPanel
            // 
            this.generalTabPanel.AutoScroll = true;
            this.generalTabPanel.BackColor = System.Drawing.Color.Transparent;
            this.generalTabPanel.Controls.Add(this.generalLocalDbGroupBox);
            this.generalTabPanel.Controls.Add(this.generalStaffAllocationGroupBox);
            this.generalTabPanel.Controls.Add(this.generalQrGroupBox);
            this.generalTabPanel.Controls.Add(this.generalNetworkGroupBox);
            this.generalTabPanel.Controls.Add(this.generalDialogGroupBox);
            this.generalTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalTabPanel.Location = new System.Drawing.Point(3, 3);
            this.generalTabPanel.Name = "generalTabPanel";
            this.generalTabPanel.Size = new System.Drawing.Size(931, 723);
            this.generalTabPanel.TabIndex = 0;
            // 
            // generalLocalDbGroupBox
            // 
            this.generalLocalDbGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalLocalDbGroupBox.Controls.Add(this.panel4);
            this.generalLocalDbGroupBox.Controls.Add(this.label5);
            this.generalLocalDbGroupBox.Controls.Add(this.generalMasterSyncIntervalHourValueLabel);
            this.generalLocalDbGroupBox.Controls.Add(this.generalMasterSyncIntervalHourTrackBar);
            this.generalLocalDbGroupBox.Controls.Add(this.label3);
            this.generalLocalDbGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalLocalDbGroupBox.Location = new System.Drawing.Point(20, 561);
            this.generalLocalDbGroupBox.Name = "generalLocalDbGroupBox";
            this.generalLocalDbGroupBox.Size = new System.Drawing.Size(887, 139);
            this.generalLocalDbGroupBox.TabIndex = 8;
            this.generalLocalDbGroupBox.TabStop = false;
            this.generalLocalDbGroupBox.Text = "ローカルDB設定";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.generalLocalDbAllClearIntervalDay30RadioButton);
            this.panel4.Controls.Add(this.generalLocalDbAllClearIntervalDay7RadioButton);
            this.panel4.Controls.Add(this.generalLocalDbAllClearIntervalDay3RadioButton);
            this.panel4.Controls.Add(this.generalLocalDbAllClearIntervalDayDisabledRadioButton);
            this.panel4.Location = new System.Drawing.Point(302, 73);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(419, 43);
            this.panel4.TabIndex = 8;
            // 
            // generalLocalDbAllClearIntervalDay30RadioButton
            // 
            this.generalLocalDbAllClearIntervalDay30RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalLocalDbAllClearIntervalDay30RadioButton.BackColor = System.Drawing.Color.White;
            this.generalLocalDbAllClearIntervalDay30RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalLocalDbAllClearIntervalDay30RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalLocalDbAllClearIntervalDay30RadioButton.Location = new System.Drawing.Point(285, 3);
            this.generalLocalDbAllClearIntervalDay30RadioButton.Name = "generalLocalDbAllClearIntervalDay30RadioButton";
            this.generalLocalDbAllClearIntervalDay30RadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalLocalDbAllClearIntervalDay30RadioButton.TabIndex = 3;
            this.generalLocalDbAllClearIntervalDay30RadioButton.Text = "30日";
            this.generalLocalDbAllClearIntervalDay30RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalLocalDbAllClearIntervalDay30RadioButton.UseVisualStyleBackColor = false;
            // 
            // generalLocalDbAllClearIntervalDay7RadioButton
            // 
            this.generalLocalDbAllClearIntervalDay7RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalLocalDbAllClearIntervalDay7RadioButton.BackColor = System.Drawing.Color.White;
            this.generalLocalDbAllClearIntervalDay7RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalLocalDbAllClearIntervalDay7RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalLocalDbAllClearIntervalDay7RadioButton.Location = new System.Drawing.Point(191, 3);
            this.generalLocalDbAllClearIntervalDay7RadioButton.Name = "generalLocalDbAllClearIntervalDay7RadioButton";
            this.generalLocalDbAllClearIntervalDay7RadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalLocalDbAllClearIntervalDay7RadioButton.TabIndex = 2;
            this.generalLocalDbAllClearIntervalDay7RadioButton.Text = "7日";
            this.generalLocalDbAllClearIntervalDay7RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalLocalDbAllClearIntervalDay7RadioButton.UseVisualStyleBackColor = false;
            // 
            // generalLocalDbAllClearIntervalDay3RadioButton
            // 
            this.generalLocalDbAllClearIntervalDay3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalLocalDbAllClearIntervalDay3RadioButton.BackColor = System.Drawing.Color.White;
            this.generalLocalDbAllClearIntervalDay3RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalLocalDbAllClearIntervalDay3RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalLocalDbAllClearIntervalDay3RadioButton.Location = new System.Drawing.Point(97, 3);
            this.generalLocalDbAllClearIntervalDay3RadioButton.Name = "generalLocalDbAllClearIntervalDay3RadioButton";
            this.generalLocalDbAllClearIntervalDay3RadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalLocalDbAllClearIntervalDay3RadioButton.TabIndex = 1;
            this.generalLocalDbAllClearIntervalDay3RadioButton.Text = "3日";
            this.generalLocalDbAllClearIntervalDay3RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalLocalDbAllClearIntervalDay3RadioButton.UseVisualStyleBackColor = false;
            // 
            // generalLocalDbAllClearIntervalDayDisabledRadioButton
            // 
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.Name = "generalLocalDbAllClearIntervalDayDisabledRadioButton";
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.TabIndex = 0;
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.Text = "無期限";
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalLocalDbAllClearIntervalDayDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(27, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "データ消去経過日数";
            // 
            // generalMasterSyncIntervalHourValueLabel
            // 
            this.generalMasterSyncIntervalHourValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalMasterSyncIntervalHourValueLabel.Location = new System.Drawing.Point(719, 23);
            this.generalMasterSyncIntervalHourValueLabel.Name = "generalMasterSyncIntervalHourValueLabel";
            this.generalMasterSyncIntervalHourValueLabel.Size = new System.Drawing.Size(162, 49);
            this.generalMasterSyncIntervalHourValueLabel.TabIndex = 6;
            this.generalMasterSyncIntervalHourValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalMasterSyncIntervalHourTrackBar
            // 
            this.generalMasterSyncIntervalHourTrackBar.AutoSize = false;
            this.generalMasterSyncIntervalHourTrackBar.Location = new System.Drawing.Point(299, 28);
            this.generalMasterSyncIntervalHourTrackBar.Name = "generalMasterSyncIntervalHourTrackBar";
            this.generalMasterSyncIntervalHourTrackBar.Size = new System.Drawing.Size(422, 30);
            this.generalMasterSyncIntervalHourTrackBar.TabIndex = 5;
            this.generalMasterSyncIntervalHourTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.generalMasterSyncIntervalHourTrackBar.ValueChanged += new System.EventHandler(this.GeneralMasterSyncIntervalHourTrackBar_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(27, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "マスタ更新間隔";
            // 
            // generalStaffAllocationGroupBox
            // 
            this.generalStaffAllocationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalStaffAllocationGroupBox.Controls.Add(this.generalStaffReallocationKindGroupBox);
            this.generalStaffAllocationGroupBox.Controls.Add(this.generalStaffAllocationResetMinuteValueLabel);
            this.generalStaffAllocationGroupBox.Controls.Add(this.generalStaffAllocationResetMinuteTrackBar);
            this.generalStaffAllocationGroupBox.Controls.Add(this.generalStaffReallocationKindLabel);
            this.generalStaffAllocationGroupBox.Controls.Add(this.generalStaffAllocationResetMinuteLabel);
            this.generalStaffAllocationGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalStaffAllocationGroupBox.Location = new System.Drawing.Point(20, 423);
            this.generalStaffAllocationGroupBox.Name = "generalStaffAllocationGroupBox";
            this.generalStaffAllocationGroupBox.Size = new System.Drawing.Size(887, 131);
            this.generalStaffAllocationGroupBox.TabIndex = 7;
            this.generalStaffAllocationGroupBox.TabStop = false;
            this.generalStaffAllocationGroupBox.Text = "職員割付設定";
            // 
            // generalStaffReallocationKindGroupBox
            // 
            this.generalStaffReallocationKindGroupBox.Controls.Add(this.generalStaffReallocationKindIsReallocationRadioButton);
            this.generalStaffReallocationKindGroupBox.Controls.Add(this.generalStaffReallocationKindIsDeallocationRadioButton);
            this.generalStaffReallocationKindGroupBox.Location = new System.Drawing.Point(302, 29);
            this.generalStaffReallocationKindGroupBox.Name = "generalStaffReallocationKindGroupBox";
            this.generalStaffReallocationKindGroupBox.Size = new System.Drawing.Size(419, 43);
            this.generalStaffReallocationKindGroupBox.TabIndex = 11;
            // 
            // generalStaffReallocationKindIsReallocationRadioButton
            // 
            this.generalStaffReallocationKindIsReallocationRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalStaffReallocationKindIsReallocationRadioButton.BackColor = System.Drawing.Color.White;
            this.generalStaffReallocationKindIsReallocationRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalStaffReallocationKindIsReallocationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalStaffReallocationKindIsReallocationRadioButton.Location = new System.Drawing.Point(97, 3);
            this.generalStaffReallocationKindIsReallocationRadioButton.Name = "generalStaffReallocationKindIsReallocationRadioButton";
            this.generalStaffReallocationKindIsReallocationRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalStaffReallocationKindIsReallocationRadioButton.TabIndex = 1;
            this.generalStaffReallocationKindIsReallocationRadioButton.Text = "継続確認";
            this.generalStaffReallocationKindIsReallocationRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalStaffReallocationKindIsReallocationRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalStaffReallocationKindIsDeallocationRadioButton
            // 
            this.generalStaffReallocationKindIsDeallocationRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalStaffReallocationKindIsDeallocationRadioButton.BackColor = System.Drawing.Color.White;
            this.generalStaffReallocationKindIsDeallocationRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalStaffReallocationKindIsDeallocationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalStaffReallocationKindIsDeallocationRadioButton.Location = new System.Drawing.Point(3, 3);
            this.generalStaffReallocationKindIsDeallocationRadioButton.Name = "generalStaffReallocationKindIsDeallocationRadioButton";
            this.generalStaffReallocationKindIsDeallocationRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalStaffReallocationKindIsDeallocationRadioButton.TabIndex = 0;
            this.generalStaffReallocationKindIsDeallocationRadioButton.Text = "強制解除";
            this.generalStaffReallocationKindIsDeallocationRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalStaffReallocationKindIsDeallocationRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalStaffAllocationResetMinuteValueLabel
            // 
            this.generalStaffAllocationResetMinuteValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalStaffAllocationResetMinuteValueLabel.Location = new System.Drawing.Point(719, 23);
            this.generalStaffAllocationResetMinuteValueLabel.Name = "generalStaffAllocationResetMinuteValueLabel";
            this.generalStaffAllocationResetMinuteValueLabel.Size = new System.Drawing.Size(162, 49);
            this.generalStaffAllocationResetMinuteValueLabel.TabIndex = 6;
            this.generalStaffAllocationResetMinuteValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalStaffAllocationResetMinuteTrackBar
            // 
            this.generalStaffAllocationResetMinuteTrackBar.AutoSize = false;
            this.generalStaffAllocationResetMinuteTrackBar.LargeChange = 10;
            this.generalStaffAllocationResetMinuteTrackBar.Location = new System.Drawing.Point(299, 85);
            this.generalStaffAllocationResetMinuteTrackBar.Name = "generalStaffAllocationResetMinuteTrackBar";
            this.generalStaffAllocationResetMinuteTrackBar.Size = new System.Drawing.Size(422, 30);
            this.generalStaffAllocationResetMinuteTrackBar.SmallChange = 10;
            this.generalStaffAllocationResetMinuteTrackBar.TabIndex = 5;
            this.generalStaffAllocationResetMinuteTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.generalStaffAllocationResetMinuteTrackBar.ValueChanged += new System.EventHandler(this.GeneralStaffAllocationResetMinuteTrackBar_ValueChanged);
            // 
            // generalStaffReallocationKindLabel
            // 
            this.generalStaffReallocationKindLabel.AutoSize = true;
            this.generalStaffReallocationKindLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalStaffReallocationKindLabel.Location = new System.Drawing.Point(27, 42);
            this.generalStaffReallocationKindLabel.Name = "generalStaffReallocationKindLabel";
            this.generalStaffReallocationKindLabel.Size = new System.Drawing.Size(88, 16);
            this.generalStaffReallocationKindLabel.TabIndex = 10;
            this.generalStaffReallocationKindLabel.Text = "職員再割付";
            // 
            // generalStaffAllocationResetMinuteLabel
            // 
            this.generalStaffAllocationResetMinuteLabel.AutoSize = true;
            this.generalStaffAllocationResetMinuteLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalStaffAllocationResetMinuteLabel.Location = new System.Drawing.Point(27, 92);
            this.generalStaffAllocationResetMinuteLabel.Name = "generalStaffAllocationResetMinuteLabel";
            this.generalStaffAllocationResetMinuteLabel.Size = new System.Drawing.Size(104, 16);
            this.generalStaffAllocationResetMinuteLabel.TabIndex = 2;
            this.generalStaffAllocationResetMinuteLabel.Text = "割付保持時間";
            // 
            // generalQrGroupBox
            // 
            this.generalQrGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalQrGroupBox.Controls.Add(this.generalQrScanAreaRangeValueLabel);
            this.generalQrGroupBox.Controls.Add(this.generalQrScanAreaRangeTrackBar);
            this.generalQrGroupBox.Controls.Add(this.generalQrFrontCameraAllScreenGroup);
            this.generalQrGroupBox.Controls.Add(this.generalQrFrontCameraAllScreenLabel);
            this.generalQrGroupBox.Controls.Add(this.generalQrScanAreaRangeLabel);
            this.generalQrGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalQrGroupBox.Location = new System.Drawing.Point(20, 100);
            this.generalQrGroupBox.Name = "generalQrGroupBox";
            this.generalQrGroupBox.Size = new System.Drawing.Size(887, 135);
            this.generalQrGroupBox.TabIndex = 5;
            this.generalQrGroupBox.TabStop = false;
            this.generalQrGroupBox.Text = "QRコード読取設定";
            // 
            // generalQrScanAreaRangeValueLabel
            // 
            this.generalQrScanAreaRangeValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalQrScanAreaRangeValueLabel.Location = new System.Drawing.Point(719, 23);
            this.generalQrScanAreaRangeValueLabel.Name = "generalQrScanAreaRangeValueLabel";
            this.generalQrScanAreaRangeValueLabel.Size = new System.Drawing.Size(68, 49);
            this.generalQrScanAreaRangeValueLabel.TabIndex = 6;
            this.generalQrScanAreaRangeValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalQrScanAreaRangeTrackBar
            // 
            this.generalQrScanAreaRangeTrackBar.AutoSize = false;
            this.generalQrScanAreaRangeTrackBar.Location = new System.Drawing.Point(299, 32);
            this.generalQrScanAreaRangeTrackBar.Name = "generalQrScanAreaRangeTrackBar";
            this.generalQrScanAreaRangeTrackBar.Size = new System.Drawing.Size(422, 30);
            this.generalQrScanAreaRangeTrackBar.TabIndex = 5;
            this.generalQrScanAreaRangeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.generalQrScanAreaRangeTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // generalQrFrontCameraAllScreenGroup
            // 
            this.generalQrFrontCameraAllScreenGroup.Controls.Add(this.generalQrFrontCameraAllScreenIsDisabledRadioButton);
            this.generalQrFrontCameraAllScreenGroup.Controls.Add(this.generalQrFrontCameraAllScreenIsEnabledRadioButton);
            this.generalQrFrontCameraAllScreenGroup.Location = new System.Drawing.Point(299, 75);
            this.generalQrFrontCameraAllScreenGroup.Name = "generalQrFrontCameraAllScreenGroup";
            this.generalQrFrontCameraAllScreenGroup.Size = new System.Drawing.Size(419, 43);
            this.generalQrFrontCameraAllScreenGroup.TabIndex = 4;
            // 
            // generalQrFrontCameraAllScreenIsDisabledRadioButton
            // 
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.Name = "generalQrFrontCameraAllScreenIsDisabledRadioButton";
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.TabIndex = 1;
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.Text = "×無効";
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalQrFrontCameraAllScreenIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalQrFrontCameraAllScreenIsEnabledRadioButton
            // 
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.Name = "generalQrFrontCameraAllScreenIsEnabledRadioButton";
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.TabIndex = 0;
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.Text = "〇有効";
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalQrFrontCameraAllScreenIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalQrFrontCameraAllScreenLabel
            // 
            this.generalQrFrontCameraAllScreenLabel.AutoSize = true;
            this.generalQrFrontCameraAllScreenLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalQrFrontCameraAllScreenLabel.Location = new System.Drawing.Point(27, 88);
            this.generalQrFrontCameraAllScreenLabel.Name = "generalQrFrontCameraAllScreenLabel";
            this.generalQrFrontCameraAllScreenLabel.Size = new System.Drawing.Size(216, 16);
            this.generalQrFrontCameraAllScreenLabel.TabIndex = 3;
            this.generalQrFrontCameraAllScreenLabel.Text = "インカメラ時に全体を読取る";
            // 
            // generalQrScanAreaRangeLabel
            // 
            this.generalQrScanAreaRangeLabel.AutoSize = true;
            this.generalQrScanAreaRangeLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalQrScanAreaRangeLabel.Location = new System.Drawing.Point(27, 39);
            this.generalQrScanAreaRangeLabel.Name = "generalQrScanAreaRangeLabel";
            this.generalQrScanAreaRangeLabel.Size = new System.Drawing.Size(136, 16);
            this.generalQrScanAreaRangeLabel.TabIndex = 2;
            this.generalQrScanAreaRangeLabel.Text = "QR読取範囲調整値";
            // 
            // generalNetworkGroupBox
            // 
            this.generalNetworkGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkCheckNetworkGroup);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkReadTimeoutValueLabel);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkConnectTimeoutValueLabel);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkReadTimeoutTrackBar);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkConnectTimeoutTrackBar);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkReadTimeoutLabel);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkConnectTimeoutLabel);
            this.generalNetworkGroupBox.Controls.Add(this.generalNetworkCheckNetworkLabel);
            this.generalNetworkGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkGroupBox.Location = new System.Drawing.Point(20, 240);
            this.generalNetworkGroupBox.Name = "generalNetworkGroupBox";
            this.generalNetworkGroupBox.Size = new System.Drawing.Size(887, 176);
            this.generalNetworkGroupBox.TabIndex = 5;
            this.generalNetworkGroupBox.TabStop = false;
            this.generalNetworkGroupBox.Text = "通信設定";
            // 
            // generalNetworkCheckNetworkGroup
            // 
            this.generalNetworkCheckNetworkGroup.Controls.Add(this.generalNetworkCheckNetworkIsDisabledRadioButton);
            this.generalNetworkCheckNetworkGroup.Controls.Add(this.generalNetworkCheckNetworkIsEnabledRadioButton);
            this.generalNetworkCheckNetworkGroup.Location = new System.Drawing.Point(299, 27);
            this.generalNetworkCheckNetworkGroup.Name = "generalNetworkCheckNetworkGroup";
            this.generalNetworkCheckNetworkGroup.Size = new System.Drawing.Size(419, 43);
            this.generalNetworkCheckNetworkGroup.TabIndex = 5;
            // 
            // generalNetworkCheckNetworkIsDisabledRadioButton
            // 
            this.generalNetworkCheckNetworkIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalNetworkCheckNetworkIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.generalNetworkCheckNetworkIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalNetworkCheckNetworkIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalNetworkCheckNetworkIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.generalNetworkCheckNetworkIsDisabledRadioButton.Name = "generalNetworkCheckNetworkIsDisabledRadioButton";
            this.generalNetworkCheckNetworkIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalNetworkCheckNetworkIsDisabledRadioButton.TabIndex = 1;
            this.generalNetworkCheckNetworkIsDisabledRadioButton.Text = "×無効";
            this.generalNetworkCheckNetworkIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalNetworkCheckNetworkIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalNetworkCheckNetworkIsEnabledRadioButton
            // 
            this.generalNetworkCheckNetworkIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalNetworkCheckNetworkIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.generalNetworkCheckNetworkIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalNetworkCheckNetworkIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalNetworkCheckNetworkIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.generalNetworkCheckNetworkIsEnabledRadioButton.Name = "generalNetworkCheckNetworkIsEnabledRadioButton";
            this.generalNetworkCheckNetworkIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalNetworkCheckNetworkIsEnabledRadioButton.TabIndex = 0;
            this.generalNetworkCheckNetworkIsEnabledRadioButton.Text = "〇有効";
            this.generalNetworkCheckNetworkIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalNetworkCheckNetworkIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalNetworkReadTimeoutValueLabel
            // 
            this.generalNetworkReadTimeoutValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkReadTimeoutValueLabel.Location = new System.Drawing.Point(719, 137);
            this.generalNetworkReadTimeoutValueLabel.Name = "generalNetworkReadTimeoutValueLabel";
            this.generalNetworkReadTimeoutValueLabel.Size = new System.Drawing.Size(68, 49);
            this.generalNetworkReadTimeoutValueLabel.TabIndex = 9;
            this.generalNetworkReadTimeoutValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalNetworkConnectTimeoutValueLabel
            // 
            this.generalNetworkConnectTimeoutValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkConnectTimeoutValueLabel.Location = new System.Drawing.Point(719, 82);
            this.generalNetworkConnectTimeoutValueLabel.Name = "generalNetworkConnectTimeoutValueLabel";
            this.generalNetworkConnectTimeoutValueLabel.Size = new System.Drawing.Size(68, 49);
            this.generalNetworkConnectTimeoutValueLabel.TabIndex = 8;
            this.generalNetworkConnectTimeoutValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalNetworkReadTimeoutTrackBar
            // 
            this.generalNetworkReadTimeoutTrackBar.AutoSize = false;
            this.generalNetworkReadTimeoutTrackBar.Location = new System.Drawing.Point(299, 135);
            this.generalNetworkReadTimeoutTrackBar.Name = "generalNetworkReadTimeoutTrackBar";
            this.generalNetworkReadTimeoutTrackBar.Size = new System.Drawing.Size(422, 30);
            this.generalNetworkReadTimeoutTrackBar.TabIndex = 7;
            this.generalNetworkReadTimeoutTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.generalNetworkReadTimeoutTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // generalNetworkConnectTimeoutTrackBar
            // 
            this.generalNetworkConnectTimeoutTrackBar.AutoSize = false;
            this.generalNetworkConnectTimeoutTrackBar.Location = new System.Drawing.Point(299, 91);
            this.generalNetworkConnectTimeoutTrackBar.Name = "generalNetworkConnectTimeoutTrackBar";
            this.generalNetworkConnectTimeoutTrackBar.Size = new System.Drawing.Size(422, 30);
            this.generalNetworkConnectTimeoutTrackBar.TabIndex = 6;
            this.generalNetworkConnectTimeoutTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.generalNetworkConnectTimeoutTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // generalNetworkReadTimeoutLabel
            // 
            this.generalNetworkReadTimeoutLabel.AutoSize = true;
            this.generalNetworkReadTimeoutLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkReadTimeoutLabel.Location = new System.Drawing.Point(27, 142);
            this.generalNetworkReadTimeoutLabel.Name = "generalNetworkReadTimeoutLabel";
            this.generalNetworkReadTimeoutLabel.Size = new System.Drawing.Size(184, 16);
            this.generalNetworkReadTimeoutLabel.TabIndex = 3;
            this.generalNetworkReadTimeoutLabel.Text = "通信タイムアウト（秒）";
            // 
            // generalNetworkConnectTimeoutLabel
            // 
            this.generalNetworkConnectTimeoutLabel.AutoSize = true;
            this.generalNetworkConnectTimeoutLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkConnectTimeoutLabel.Location = new System.Drawing.Point(27, 98);
            this.generalNetworkConnectTimeoutLabel.Name = "generalNetworkConnectTimeoutLabel";
            this.generalNetworkConnectTimeoutLabel.Size = new System.Drawing.Size(184, 16);
            this.generalNetworkConnectTimeoutLabel.TabIndex = 2;
            this.generalNetworkConnectTimeoutLabel.Text = "接続タイムアウト（秒）";
            // 
            // generalNetworkCheckNetworkLabel
            // 
            this.generalNetworkCheckNetworkLabel.AutoSize = true;
            this.generalNetworkCheckNetworkLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalNetworkCheckNetworkLabel.Location = new System.Drawing.Point(27, 40);
            this.generalNetworkCheckNetworkLabel.Name = "generalNetworkCheckNetworkLabel";
            this.generalNetworkCheckNetworkLabel.Size = new System.Drawing.Size(120, 16);
            this.generalNetworkCheckNetworkLabel.TabIndex = 1;
            this.generalNetworkCheckNetworkLabel.Text = "通信状態を確認";
            // 
            // generalDialogGroupBox
            // 
            this.generalDialogGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalDialogGroupBox.Controls.Add(this.generalDialogTextSizeLabel);
            this.generalDialogGroupBox.Controls.Add(this.generalDialogTextSizeGroup);
            this.generalDialogGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalDialogGroupBox.Location = new System.Drawing.Point(20, 10);
            this.generalDialogGroupBox.Name = "generalDialogGroupBox";
            this.generalDialogGroupBox.Size = new System.Drawing.Size(887, 84);
            this.generalDialogGroupBox.TabIndex = 4;
            this.generalDialogGroupBox.TabStop = false;
            this.generalDialogGroupBox.Text = "ダイアログ設定";
            // 
            // generalDialogTextSizeLabel
            // 
            this.generalDialogTextSizeLabel.AutoSize = true;
            this.generalDialogTextSizeLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalDialogTextSizeLabel.Location = new System.Drawing.Point(27, 37);
            this.generalDialogTextSizeLabel.Name = "generalDialogTextSizeLabel";
            this.generalDialogTextSizeLabel.Size = new System.Drawing.Size(200, 16);
            this.generalDialogTextSizeLabel.TabIndex = 0;
            this.generalDialogTextSizeLabel.Text = "ダイアログテキストサイズ";
            // 
            // generalDialogTextSizeGroup
            // 
            this.generalDialogTextSizeGroup.Controls.Add(this.generalDialogTextSizeIsLargeRadioButton);
            this.generalDialogTextSizeGroup.Controls.Add(this.generalDialogTextSizeIsMediumRadioButton);
            this.generalDialogTextSizeGroup.Controls.Add(this.generalDialogTextSizeIsSmallRadioButton);
            this.generalDialogTextSizeGroup.Location = new System.Drawing.Point(299, 24);
            this.generalDialogTextSizeGroup.Name = "generalDialogTextSizeGroup";
            this.generalDialogTextSizeGroup.Size = new System.Drawing.Size(419, 43);
            this.generalDialogTextSizeGroup.TabIndex = 5;
            // 
            // generalDialogTextSizeIsLargeRadioButton
            // 
            this.generalDialogTextSizeIsLargeRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalDialogTextSizeIsLargeRadioButton.BackColor = System.Drawing.Color.White;
            this.generalDialogTextSizeIsLargeRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalDialogTextSizeIsLargeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalDialogTextSizeIsLargeRadioButton.Location = new System.Drawing.Point(191, 3);
            this.generalDialogTextSizeIsLargeRadioButton.Name = "generalDialogTextSizeIsLargeRadioButton";
            this.generalDialogTextSizeIsLargeRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalDialogTextSizeIsLargeRadioButton.TabIndex = 2;
            this.generalDialogTextSizeIsLargeRadioButton.Text = "特大";
            this.generalDialogTextSizeIsLargeRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalDialogTextSizeIsLargeRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalDialogTextSizeIsMediumRadioButton
            // 
            this.generalDialogTextSizeIsMediumRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalDialogTextSizeIsMediumRadioButton.BackColor = System.Drawing.Color.White;
            this.generalDialogTextSizeIsMediumRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalDialogTextSizeIsMediumRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalDialogTextSizeIsMediumRadioButton.Location = new System.Drawing.Point(97, 3);
            this.generalDialogTextSizeIsMediumRadioButton.Name = "generalDialogTextSizeIsMediumRadioButton";
            this.generalDialogTextSizeIsMediumRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalDialogTextSizeIsMediumRadioButton.TabIndex = 1;
            this.generalDialogTextSizeIsMediumRadioButton.Text = "大";
            this.generalDialogTextSizeIsMediumRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalDialogTextSizeIsMediumRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalDialogTextSizeIsSmallRadioButton
            // 
            this.generalDialogTextSizeIsSmallRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.generalDialogTextSizeIsSmallRadioButton.BackColor = System.Drawing.Color.White;
            this.generalDialogTextSizeIsSmallRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.generalDialogTextSizeIsSmallRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalDialogTextSizeIsSmallRadioButton.Location = new System.Drawing.Point(3, 3);
            this.generalDialogTextSizeIsSmallRadioButton.Name = "generalDialogTextSizeIsSmallRadioButton";
            this.generalDialogTextSizeIsSmallRadioButton.Size = new System.Drawing.Size(88, 37);
            this.generalDialogTextSizeIsSmallRadioButton.TabIndex = 0;
            this.generalDialogTextSizeIsSmallRadioButton.Text = "標準";
            this.generalDialogTextSizeIsSmallRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.generalDialogTextSizeIsSmallRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheck1TabPage
            // 
            this.dosingCheck1TabPage.Controls.Add(this.panel2);
            this.dosingCheck1TabPage.Location = new System.Drawing.Point(4, 34);
            this.dosingCheck1TabPage.Name = "dosingCheck1TabPage";
            this.dosingCheck1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.dosingCheck1TabPage.Size = new System.Drawing.Size(937, 729);
            this.dosingCheck1TabPage.TabIndex = 1;
            this.dosingCheck1TabPage.Text = " 服薬支援 - 1 ";
            this.dosingCheck1TabPage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dosingCheckCameraUiGroup);
            this.panel2.Controls.Add(this.dosingCheckConfirmGroup);
            this.panel2.Controls.Add(this.dosingCheckGeneralGroup);
            this.panel2.Controls.Add(this.dosingCheckNetworkGroup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(931, 723);
            this.panel2.TabIndex = 1;
            // 
            // dosingCheckCameraUiGroup
            // 
            this.dosingCheckCameraUiGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheckCameraUiGroup.Controls.Add(this.dosingCheckScreenTrasitiontGroup);
            this.dosingCheckCameraUiGroup.Controls.Add(this.dosingCheckScreenTrasitionLabel);
            this.dosingCheckCameraUiGroup.Controls.Add(this.dosingCheckCameraResetIntervalValueLabel);
            this.dosingCheckCameraUiGroup.Controls.Add(this.dosingCheckCameraResetIntervalLabel);
            this.dosingCheckCameraUiGroup.Controls.Add(this.dosingCheckCameraResetIntervalTrackBar);
            this.dosingCheckCameraUiGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckCameraUiGroup.Location = new System.Drawing.Point(20, 220);
            this.dosingCheckCameraUiGroup.Name = "dosingCheckCameraUiGroup";
            this.dosingCheckCameraUiGroup.Size = new System.Drawing.Size(893, 142);
            this.dosingCheckCameraUiGroup.TabIndex = 11;
            this.dosingCheckCameraUiGroup.TabStop = false;
            this.dosingCheckCameraUiGroup.Text = "QR読取設定";
            // 
            // dosingCheckCameraResetIntervalValueLabel
            // 
            this.dosingCheckCameraResetIntervalValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckCameraResetIntervalValueLabel.Location = new System.Drawing.Point(716, 16);
            this.dosingCheckCameraResetIntervalValueLabel.Name = "dosingCheckCameraResetIntervalValueLabel";
            this.dosingCheckCameraResetIntervalValueLabel.Size = new System.Drawing.Size(68, 49);
            this.dosingCheckCameraResetIntervalValueLabel.TabIndex = 10;
            this.dosingCheckCameraResetIntervalValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dosingCheckCameraResetIntervalLabel
            // 
            this.dosingCheckCameraResetIntervalLabel.AutoSize = true;
            this.dosingCheckCameraResetIntervalLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckCameraResetIntervalLabel.Location = new System.Drawing.Point(24, 32);
            this.dosingCheckCameraResetIntervalLabel.Name = "dosingCheckCameraResetIntervalLabel";
            this.dosingCheckCameraResetIntervalLabel.Size = new System.Drawing.Size(256, 16);
            this.dosingCheckCameraResetIntervalLabel.TabIndex = 8;
            this.dosingCheckCameraResetIntervalLabel.Text = "読取値初期化時間（秒） [0:無効]";
            // 
            // dosingCheckCameraResetIntervalTrackBar
            // 
            this.dosingCheckCameraResetIntervalTrackBar.AutoSize = false;
            this.dosingCheckCameraResetIntervalTrackBar.Location = new System.Drawing.Point(296, 25);
            this.dosingCheckCameraResetIntervalTrackBar.Name = "dosingCheckCameraResetIntervalTrackBar";
            this.dosingCheckCameraResetIntervalTrackBar.Size = new System.Drawing.Size(422, 30);
            this.dosingCheckCameraResetIntervalTrackBar.TabIndex = 9;
            this.dosingCheckCameraResetIntervalTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dosingCheckCameraResetIntervalTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // dosingCheckConfirmGroup
            // 
            this.dosingCheckConfirmGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmCompletedLabel);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmCompletedGroup);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmPendingLabel);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmPendingGroup);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmStopLabel);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmStopGroup);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmContinueLabel);
            this.dosingCheckConfirmGroup.Controls.Add(this.dosingCheckConfirmContinueGroup);
            this.dosingCheckConfirmGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckConfirmGroup.Location = new System.Drawing.Point(20, 382);
            this.dosingCheckConfirmGroup.Name = "dosingCheckConfirmGroup";
            this.dosingCheckConfirmGroup.Size = new System.Drawing.Size(893, 127);
            this.dosingCheckConfirmGroup.TabIndex = 6;
            this.dosingCheckConfirmGroup.TabStop = false;
            this.dosingCheckConfirmGroup.Text = "結果画面：確認ダイアログ";
            // 
            // dosingCheckConfirmCompletedLabel
            // 
            this.dosingCheckConfirmCompletedLabel.AutoSize = true;
            this.dosingCheckConfirmCompletedLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckConfirmCompletedLabel.Location = new System.Drawing.Point(22, 89);
            this.dosingCheckConfirmCompletedLabel.Name = "dosingCheckConfirmCompletedLabel";
            this.dosingCheckConfirmCompletedLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckConfirmCompletedLabel.TabIndex = 9;
            this.dosingCheckConfirmCompletedLabel.Text = "完了通知";
            // 
            // dosingCheckConfirmCompletedGroup
            // 
            this.dosingCheckConfirmCompletedGroup.Controls.Add(this.dosingCheckConfirmCompletedIsDisabledRadioButton);
            this.dosingCheckConfirmCompletedGroup.Controls.Add(this.dosingCheckConfirmCompletedIsEnabledRadioButton);
            this.dosingCheckConfirmCompletedGroup.Location = new System.Drawing.Point(100, 76);
            this.dosingCheckConfirmCompletedGroup.Name = "dosingCheckConfirmCompletedGroup";
            this.dosingCheckConfirmCompletedGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckConfirmCompletedGroup.TabIndex = 10;
            // 
            // dosingCheckConfirmCompletedIsDisabledRadioButton
            // 
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.Name = "dosingCheckConfirmCompletedIsDisabledRadioButton";
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.Text = "×非表示";
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmCompletedIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmCompletedIsEnabledRadioButton
            // 
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.Name = "dosingCheckConfirmCompletedIsEnabledRadioButton";
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.Text = "〇表示";
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmCompletedIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmPendingLabel
            // 
            this.dosingCheckConfirmPendingLabel.AutoSize = true;
            this.dosingCheckConfirmPendingLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckConfirmPendingLabel.Location = new System.Drawing.Point(598, 37);
            this.dosingCheckConfirmPendingLabel.Name = "dosingCheckConfirmPendingLabel";
            this.dosingCheckConfirmPendingLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckConfirmPendingLabel.TabIndex = 7;
            this.dosingCheckConfirmPendingLabel.Text = "「保留」";
            // 
            // dosingCheckConfirmPendingGroup
            // 
            this.dosingCheckConfirmPendingGroup.Controls.Add(this.dosingCheckConfirmPendingIsDisabledRadioButton);
            this.dosingCheckConfirmPendingGroup.Controls.Add(this.dosingCheckConfirmPendingIsEnabledRadioButton);
            this.dosingCheckConfirmPendingGroup.Location = new System.Drawing.Point(676, 24);
            this.dosingCheckConfirmPendingGroup.Name = "dosingCheckConfirmPendingGroup";
            this.dosingCheckConfirmPendingGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckConfirmPendingGroup.TabIndex = 8;
            // 
            // dosingCheckConfirmPendingIsDisabledRadioButton
            // 
            this.dosingCheckConfirmPendingIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmPendingIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmPendingIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmPendingIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmPendingIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckConfirmPendingIsDisabledRadioButton.Name = "dosingCheckConfirmPendingIsDisabledRadioButton";
            this.dosingCheckConfirmPendingIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmPendingIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckConfirmPendingIsDisabledRadioButton.Text = "×非表示";
            this.dosingCheckConfirmPendingIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmPendingIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmPendingIsEnabledRadioButton
            // 
            this.dosingCheckConfirmPendingIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmPendingIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmPendingIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmPendingIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmPendingIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckConfirmPendingIsEnabledRadioButton.Name = "dosingCheckConfirmPendingIsEnabledRadioButton";
            this.dosingCheckConfirmPendingIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmPendingIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckConfirmPendingIsEnabledRadioButton.Text = "〇表示";
            this.dosingCheckConfirmPendingIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmPendingIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmStopLabel
            // 
            this.dosingCheckConfirmStopLabel.AutoSize = true;
            this.dosingCheckConfirmStopLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckConfirmStopLabel.Location = new System.Drawing.Point(313, 37);
            this.dosingCheckConfirmStopLabel.Name = "dosingCheckConfirmStopLabel";
            this.dosingCheckConfirmStopLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckConfirmStopLabel.TabIndex = 5;
            this.dosingCheckConfirmStopLabel.Text = "「中止」";
            // 
            // dosingCheckConfirmStopGroup
            // 
            this.dosingCheckConfirmStopGroup.Controls.Add(this.dosingCheckConfirmStopIsDisabledRadioButton);
            this.dosingCheckConfirmStopGroup.Controls.Add(this.dosingCheckConfirmStopIsEnabledRadioButton);
            this.dosingCheckConfirmStopGroup.Location = new System.Drawing.Point(391, 24);
            this.dosingCheckConfirmStopGroup.Name = "dosingCheckConfirmStopGroup";
            this.dosingCheckConfirmStopGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckConfirmStopGroup.TabIndex = 6;
            // 
            // dosingCheckConfirmStopIsDisabledRadioButton
            // 
            this.dosingCheckConfirmStopIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmStopIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmStopIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmStopIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmStopIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckConfirmStopIsDisabledRadioButton.Name = "dosingCheckConfirmStopIsDisabledRadioButton";
            this.dosingCheckConfirmStopIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmStopIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckConfirmStopIsDisabledRadioButton.Text = "×非表示";
            this.dosingCheckConfirmStopIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmStopIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmStopIsEnabledRadioButton
            // 
            this.dosingCheckConfirmStopIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmStopIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmStopIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmStopIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmStopIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckConfirmStopIsEnabledRadioButton.Name = "dosingCheckConfirmStopIsEnabledRadioButton";
            this.dosingCheckConfirmStopIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmStopIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckConfirmStopIsEnabledRadioButton.Text = "〇表示";
            this.dosingCheckConfirmStopIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmStopIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmContinueLabel
            // 
            this.dosingCheckConfirmContinueLabel.AutoSize = true;
            this.dosingCheckConfirmContinueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckConfirmContinueLabel.Location = new System.Drawing.Point(22, 37);
            this.dosingCheckConfirmContinueLabel.Name = "dosingCheckConfirmContinueLabel";
            this.dosingCheckConfirmContinueLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckConfirmContinueLabel.TabIndex = 0;
            this.dosingCheckConfirmContinueLabel.Text = "「服薬」";
            // 
            // dosingCheckConfirmContinueGroup
            // 
            this.dosingCheckConfirmContinueGroup.Controls.Add(this.dosingCheckConfirmContinueIsDisabledRadioButton);
            this.dosingCheckConfirmContinueGroup.Controls.Add(this.dosingCheckConfirmContinueIsEnabledRadioButton);
            this.dosingCheckConfirmContinueGroup.Location = new System.Drawing.Point(100, 24);
            this.dosingCheckConfirmContinueGroup.Name = "dosingCheckConfirmContinueGroup";
            this.dosingCheckConfirmContinueGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckConfirmContinueGroup.TabIndex = 4;
            // 
            // dosingCheckConfirmContinueIsDisabledRadioButton
            // 
            this.dosingCheckConfirmContinueIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmContinueIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmContinueIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmContinueIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmContinueIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckConfirmContinueIsDisabledRadioButton.Name = "dosingCheckConfirmContinueIsDisabledRadioButton";
            this.dosingCheckConfirmContinueIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmContinueIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckConfirmContinueIsDisabledRadioButton.Text = "×非表示";
            this.dosingCheckConfirmContinueIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmContinueIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckConfirmContinueIsEnabledRadioButton
            // 
            this.dosingCheckConfirmContinueIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckConfirmContinueIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckConfirmContinueIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckConfirmContinueIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckConfirmContinueIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckConfirmContinueIsEnabledRadioButton.Name = "dosingCheckConfirmContinueIsEnabledRadioButton";
            this.dosingCheckConfirmContinueIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckConfirmContinueIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckConfirmContinueIsEnabledRadioButton.Text = "〇表示";
            this.dosingCheckConfirmContinueIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckConfirmContinueIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckGeneralGroup
            // 
            this.dosingCheckGeneralGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheckGeneralGroup.Controls.Add(this.dosingCheckGeneralLayoutGroup);
            this.dosingCheckGeneralGroup.Controls.Add(this.dosingCheckGeneralLayoutLabel);
            this.dosingCheckGeneralGroup.Controls.Add(this.dosingCheckGeneralPendingGroup);
            this.dosingCheckGeneralGroup.Controls.Add(this.dosingCheckGeneralPendingLabel);
            this.dosingCheckGeneralGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckGeneralGroup.Location = new System.Drawing.Point(20, 10);
            this.dosingCheckGeneralGroup.Name = "dosingCheckGeneralGroup";
            this.dosingCheckGeneralGroup.Size = new System.Drawing.Size(893, 76);
            this.dosingCheckGeneralGroup.TabIndex = 5;
            this.dosingCheckGeneralGroup.TabStop = false;
            this.dosingCheckGeneralGroup.Text = "全般";
            // 
            // dosingCheckGeneralLayoutGroup
            // 
            this.dosingCheckGeneralLayoutGroup.Controls.Add(this.dosingCheckGeneralLayoutIsOneUiRadioButton);
            this.dosingCheckGeneralLayoutGroup.Controls.Add(this.dosingCheckGeneralLayoutIsStandardRadioButton);
            this.dosingCheckGeneralLayoutGroup.Location = new System.Drawing.Point(391, 22);
            this.dosingCheckGeneralLayoutGroup.Name = "dosingCheckGeneralLayoutGroup";
            this.dosingCheckGeneralLayoutGroup.Size = new System.Drawing.Size(212, 43);
            this.dosingCheckGeneralLayoutGroup.TabIndex = 6;
            // 
            // dosingCheckGeneralLayoutIsOneUiRadioButton
            // 
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.Location = new System.Drawing.Point(107, 3);
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.Name = "dosingCheckGeneralLayoutIsOneUiRadioButton";
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.Size = new System.Drawing.Size(98, 37);
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.TabIndex = 1;
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.Text = "1画面表示";
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckGeneralLayoutIsOneUiRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckGeneralLayoutIsStandardRadioButton
            // 
            this.dosingCheckGeneralLayoutIsStandardRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckGeneralLayoutIsStandardRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckGeneralLayoutIsStandardRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckGeneralLayoutIsStandardRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckGeneralLayoutIsStandardRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckGeneralLayoutIsStandardRadioButton.Name = "dosingCheckGeneralLayoutIsStandardRadioButton";
            this.dosingCheckGeneralLayoutIsStandardRadioButton.Size = new System.Drawing.Size(98, 37);
            this.dosingCheckGeneralLayoutIsStandardRadioButton.TabIndex = 0;
            this.dosingCheckGeneralLayoutIsStandardRadioButton.Text = "標準画面";
            this.dosingCheckGeneralLayoutIsStandardRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckGeneralLayoutIsStandardRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckGeneralLayoutLabel
            // 
            this.dosingCheckGeneralLayoutLabel.AutoSize = true;
            this.dosingCheckGeneralLayoutLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckGeneralLayoutLabel.Location = new System.Drawing.Point(313, 35);
            this.dosingCheckGeneralLayoutLabel.Name = "dosingCheckGeneralLayoutLabel";
            this.dosingCheckGeneralLayoutLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckGeneralLayoutLabel.TabIndex = 5;
            this.dosingCheckGeneralLayoutLabel.Text = "結果画面";
            // 
            // dosingCheckGeneralPendingGroup
            // 
            this.dosingCheckGeneralPendingGroup.Controls.Add(this.dosingCheckGeneralPendingIsDisabledRadioButton);
            this.dosingCheckGeneralPendingGroup.Controls.Add(this.dosingCheckGeneralPendingIsEnabledRadioButton);
            this.dosingCheckGeneralPendingGroup.Location = new System.Drawing.Point(100, 22);
            this.dosingCheckGeneralPendingGroup.Name = "dosingCheckGeneralPendingGroup";
            this.dosingCheckGeneralPendingGroup.Size = new System.Drawing.Size(193, 43);
            this.dosingCheckGeneralPendingGroup.TabIndex = 4;
            // 
            // dosingCheckGeneralPendingIsDisabledRadioButton
            // 
            this.dosingCheckGeneralPendingIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckGeneralPendingIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckGeneralPendingIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckGeneralPendingIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckGeneralPendingIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckGeneralPendingIsDisabledRadioButton.Name = "dosingCheckGeneralPendingIsDisabledRadioButton";
            this.dosingCheckGeneralPendingIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckGeneralPendingIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckGeneralPendingIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckGeneralPendingIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckGeneralPendingIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckGeneralPendingIsEnabledRadioButton
            // 
            this.dosingCheckGeneralPendingIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckGeneralPendingIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckGeneralPendingIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckGeneralPendingIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckGeneralPendingIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckGeneralPendingIsEnabledRadioButton.Name = "dosingCheckGeneralPendingIsEnabledRadioButton";
            this.dosingCheckGeneralPendingIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckGeneralPendingIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckGeneralPendingIsEnabledRadioButton.Text = "〇有効";
            this.dosingCheckGeneralPendingIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckGeneralPendingIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckGeneralPendingLabel
            // 
            this.dosingCheckGeneralPendingLabel.AutoSize = true;
            this.dosingCheckGeneralPendingLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckGeneralPendingLabel.Location = new System.Drawing.Point(22, 35);
            this.dosingCheckGeneralPendingLabel.Name = "dosingCheckGeneralPendingLabel";
            this.dosingCheckGeneralPendingLabel.Size = new System.Drawing.Size(72, 16);
            this.dosingCheckGeneralPendingLabel.TabIndex = 3;
            this.dosingCheckGeneralPendingLabel.Text = "保留機能";
            // 
            // dosingCheckNetworkGroup
            // 
            this.dosingCheckNetworkGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkReadTimeoutValueLabel);
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkConnectTimeoutValueLabel);
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkReadTimeoutTrackBar);
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkConnectTimeoutTrackBar);
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkReadTimeoutLabel);
            this.dosingCheckNetworkGroup.Controls.Add(this.dosingCheckNetworkConnectTimeoutLabel);
            this.dosingCheckNetworkGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckNetworkGroup.Location = new System.Drawing.Point(20, 92);
            this.dosingCheckNetworkGroup.Name = "dosingCheckNetworkGroup";
            this.dosingCheckNetworkGroup.Size = new System.Drawing.Size(893, 122);
            this.dosingCheckNetworkGroup.TabIndex = 5;
            this.dosingCheckNetworkGroup.TabStop = false;
            this.dosingCheckNetworkGroup.Text = "通信設定";
            // 
            // dosingCheckNetworkReadTimeoutValueLabel
            // 
            this.dosingCheckNetworkReadTimeoutValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckNetworkReadTimeoutValueLabel.Location = new System.Drawing.Point(716, 65);
            this.dosingCheckNetworkReadTimeoutValueLabel.Name = "dosingCheckNetworkReadTimeoutValueLabel";
            this.dosingCheckNetworkReadTimeoutValueLabel.Size = new System.Drawing.Size(68, 49);
            this.dosingCheckNetworkReadTimeoutValueLabel.TabIndex = 9;
            this.dosingCheckNetworkReadTimeoutValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dosingCheckNetworkConnectTimeoutValueLabel
            // 
            this.dosingCheckNetworkConnectTimeoutValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckNetworkConnectTimeoutValueLabel.Location = new System.Drawing.Point(716, 14);
            this.dosingCheckNetworkConnectTimeoutValueLabel.Name = "dosingCheckNetworkConnectTimeoutValueLabel";
            this.dosingCheckNetworkConnectTimeoutValueLabel.Size = new System.Drawing.Size(68, 49);
            this.dosingCheckNetworkConnectTimeoutValueLabel.TabIndex = 8;
            this.dosingCheckNetworkConnectTimeoutValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dosingCheckNetworkReadTimeoutTrackBar
            // 
            this.dosingCheckNetworkReadTimeoutTrackBar.AutoSize = false;
            this.dosingCheckNetworkReadTimeoutTrackBar.Location = new System.Drawing.Point(296, 74);
            this.dosingCheckNetworkReadTimeoutTrackBar.Name = "dosingCheckNetworkReadTimeoutTrackBar";
            this.dosingCheckNetworkReadTimeoutTrackBar.Size = new System.Drawing.Size(422, 30);
            this.dosingCheckNetworkReadTimeoutTrackBar.TabIndex = 7;
            this.dosingCheckNetworkReadTimeoutTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dosingCheckNetworkReadTimeoutTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // dosingCheckNetworkConnectTimeoutTrackBar
            // 
            this.dosingCheckNetworkConnectTimeoutTrackBar.AutoSize = false;
            this.dosingCheckNetworkConnectTimeoutTrackBar.Location = new System.Drawing.Point(296, 23);
            this.dosingCheckNetworkConnectTimeoutTrackBar.Name = "dosingCheckNetworkConnectTimeoutTrackBar";
            this.dosingCheckNetworkConnectTimeoutTrackBar.Size = new System.Drawing.Size(422, 30);
            this.dosingCheckNetworkConnectTimeoutTrackBar.TabIndex = 6;
            this.dosingCheckNetworkConnectTimeoutTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.dosingCheckNetworkConnectTimeoutTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // dosingCheckNetworkReadTimeoutLabel
            // 
            this.dosingCheckNetworkReadTimeoutLabel.AutoSize = true;
            this.dosingCheckNetworkReadTimeoutLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckNetworkReadTimeoutLabel.Location = new System.Drawing.Point(24, 81);
            this.dosingCheckNetworkReadTimeoutLabel.Name = "dosingCheckNetworkReadTimeoutLabel";
            this.dosingCheckNetworkReadTimeoutLabel.Size = new System.Drawing.Size(184, 16);
            this.dosingCheckNetworkReadTimeoutLabel.TabIndex = 3;
            this.dosingCheckNetworkReadTimeoutLabel.Text = "通信タイムアウト（秒）";
            // 
            // dosingCheckNetworkConnectTimeoutLabel
            // 
            this.dosingCheckNetworkConnectTimeoutLabel.AutoSize = true;
            this.dosingCheckNetworkConnectTimeoutLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckNetworkConnectTimeoutLabel.Location = new System.Drawing.Point(24, 30);
            this.dosingCheckNetworkConnectTimeoutLabel.Name = "dosingCheckNetworkConnectTimeoutLabel";
            this.dosingCheckNetworkConnectTimeoutLabel.Size = new System.Drawing.Size(184, 16);
            this.dosingCheckNetworkConnectTimeoutLabel.TabIndex = 2;
            this.dosingCheckNetworkConnectTimeoutLabel.Text = "接続タイムアウト（秒）";
            // 
            // dosingCheck2TabPage
            // 
            this.dosingCheck2TabPage.Controls.Add(this.panel1);
            this.dosingCheck2TabPage.Location = new System.Drawing.Point(4, 34);
            this.dosingCheck2TabPage.Name = "dosingCheck2TabPage";
            this.dosingCheck2TabPage.Size = new System.Drawing.Size(937, 729);
            this.dosingCheck2TabPage.TabIndex = 3;
            this.dosingCheck2TabPage.Text = " 服薬支援 - 2 ";
            this.dosingCheck2TabPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.dosingCheckSoundGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(937, 729);
            this.panel1.TabIndex = 2;
            // 
            // dosingCheckSoundGroup
            // 
            this.dosingCheckSoundGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckQrScanCategorySpeechLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckQrScanCategorySpeechGroup);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckCameraScanVibrationLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckCameraScanVibrationGroup);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundPanel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundNgLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundNgGroup);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckErrorVibrationLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckErrorVibrationGroup);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSpeechLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSpeechGroup);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundOkLabel);
            this.dosingCheckSoundGroup.Controls.Add(this.dosingCheckSoundOkGroup);
            this.dosingCheckSoundGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckSoundGroup.Location = new System.Drawing.Point(20, 10);
            this.dosingCheckSoundGroup.Name = "dosingCheckSoundGroup";
            this.dosingCheckSoundGroup.Size = new System.Drawing.Size(899, 409);
            this.dosingCheckSoundGroup.TabIndex = 12;
            this.dosingCheckSoundGroup.TabStop = false;
            this.dosingCheckSoundGroup.Text = "結果画面：効果設定";
            // 
            // dosingCheckQrScanCategorySpeechLabel
            // 
            this.dosingCheckQrScanCategorySpeechLabel.AutoSize = true;
            this.dosingCheckQrScanCategorySpeechLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckQrScanCategorySpeechLabel.Location = new System.Drawing.Point(17, 349);
            this.dosingCheckQrScanCategorySpeechLabel.Name = "dosingCheckQrScanCategorySpeechLabel";
            this.dosingCheckQrScanCategorySpeechLabel.Size = new System.Drawing.Size(120, 16);
            this.dosingCheckQrScanCategorySpeechLabel.TabIndex = 23;
            this.dosingCheckQrScanCategorySpeechLabel.Text = "QR種別読み上げ";
            // 
            // dosingCheckQrScanCategorySpeechGroup
            // 
            this.dosingCheckQrScanCategorySpeechGroup.Controls.Add(this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton);
            this.dosingCheckQrScanCategorySpeechGroup.Controls.Add(this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton);
            this.dosingCheckQrScanCategorySpeechGroup.Location = new System.Drawing.Point(159, 334);
            this.dosingCheckQrScanCategorySpeechGroup.Name = "dosingCheckQrScanCategorySpeechGroup";
            this.dosingCheckQrScanCategorySpeechGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckQrScanCategorySpeechGroup.TabIndex = 24;
            // 
            // dosingCheckQrScanCategorySpeechIsDisabledRadioButton
            // 
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.Name = "dosingCheckQrScanCategorySpeechIsDisabledRadioButton";
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckQrScanCategorySpeechIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckQrScanCategorySpeechIsEnabledRadioButton
            // 
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Name = "dosingCheckQrScanCategorySpeechIsEnabledRadioButton";
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Text = "〇有効";
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckQrScanCategorySpeechIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckCameraScanVibrationLabel
            // 
            this.dosingCheckCameraScanVibrationLabel.AutoSize = true;
            this.dosingCheckCameraScanVibrationLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckCameraScanVibrationLabel.Location = new System.Drawing.Point(17, 95);
            this.dosingCheckCameraScanVibrationLabel.Name = "dosingCheckCameraScanVibrationLabel";
            this.dosingCheckCameraScanVibrationLabel.Size = new System.Drawing.Size(136, 16);
            this.dosingCheckCameraScanVibrationLabel.TabIndex = 21;
            this.dosingCheckCameraScanVibrationLabel.Text = "バイブレーション";
            // 
            // dosingCheckCameraScanVibrationGroup
            // 
            this.dosingCheckCameraScanVibrationGroup.Controls.Add(this.dosingCheckCameraScanVibrationIsDisabledRadioButton);
            this.dosingCheckCameraScanVibrationGroup.Controls.Add(this.dosingCheckCameraScanVibrationIsEnabledRadioButton);
            this.dosingCheckCameraScanVibrationGroup.Location = new System.Drawing.Point(159, 82);
            this.dosingCheckCameraScanVibrationGroup.Name = "dosingCheckCameraScanVibrationGroup";
            this.dosingCheckCameraScanVibrationGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckCameraScanVibrationGroup.TabIndex = 22;
            // 
            // dosingCheckCameraScanVibrationIsDisabledRadioButton
            // 
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.Name = "dosingCheckCameraScanVibrationIsDisabledRadioButton";
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckCameraScanVibrationIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckCameraScanVibrationIsEnabledRadioButton
            // 
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.Name = "dosingCheckCameraScanVibrationIsEnabledRadioButton";
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.Text = "〇有効";
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckCameraScanVibrationIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundLabel
            // 
            this.dosingCheckSoundLabel.AutoSize = true;
            this.dosingCheckSoundLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckSoundLabel.Location = new System.Drawing.Point(49, 42);
            this.dosingCheckSoundLabel.Name = "dosingCheckSoundLabel";
            this.dosingCheckSoundLabel.Size = new System.Drawing.Size(104, 16);
            this.dosingCheckSoundLabel.TabIndex = 19;
            this.dosingCheckSoundLabel.Text = "読取時効果音";
            // 
            // dosingCheckSoundPanel
            // 
            this.dosingCheckSoundPanel.Controls.Add(this.dosingCheckSoundIsDisabledRadioButton);
            this.dosingCheckSoundPanel.Controls.Add(this.dosingCheckSoundIsEnabledRadioButton);
            this.dosingCheckSoundPanel.Location = new System.Drawing.Point(159, 29);
            this.dosingCheckSoundPanel.Name = "dosingCheckSoundPanel";
            this.dosingCheckSoundPanel.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckSoundPanel.TabIndex = 20;
            // 
            // dosingCheckSoundIsDisabledRadioButton
            // 
            this.dosingCheckSoundIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckSoundIsDisabledRadioButton.Name = "dosingCheckSoundIsDisabledRadioButton";
            this.dosingCheckSoundIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckSoundIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckSoundIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundIsEnabledRadioButton
            // 
            this.dosingCheckSoundIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckSoundIsEnabledRadioButton.Name = "dosingCheckSoundIsEnabledRadioButton";
            this.dosingCheckSoundIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckSoundIsEnabledRadioButton.Text = "〇再生";
            this.dosingCheckSoundIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundNgLabel
            // 
            this.dosingCheckSoundNgLabel.AutoSize = true;
            this.dosingCheckSoundNgLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckSoundNgLabel.Location = new System.Drawing.Point(49, 197);
            this.dosingCheckSoundNgLabel.Name = "dosingCheckSoundNgLabel";
            this.dosingCheckSoundNgLabel.Size = new System.Drawing.Size(104, 16);
            this.dosingCheckSoundNgLabel.TabIndex = 17;
            this.dosingCheckSoundNgLabel.Text = "異常時効果音";
            // 
            // dosingCheckSoundNgGroup
            // 
            this.dosingCheckSoundNgGroup.Controls.Add(this.dosingCheckSoundNgIs5RadioButton);
            this.dosingCheckSoundNgGroup.Controls.Add(this.dosingCheckSoundNgIs4RadioButton);
            this.dosingCheckSoundNgGroup.Controls.Add(this.dosingCheckSoundNgIs3RadioButton);
            this.dosingCheckSoundNgGroup.Controls.Add(this.dosingCheckSoundNgIs2RadioButton);
            this.dosingCheckSoundNgGroup.Controls.Add(this.dosingCheckSoundNgIs1RadioButton);
            this.dosingCheckSoundNgGroup.Location = new System.Drawing.Point(159, 184);
            this.dosingCheckSoundNgGroup.Name = "dosingCheckSoundNgGroup";
            this.dosingCheckSoundNgGroup.Size = new System.Drawing.Size(549, 43);
            this.dosingCheckSoundNgGroup.TabIndex = 18;
            // 
            // dosingCheckSoundNgIs5RadioButton
            // 
            this.dosingCheckSoundNgIs5RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundNgIs5RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundNgIs5RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundNgIs5RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundNgIs5RadioButton.Location = new System.Drawing.Point(379, 3);
            this.dosingCheckSoundNgIs5RadioButton.Name = "dosingCheckSoundNgIs5RadioButton";
            this.dosingCheckSoundNgIs5RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundNgIs5RadioButton.TabIndex = 4;
            this.dosingCheckSoundNgIs5RadioButton.Text = "5";
            this.dosingCheckSoundNgIs5RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundNgIs5RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundNgIs4RadioButton
            // 
            this.dosingCheckSoundNgIs4RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundNgIs4RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundNgIs4RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundNgIs4RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundNgIs4RadioButton.Location = new System.Drawing.Point(285, 3);
            this.dosingCheckSoundNgIs4RadioButton.Name = "dosingCheckSoundNgIs4RadioButton";
            this.dosingCheckSoundNgIs4RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundNgIs4RadioButton.TabIndex = 3;
            this.dosingCheckSoundNgIs4RadioButton.Text = "4";
            this.dosingCheckSoundNgIs4RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundNgIs4RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundNgIs3RadioButton
            // 
            this.dosingCheckSoundNgIs3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundNgIs3RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundNgIs3RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundNgIs3RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundNgIs3RadioButton.Location = new System.Drawing.Point(191, 3);
            this.dosingCheckSoundNgIs3RadioButton.Name = "dosingCheckSoundNgIs3RadioButton";
            this.dosingCheckSoundNgIs3RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundNgIs3RadioButton.TabIndex = 2;
            this.dosingCheckSoundNgIs3RadioButton.Text = "3";
            this.dosingCheckSoundNgIs3RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundNgIs3RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundNgIs2RadioButton
            // 
            this.dosingCheckSoundNgIs2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundNgIs2RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundNgIs2RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundNgIs2RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundNgIs2RadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckSoundNgIs2RadioButton.Name = "dosingCheckSoundNgIs2RadioButton";
            this.dosingCheckSoundNgIs2RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundNgIs2RadioButton.TabIndex = 1;
            this.dosingCheckSoundNgIs2RadioButton.Text = "2";
            this.dosingCheckSoundNgIs2RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundNgIs2RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundNgIs1RadioButton
            // 
            this.dosingCheckSoundNgIs1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundNgIs1RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundNgIs1RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundNgIs1RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundNgIs1RadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckSoundNgIs1RadioButton.Name = "dosingCheckSoundNgIs1RadioButton";
            this.dosingCheckSoundNgIs1RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundNgIs1RadioButton.TabIndex = 0;
            this.dosingCheckSoundNgIs1RadioButton.Text = "1";
            this.dosingCheckSoundNgIs1RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundNgIs1RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckErrorVibrationLabel
            // 
            this.dosingCheckErrorVibrationLabel.AutoSize = true;
            this.dosingCheckErrorVibrationLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckErrorVibrationLabel.Location = new System.Drawing.Point(17, 300);
            this.dosingCheckErrorVibrationLabel.Name = "dosingCheckErrorVibrationLabel";
            this.dosingCheckErrorVibrationLabel.Size = new System.Drawing.Size(136, 16);
            this.dosingCheckErrorVibrationLabel.TabIndex = 15;
            this.dosingCheckErrorVibrationLabel.Text = "エラー強化モード";
            // 
            // dosingCheckErrorVibrationGroup
            // 
            this.dosingCheckErrorVibrationGroup.Controls.Add(this.dosingCheckErrorVibrationIsDisabledRadioButton);
            this.dosingCheckErrorVibrationGroup.Controls.Add(this.dosingCheckErrorVibrationIsEnabledRadioButton);
            this.dosingCheckErrorVibrationGroup.Location = new System.Drawing.Point(159, 285);
            this.dosingCheckErrorVibrationGroup.Name = "dosingCheckErrorVibrationGroup";
            this.dosingCheckErrorVibrationGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckErrorVibrationGroup.TabIndex = 16;
            // 
            // dosingCheckErrorVibrationIsDisabledRadioButton
            // 
            this.dosingCheckErrorVibrationIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckErrorVibrationIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckErrorVibrationIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckErrorVibrationIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckErrorVibrationIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckErrorVibrationIsDisabledRadioButton.Name = "dosingCheckErrorVibrationIsDisabledRadioButton";
            this.dosingCheckErrorVibrationIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckErrorVibrationIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckErrorVibrationIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckErrorVibrationIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckErrorVibrationIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckErrorVibrationIsEnabledRadioButton
            // 
            this.dosingCheckErrorVibrationIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckErrorVibrationIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckErrorVibrationIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckErrorVibrationIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckErrorVibrationIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckErrorVibrationIsEnabledRadioButton.Name = "dosingCheckErrorVibrationIsEnabledRadioButton";
            this.dosingCheckErrorVibrationIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckErrorVibrationIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckErrorVibrationIsEnabledRadioButton.Text = "〇有効";
            this.dosingCheckErrorVibrationIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckErrorVibrationIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSpeechLabel
            // 
            this.dosingCheckSpeechLabel.AutoSize = true;
            this.dosingCheckSpeechLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckSpeechLabel.Location = new System.Drawing.Point(17, 249);
            this.dosingCheckSpeechLabel.Name = "dosingCheckSpeechLabel";
            this.dosingCheckSpeechLabel.Size = new System.Drawing.Size(136, 16);
            this.dosingCheckSpeechLabel.TabIndex = 13;
            this.dosingCheckSpeechLabel.Text = "エラー時読み上げ";
            // 
            // dosingCheckSpeechGroup
            // 
            this.dosingCheckSpeechGroup.Controls.Add(this.dosingCheckSpeechIsDisabledRadioButton);
            this.dosingCheckSpeechGroup.Controls.Add(this.dosingCheckSpeechIsEnabledRadioButton);
            this.dosingCheckSpeechGroup.Location = new System.Drawing.Point(159, 236);
            this.dosingCheckSpeechGroup.Name = "dosingCheckSpeechGroup";
            this.dosingCheckSpeechGroup.Size = new System.Drawing.Size(191, 43);
            this.dosingCheckSpeechGroup.TabIndex = 14;
            // 
            // dosingCheckSpeechIsDisabledRadioButton
            // 
            this.dosingCheckSpeechIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSpeechIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSpeechIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSpeechIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSpeechIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckSpeechIsDisabledRadioButton.Name = "dosingCheckSpeechIsDisabledRadioButton";
            this.dosingCheckSpeechIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSpeechIsDisabledRadioButton.TabIndex = 1;
            this.dosingCheckSpeechIsDisabledRadioButton.Text = "×無効";
            this.dosingCheckSpeechIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSpeechIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSpeechIsEnabledRadioButton
            // 
            this.dosingCheckSpeechIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSpeechIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSpeechIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSpeechIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSpeechIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckSpeechIsEnabledRadioButton.Name = "dosingCheckSpeechIsEnabledRadioButton";
            this.dosingCheckSpeechIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSpeechIsEnabledRadioButton.TabIndex = 0;
            this.dosingCheckSpeechIsEnabledRadioButton.Text = "〇有効";
            this.dosingCheckSpeechIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSpeechIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundOkLabel
            // 
            this.dosingCheckSoundOkLabel.AutoSize = true;
            this.dosingCheckSoundOkLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckSoundOkLabel.Location = new System.Drawing.Point(49, 148);
            this.dosingCheckSoundOkLabel.Name = "dosingCheckSoundOkLabel";
            this.dosingCheckSoundOkLabel.Size = new System.Drawing.Size(104, 16);
            this.dosingCheckSoundOkLabel.TabIndex = 11;
            this.dosingCheckSoundOkLabel.Text = "正常時効果音";
            // 
            // dosingCheckSoundOkGroup
            // 
            this.dosingCheckSoundOkGroup.Controls.Add(this.dosingCheckSoundOkIs5RadioButton);
            this.dosingCheckSoundOkGroup.Controls.Add(this.dosingCheckSoundOkIs4RadioButton);
            this.dosingCheckSoundOkGroup.Controls.Add(this.dosingCheckSoundOkIs3RadioButton);
            this.dosingCheckSoundOkGroup.Controls.Add(this.dosingCheckSoundOkIs2RadioButton);
            this.dosingCheckSoundOkGroup.Controls.Add(this.dosingCheckSoundOkIs1RadioButton);
            this.dosingCheckSoundOkGroup.Location = new System.Drawing.Point(159, 135);
            this.dosingCheckSoundOkGroup.Name = "dosingCheckSoundOkGroup";
            this.dosingCheckSoundOkGroup.Size = new System.Drawing.Size(549, 43);
            this.dosingCheckSoundOkGroup.TabIndex = 12;
            // 
            // dosingCheckSoundOkIs5RadioButton
            // 
            this.dosingCheckSoundOkIs5RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundOkIs5RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundOkIs5RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundOkIs5RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundOkIs5RadioButton.Location = new System.Drawing.Point(379, 3);
            this.dosingCheckSoundOkIs5RadioButton.Name = "dosingCheckSoundOkIs5RadioButton";
            this.dosingCheckSoundOkIs5RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundOkIs5RadioButton.TabIndex = 4;
            this.dosingCheckSoundOkIs5RadioButton.Text = "5";
            this.dosingCheckSoundOkIs5RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundOkIs5RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundOkIs4RadioButton
            // 
            this.dosingCheckSoundOkIs4RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundOkIs4RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundOkIs4RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundOkIs4RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundOkIs4RadioButton.Location = new System.Drawing.Point(285, 3);
            this.dosingCheckSoundOkIs4RadioButton.Name = "dosingCheckSoundOkIs4RadioButton";
            this.dosingCheckSoundOkIs4RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundOkIs4RadioButton.TabIndex = 3;
            this.dosingCheckSoundOkIs4RadioButton.Text = "4";
            this.dosingCheckSoundOkIs4RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundOkIs4RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundOkIs3RadioButton
            // 
            this.dosingCheckSoundOkIs3RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundOkIs3RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundOkIs3RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundOkIs3RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundOkIs3RadioButton.Location = new System.Drawing.Point(191, 3);
            this.dosingCheckSoundOkIs3RadioButton.Name = "dosingCheckSoundOkIs3RadioButton";
            this.dosingCheckSoundOkIs3RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundOkIs3RadioButton.TabIndex = 2;
            this.dosingCheckSoundOkIs3RadioButton.Text = "3";
            this.dosingCheckSoundOkIs3RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundOkIs3RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundOkIs2RadioButton
            // 
            this.dosingCheckSoundOkIs2RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundOkIs2RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundOkIs2RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundOkIs2RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundOkIs2RadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckSoundOkIs2RadioButton.Name = "dosingCheckSoundOkIs2RadioButton";
            this.dosingCheckSoundOkIs2RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundOkIs2RadioButton.TabIndex = 1;
            this.dosingCheckSoundOkIs2RadioButton.Text = "2";
            this.dosingCheckSoundOkIs2RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundOkIs2RadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckSoundOkIs1RadioButton
            // 
            this.dosingCheckSoundOkIs1RadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckSoundOkIs1RadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckSoundOkIs1RadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckSoundOkIs1RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckSoundOkIs1RadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckSoundOkIs1RadioButton.Name = "dosingCheckSoundOkIs1RadioButton";
            this.dosingCheckSoundOkIs1RadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckSoundOkIs1RadioButton.TabIndex = 0;
            this.dosingCheckSoundOkIs1RadioButton.Text = "1";
            this.dosingCheckSoundOkIs1RadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckSoundOkIs1RadioButton.UseVisualStyleBackColor = false;
            // 
            // planResultTabPage
            // 
            this.planResultTabPage.Controls.Add(this.planResultTabPanel);
            this.planResultTabPage.Location = new System.Drawing.Point(4, 34);
            this.planResultTabPage.Name = "planResultTabPage";
            this.planResultTabPage.Size = new System.Drawing.Size(937, 729);
            this.planResultTabPage.TabIndex = 2;
            this.planResultTabPage.Text = " 未完了・実績表示 ";
            this.planResultTabPage.UseVisualStyleBackColor = true;
            // 
            // planResultTabPanel
            // 
            this.planResultTabPanel.BackColor = System.Drawing.Color.Transparent;
            this.planResultTabPanel.Controls.Add(this.planGroup);
            this.planResultTabPanel.Controls.Add(this.planResultCommonGroup);
            this.planResultTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planResultTabPanel.Location = new System.Drawing.Point(0, 0);
            this.planResultTabPanel.Name = "planResultTabPanel";
            this.planResultTabPanel.Size = new System.Drawing.Size(937, 729);
            this.planResultTabPanel.TabIndex = 2;
            // 
            // planGroup
            // 
            this.planGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planGroup.Controls.Add(this.planGroupReFleshIntervalValueLabel);
            this.planGroup.Controls.Add(this.panel3);
            this.planGroup.Controls.Add(this.planGroupReasonUnregisteredFilterGroup);
            this.planGroup.Controls.Add(this.planGroupReFleshIntervalTrackBar);
            this.planGroup.Controls.Add(this.planGroupReasonUnregisteredFilterLabel);
            this.planGroup.Controls.Add(this.planGroupReFleshIntervalLabel);
            this.planGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planGroup.Location = new System.Drawing.Point(20, 10);
            this.planGroup.Name = "planGroup";
            this.planGroup.Size = new System.Drawing.Size(893, 135);
            this.planGroup.TabIndex = 5;
            this.planGroup.TabStop = false;
            this.planGroup.Text = "未完了実績";
            // 
            // planGroupReFleshIntervalValueLabel
            // 
            this.planGroupReFleshIntervalValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planGroupReFleshIntervalValueLabel.Location = new System.Drawing.Point(780, 20);
            this.planGroupReFleshIntervalValueLabel.Name = "planGroupReFleshIntervalValueLabel";
            this.planGroupReFleshIntervalValueLabel.Size = new System.Drawing.Size(68, 49);
            this.planGroupReFleshIntervalValueLabel.TabIndex = 6;
            this.planGroupReFleshIntervalValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.planGroupReFleshIsDisabledRadioButton);
            this.panel3.Controls.Add(this.planGroupReFleshIsEnabledRadioButton);
            this.panel3.Location = new System.Drawing.Point(299, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(190, 43);
            this.panel3.TabIndex = 8;
            // 
            // planGroupReFleshIsDisabledRadioButton
            // 
            this.planGroupReFleshIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planGroupReFleshIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planGroupReFleshIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planGroupReFleshIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planGroupReFleshIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.planGroupReFleshIsDisabledRadioButton.Name = "planGroupReFleshIsDisabledRadioButton";
            this.planGroupReFleshIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planGroupReFleshIsDisabledRadioButton.TabIndex = 1;
            this.planGroupReFleshIsDisabledRadioButton.Text = "×無効";
            this.planGroupReFleshIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planGroupReFleshIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planGroupReFleshIsEnabledRadioButton
            // 
            this.planGroupReFleshIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planGroupReFleshIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planGroupReFleshIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planGroupReFleshIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planGroupReFleshIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.planGroupReFleshIsEnabledRadioButton.Name = "planGroupReFleshIsEnabledRadioButton";
            this.planGroupReFleshIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planGroupReFleshIsEnabledRadioButton.TabIndex = 0;
            this.planGroupReFleshIsEnabledRadioButton.Text = "〇有効";
            this.planGroupReFleshIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planGroupReFleshIsEnabledRadioButton.UseVisualStyleBackColor = false;
            this.planGroupReFleshIsEnabledRadioButton.CheckedChanged += new System.EventHandler(this.planGroupReFleshRadioButton_CheckedChanged);
            // 
            // planGroupReasonUnregisteredFilterGroup
            // 
            this.planGroupReasonUnregisteredFilterGroup.Controls.Add(this.planGroupReasonUnregisteredFilterIsDisabledRadioButton);
            this.planGroupReasonUnregisteredFilterGroup.Controls.Add(this.planGroupReasonUnregisteredFilterIsEnabledRadioButton);
            this.planGroupReasonUnregisteredFilterGroup.Location = new System.Drawing.Point(299, 78);
            this.planGroupReasonUnregisteredFilterGroup.Name = "planGroupReasonUnregisteredFilterGroup";
            this.planGroupReasonUnregisteredFilterGroup.Size = new System.Drawing.Size(419, 43);
            this.planGroupReasonUnregisteredFilterGroup.TabIndex = 7;
            // 
            // planGroupReasonUnregisteredFilterIsDisabledRadioButton
            // 
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.Name = "planGroupReasonUnregisteredFilterIsDisabledRadioButton";
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.TabIndex = 1;
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.Text = "×無効";
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planGroupReasonUnregisteredFilterIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planGroupReasonUnregisteredFilterIsEnabledRadioButton
            // 
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.Name = "planGroupReasonUnregisteredFilterIsEnabledRadioButton";
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.TabIndex = 0;
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.Text = "〇有効";
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planGroupReasonUnregisteredFilterIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planGroupReFleshIntervalTrackBar
            // 
            this.planGroupReFleshIntervalTrackBar.AutoSize = false;
            this.planGroupReFleshIntervalTrackBar.LargeChange = 30;
            this.planGroupReFleshIntervalTrackBar.Location = new System.Drawing.Point(495, 32);
            this.planGroupReFleshIntervalTrackBar.Maximum = 600;
            this.planGroupReFleshIntervalTrackBar.Minimum = 30;
            this.planGroupReFleshIntervalTrackBar.Name = "planGroupReFleshIntervalTrackBar";
            this.planGroupReFleshIntervalTrackBar.Size = new System.Drawing.Size(292, 30);
            this.planGroupReFleshIntervalTrackBar.SmallChange = 30;
            this.planGroupReFleshIntervalTrackBar.TabIndex = 5;
            this.planGroupReFleshIntervalTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.planGroupReFleshIntervalTrackBar.Value = 30;
            this.planGroupReFleshIntervalTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // planGroupReasonUnregisteredFilterLabel
            // 
            this.planGroupReasonUnregisteredFilterLabel.AutoSize = true;
            this.planGroupReasonUnregisteredFilterLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planGroupReasonUnregisteredFilterLabel.Location = new System.Drawing.Point(27, 91);
            this.planGroupReasonUnregisteredFilterLabel.Name = "planGroupReasonUnregisteredFilterLabel";
            this.planGroupReasonUnregisteredFilterLabel.Size = new System.Drawing.Size(264, 16);
            this.planGroupReasonUnregisteredFilterLabel.TabIndex = 3;
            this.planGroupReasonUnregisteredFilterLabel.Text = "服薬時連絡が未登録の予定のみ表示";
            // 
            // planGroupReFleshIntervalLabel
            // 
            this.planGroupReFleshIntervalLabel.AutoSize = true;
            this.planGroupReFleshIntervalLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planGroupReFleshIntervalLabel.Location = new System.Drawing.Point(27, 39);
            this.planGroupReFleshIntervalLabel.Name = "planGroupReFleshIntervalLabel";
            this.planGroupReFleshIntervalLabel.Size = new System.Drawing.Size(120, 16);
            this.planGroupReFleshIntervalLabel.TabIndex = 2;
            this.planGroupReFleshIntervalLabel.Text = "更新間隔（秒）";
            // 
            // planResultCommonGroup
            // 
            this.planResultCommonGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planResultCommonGroup.Controls.Add(this.label2);
            this.planResultCommonGroup.Controls.Add(this.planResultCommonReasonRequiredStaffQrLabel);
            this.planResultCommonGroup.Controls.Add(this.planResultCommonReasonRequiredStaffQrGroup);
            this.planResultCommonGroup.Controls.Add(this.planResultCommonHoldGroupLabel);
            this.planResultCommonGroup.Controls.Add(this.planResultCommonHoldGroup);
            this.planResultCommonGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planResultCommonGroup.Location = new System.Drawing.Point(20, 151);
            this.planResultCommonGroup.Name = "planResultCommonGroup";
            this.planResultCommonGroup.Size = new System.Drawing.Size(893, 160);
            this.planResultCommonGroup.TabIndex = 4;
            this.planResultCommonGroup.TabStop = false;
            this.planResultCommonGroup.Text = "未完了実績・実績共通";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(511, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "※ 都度読取モードで使用";
            // 
            // planResultCommonReasonRequiredStaffQrLabel
            // 
            this.planResultCommonReasonRequiredStaffQrLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planResultCommonReasonRequiredStaffQrLabel.Location = new System.Drawing.Point(30, 88);
            this.planResultCommonReasonRequiredStaffQrLabel.Name = "planResultCommonReasonRequiredStaffQrLabel";
            this.planResultCommonReasonRequiredStaffQrLabel.Size = new System.Drawing.Size(266, 40);
            this.planResultCommonReasonRequiredStaffQrLabel.TabIndex = 6;
            this.planResultCommonReasonRequiredStaffQrLabel.Text = "理由登録時に職員QRコードの読取を必須とする";
            // 
            // planResultCommonReasonRequiredStaffQrGroup
            // 
            this.planResultCommonReasonRequiredStaffQrGroup.Controls.Add(this.planResultCommonReasonRequiredStaffQrDisabledRadioButton);
            this.planResultCommonReasonRequiredStaffQrGroup.Controls.Add(this.planResultCommonReasonRequiredStaffQrEnabledRadioButton);
            this.planResultCommonReasonRequiredStaffQrGroup.Location = new System.Drawing.Point(299, 85);
            this.planResultCommonReasonRequiredStaffQrGroup.Name = "planResultCommonReasonRequiredStaffQrGroup";
            this.planResultCommonReasonRequiredStaffQrGroup.Size = new System.Drawing.Size(206, 43);
            this.planResultCommonReasonRequiredStaffQrGroup.TabIndex = 7;
            // 
            // planResultCommonReasonRequiredStaffQrDisabledRadioButton
            // 
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.Name = "planResultCommonReasonRequiredStaffQrDisabledRadioButton";
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.TabIndex = 1;
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.Text = "×無効";
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planResultCommonReasonRequiredStaffQrDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planResultCommonReasonRequiredStaffQrEnabledRadioButton
            // 
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.Name = "planResultCommonReasonRequiredStaffQrEnabledRadioButton";
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.TabIndex = 0;
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.Text = "〇有効";
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planResultCommonReasonRequiredStaffQrEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planResultCommonHoldGroupLabel
            // 
            this.planResultCommonHoldGroupLabel.AutoSize = true;
            this.planResultCommonHoldGroupLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planResultCommonHoldGroupLabel.Location = new System.Drawing.Point(27, 37);
            this.planResultCommonHoldGroupLabel.Name = "planResultCommonHoldGroupLabel";
            this.planResultCommonHoldGroupLabel.Size = new System.Drawing.Size(248, 16);
            this.planResultCommonHoldGroupLabel.TabIndex = 0;
            this.planResultCommonHoldGroupLabel.Text = "グループフィルターの選択を保持";
            // 
            // planResultCommonHoldGroup
            // 
            this.planResultCommonHoldGroup.Controls.Add(this.planResultCommonHoldGroupIsDisabledRadioButton);
            this.planResultCommonHoldGroup.Controls.Add(this.planResultCommonHoldGroupIsEnabledRadioButton);
            this.planResultCommonHoldGroup.Location = new System.Drawing.Point(299, 24);
            this.planResultCommonHoldGroup.Name = "planResultCommonHoldGroup";
            this.planResultCommonHoldGroup.Size = new System.Drawing.Size(419, 43);
            this.planResultCommonHoldGroup.TabIndex = 4;
            // 
            // planResultCommonHoldGroupIsDisabledRadioButton
            // 
            this.planResultCommonHoldGroupIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planResultCommonHoldGroupIsDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planResultCommonHoldGroupIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planResultCommonHoldGroupIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planResultCommonHoldGroupIsDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.planResultCommonHoldGroupIsDisabledRadioButton.Name = "planResultCommonHoldGroupIsDisabledRadioButton";
            this.planResultCommonHoldGroupIsDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planResultCommonHoldGroupIsDisabledRadioButton.TabIndex = 1;
            this.planResultCommonHoldGroupIsDisabledRadioButton.Text = "×無効";
            this.planResultCommonHoldGroupIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planResultCommonHoldGroupIsDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // planResultCommonHoldGroupIsEnabledRadioButton
            // 
            this.planResultCommonHoldGroupIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.planResultCommonHoldGroupIsEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.planResultCommonHoldGroupIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.planResultCommonHoldGroupIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.planResultCommonHoldGroupIsEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.planResultCommonHoldGroupIsEnabledRadioButton.Name = "planResultCommonHoldGroupIsEnabledRadioButton";
            this.planResultCommonHoldGroupIsEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.planResultCommonHoldGroupIsEnabledRadioButton.TabIndex = 0;
            this.planResultCommonHoldGroupIsEnabledRadioButton.Text = "〇有効";
            this.planResultCommonHoldGroupIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.planResultCommonHoldGroupIsEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // registerPhotoTabPage
            // 
            this.registerPhotoTabPage.Controls.Add(this.registerPhotoTabPanel);
            this.registerPhotoTabPage.Location = new System.Drawing.Point(4, 34);
            this.registerPhotoTabPage.Name = "registerPhotoTabPage";
            this.registerPhotoTabPage.Size = new System.Drawing.Size(937, 729);
            this.registerPhotoTabPage.TabIndex = 4;
            this.registerPhotoTabPage.Text = "写真登録";
            this.registerPhotoTabPage.UseVisualStyleBackColor = true;
            // 
            // registerPhotoTabPanel
            // 
            this.registerPhotoTabPanel.BackColor = System.Drawing.Color.Transparent;
            this.registerPhotoTabPanel.Controls.Add(this.registerPhotoStaffQrGroup);
            this.registerPhotoTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registerPhotoTabPanel.Location = new System.Drawing.Point(0, 0);
            this.registerPhotoTabPanel.Name = "registerPhotoTabPanel";
            this.registerPhotoTabPanel.Size = new System.Drawing.Size(937, 729);
            this.registerPhotoTabPanel.TabIndex = 3;
            // 
            // registerPhotoStaffQrGroup
            // 
            this.registerPhotoStaffQrGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registerPhotoStaffQrGroup.Controls.Add(this.label1);
            this.registerPhotoStaffQrGroup.Controls.Add(this.registerPhotoRequiredStaffQrLabel);
            this.registerPhotoStaffQrGroup.Controls.Add(this.registerPhotoRequiredStaffQrGroup);
            this.registerPhotoStaffQrGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.registerPhotoStaffQrGroup.Location = new System.Drawing.Point(20, 10);
            this.registerPhotoStaffQrGroup.Name = "registerPhotoStaffQrGroup";
            this.registerPhotoStaffQrGroup.Size = new System.Drawing.Size(893, 86);
            this.registerPhotoStaffQrGroup.TabIndex = 4;
            this.registerPhotoStaffQrGroup.TabStop = false;
            this.registerPhotoStaffQrGroup.Text = "職員QR読取";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(511, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "※ 都度読取モードで使用";
            // 
            // registerPhotoRequiredStaffQrLabel
            // 
            this.registerPhotoRequiredStaffQrLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.registerPhotoRequiredStaffQrLabel.Location = new System.Drawing.Point(27, 27);
            this.registerPhotoRequiredStaffQrLabel.Name = "registerPhotoRequiredStaffQrLabel";
            this.registerPhotoRequiredStaffQrLabel.Size = new System.Drawing.Size(266, 40);
            this.registerPhotoRequiredStaffQrLabel.TabIndex = 0;
            this.registerPhotoRequiredStaffQrLabel.Text = "写真登録時に職員QRコードの読取を必須とする";
            // 
            // registerPhotoRequiredStaffQrGroup
            // 
            this.registerPhotoRequiredStaffQrGroup.Controls.Add(this.registerPhotoRequiredStaffQrDisabledRadioButton);
            this.registerPhotoRequiredStaffQrGroup.Controls.Add(this.registerPhotoRequiredStaffQrEnabledRadioButton);
            this.registerPhotoRequiredStaffQrGroup.Location = new System.Drawing.Point(299, 24);
            this.registerPhotoRequiredStaffQrGroup.Name = "registerPhotoRequiredStaffQrGroup";
            this.registerPhotoRequiredStaffQrGroup.Size = new System.Drawing.Size(206, 43);
            this.registerPhotoRequiredStaffQrGroup.TabIndex = 4;
            // 
            // registerPhotoRequiredStaffQrDisabledRadioButton
            // 
            this.registerPhotoRequiredStaffQrDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.registerPhotoRequiredStaffQrDisabledRadioButton.BackColor = System.Drawing.Color.White;
            this.registerPhotoRequiredStaffQrDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.registerPhotoRequiredStaffQrDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.registerPhotoRequiredStaffQrDisabledRadioButton.Location = new System.Drawing.Point(97, 3);
            this.registerPhotoRequiredStaffQrDisabledRadioButton.Name = "registerPhotoRequiredStaffQrDisabledRadioButton";
            this.registerPhotoRequiredStaffQrDisabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.registerPhotoRequiredStaffQrDisabledRadioButton.TabIndex = 1;
            this.registerPhotoRequiredStaffQrDisabledRadioButton.Text = "×無効";
            this.registerPhotoRequiredStaffQrDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.registerPhotoRequiredStaffQrDisabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // registerPhotoRequiredStaffQrEnabledRadioButton
            // 
            this.registerPhotoRequiredStaffQrEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.registerPhotoRequiredStaffQrEnabledRadioButton.BackColor = System.Drawing.Color.White;
            this.registerPhotoRequiredStaffQrEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.registerPhotoRequiredStaffQrEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.registerPhotoRequiredStaffQrEnabledRadioButton.Location = new System.Drawing.Point(3, 3);
            this.registerPhotoRequiredStaffQrEnabledRadioButton.Name = "registerPhotoRequiredStaffQrEnabledRadioButton";
            this.registerPhotoRequiredStaffQrEnabledRadioButton.Size = new System.Drawing.Size(88, 37);
            this.registerPhotoRequiredStaffQrEnabledRadioButton.TabIndex = 0;
            this.registerPhotoRequiredStaffQrEnabledRadioButton.Text = "〇有効";
            this.registerPhotoRequiredStaffQrEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.registerPhotoRequiredStaffQrEnabledRadioButton.UseVisualStyleBackColor = false;
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            this.SaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.None;
            this.SaveButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new System.Drawing.Point(821, 812);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
            this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReFleshButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.ReFleshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
            this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = ucCommandButton.IconType.None;
            this.ReFleshButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
            this.ReFleshButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.White;
            this.ReFleshButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
            this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReFleshButton.ImagePerSize = 0.5F;
            this.ReFleshButton.Location = new System.Drawing.Point(821, 0);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 33);
            this.ReFleshButton.TabIndex = 2;
            this.ReFleshButton.Text = "再表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 14F);
            this.facilityNameLabel.Location = new System.Drawing.Point(4, 7);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new System.Drawing.Size(582, 26);
            this.facilityNameLabel.TabIndex = 3;
            // 
            // updateJstLabel
            // 
            this.updateJstLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.updateJstLabel.AutoSize = true;
            this.updateJstLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.updateJstLabel.Location = new System.Drawing.Point(7, 812);
            this.updateJstLabel.Name = "updateJstLabel";
            this.updateJstLabel.Size = new System.Drawing.Size(120, 16);
            this.updateJstLabel.TabIndex = 4;
            this.updateJstLabel.Text = LastUpdatePrefix;
            // 
            // dosingCheckScreenTrasitiontGroup
            // 
            this.dosingCheckScreenTrasitiontGroup.Controls.Add(this.dosingCheckScreenTrasitionIsRestrictRadioButton);
            this.dosingCheckScreenTrasitiontGroup.Controls.Add(this.dosingCheckScreenTrasitionIsAllRadioButton);
            this.dosingCheckScreenTrasitiontGroup.Location = new System.Drawing.Point(297, 73);
            this.dosingCheckScreenTrasitiontGroup.Name = "dosingCheckScreenTrasitiontGroup";
            this.dosingCheckScreenTrasitiontGroup.Size = new System.Drawing.Size(228, 43);
            this.dosingCheckScreenTrasitiontGroup.TabIndex = 12;
            // 
            // dosingCheckScreenTrasitionIsRestrictRadioButton
            // 
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.Location = new System.Drawing.Point(97, 3);
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.Name = "dosingCheckScreenTrasitionIsRestrictRadioButton";
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.Size = new System.Drawing.Size(124, 37);
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.TabIndex = 1;
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.Text = "操作QRのみ";
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckScreenTrasitionIsRestrictRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckScreenTrasitionIsAllRadioButton
            // 
            this.dosingCheckScreenTrasitionIsAllRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.dosingCheckScreenTrasitionIsAllRadioButton.BackColor = System.Drawing.Color.White;
            this.dosingCheckScreenTrasitionIsAllRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dosingCheckScreenTrasitionIsAllRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dosingCheckScreenTrasitionIsAllRadioButton.Location = new System.Drawing.Point(3, 3);
            this.dosingCheckScreenTrasitionIsAllRadioButton.Name = "dosingCheckScreenTrasitionIsAllRadioButton";
            this.dosingCheckScreenTrasitionIsAllRadioButton.Size = new System.Drawing.Size(88, 37);
            this.dosingCheckScreenTrasitionIsAllRadioButton.TabIndex = 0;
            this.dosingCheckScreenTrasitionIsAllRadioButton.Text = "全て";
            this.dosingCheckScreenTrasitionIsAllRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dosingCheckScreenTrasitionIsAllRadioButton.UseVisualStyleBackColor = false;
            // 
            // dosingCheckScreenTrasitionLabel
            // 
            this.dosingCheckScreenTrasitionLabel.AutoSize = true;
            this.dosingCheckScreenTrasitionLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheckScreenTrasitionLabel.Location = new System.Drawing.Point(192, 86);
            this.dosingCheckScreenTrasitionLabel.Name = "dosingCheckScreenTrasitionLabel";
            this.dosingCheckScreenTrasitionLabel.Size = new System.Drawing.Size(88, 16);
            this.dosingCheckScreenTrasitionLabel.TabIndex = 11;
            this.dosingCheckScreenTrasitionLabel.Text = "操作QR種別";
            // 
            // MobileFacilityParameterSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.updateJstLabel);
            this.Controls.Add(this.facilityNameLabel);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dosingCheck1TabPanel);
            this.Name = "MobileFacilityParameterSettingsControl";
            this.Size = new System.Drawing.Size(951, 864);
            this.dosingCheck1TabPanel.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPanel.ResumeLayout(false);
            this.generalLocalDbGroupBox.ResumeLayout(false);
            this.generalLocalDbGroupBox.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generalMasterSyncIntervalHourTrackBar)).EndInit();
            this.generalStaffAllocationGroupBox.ResumeLayout(false);
            this.generalStaffAllocationGroupBox.PerformLayout();
            this.generalStaffReallocationKindGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generalStaffAllocationResetMinuteTrackBar)).EndInit();
            this.generalQrGroupBox.ResumeLayout(false);
            this.generalQrGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalQrScanAreaRangeTrackBar)).EndInit();
            this.generalQrFrontCameraAllScreenGroup.ResumeLayout(false);
            this.generalNetworkGroupBox.ResumeLayout(false);
            this.generalNetworkGroupBox.PerformLayout();
            this.generalNetworkCheckNetworkGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generalNetworkReadTimeoutTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalNetworkConnectTimeoutTrackBar)).EndInit();
            this.generalDialogGroupBox.ResumeLayout(false);
            this.generalDialogGroupBox.PerformLayout();
            this.generalDialogTextSizeGroup.ResumeLayout(false);
            this.dosingCheck1TabPage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.dosingCheckCameraUiGroup.ResumeLayout(false);
            this.dosingCheckCameraUiGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckCameraResetIntervalTrackBar)).EndInit();
            this.dosingCheckConfirmGroup.ResumeLayout(false);
            this.dosingCheckConfirmGroup.PerformLayout();
            this.dosingCheckConfirmCompletedGroup.ResumeLayout(false);
            this.dosingCheckConfirmPendingGroup.ResumeLayout(false);
            this.dosingCheckConfirmStopGroup.ResumeLayout(false);
            this.dosingCheckConfirmContinueGroup.ResumeLayout(false);
            this.dosingCheckGeneralGroup.ResumeLayout(false);
            this.dosingCheckGeneralGroup.PerformLayout();
            this.dosingCheckGeneralLayoutGroup.ResumeLayout(false);
            this.dosingCheckGeneralPendingGroup.ResumeLayout(false);
            this.dosingCheckNetworkGroup.ResumeLayout(false);
            this.dosingCheckNetworkGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckNetworkReadTimeoutTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosingCheckNetworkConnectTimeoutTrackBar)).EndInit();
            this.dosingCheck2TabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.dosingCheckSoundGroup.ResumeLayout(false);
            this.dosingCheckSoundGroup.PerformLayout();
            this.dosingCheckQrScanCategorySpeechGroup.ResumeLayout(false);
            this.dosingCheckCameraScanVibrationGroup.ResumeLayout(false);
            this.dosingCheckSoundPanel.ResumeLayout(false);
            this.dosingCheckSoundNgGroup.ResumeLayout(false);
            this.dosingCheckErrorVibrationGroup.ResumeLayout(false);
            this.dosingCheckSpeechGroup.ResumeLayout(false);
            this.dosingCheckSoundOkGroup.ResumeLayout(false);
            this.planResultTabPage.ResumeLayout(false);
            this.planResultTabPanel.ResumeLayout(false);
            this.planGroup.ResumeLayout(false);
            this.planGroup.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.planGroupReasonUnregisteredFilterGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.planGroupReFleshIntervalTrackBar)).EndInit();
            this.planResultCommonGroup.ResumeLayout(false);
            this.planResultCommonGroup.PerformLayout();
            this.planResultCommonReasonRequiredStaffQrGroup.ResumeLayout(false);
            this.planResultCommonHoldGroup.ResumeLayout(false);
            this.registerPhotoTabPage.ResumeLayout(false);
            this.registerPhotoTabPanel.ResumeLayout(false);
            this.registerPhotoStaffQrGroup.ResumeLayout(false);
            this.registerPhotoStaffQrGroup.PerformLayout();
            this.registerPhotoRequiredStaffQrGroup.ResumeLayout(false);
            this.dosingCheckScreenTrasitiontGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
