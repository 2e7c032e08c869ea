/*
 * Shows a modal form for registering a timing master entry tied to an imported timing code and its
 * receive data. The constructor stores the IDs, the code and the timing kind, and fills the
 * read-only text boxes. On load the form fills the hour, minute and interval combo boxes and shows
 * only the panel for the stored kind. The register click turns the combo selections into a
 * request, sends it through the repository, and closes with OK only when both the HTTP status and
 * the service result report success.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.Proofit
{
    /// <summary>
    /// This dialog registers a timing master entry for an imported timing code. Regular medicines
    /// take a start and end time, and as-needed medicines take an interval in hours.
    /// </summary>
    public class ProofitTakeTimingRegisterDialog : Common.BaseClass
    {
        /// <summary>
        /// Sent as the first argument of the register call, outside the request DTO; the other IDs
        /// travel inside the DTO.
        /// </summary>
        private readonly Guid _facilityId;
        private readonly IProofitRestRepository _repository;
        private readonly Guid _receiveDataId;
        private readonly Guid _pharmacyId;
        private readonly Guid _packingMachineId;
        /// <summary>
        /// The request takes its code from this field, not from codeValueTextBox, although both
        /// hold the same constructor argument.
        /// </summary>
        private readonly string _timingCode;
        /// <summary>
        /// Fixed for the dialog's lifetime; it sets which panel is visible, whether the start/end
        /// check runs, and the IsTimeSet flag sent to the service.
        /// </summary>
        private readonly bool _selectIsTimeSet;

        private IContainer components;
        private Common.ucCommandButton CloseButton;
        private Label label1;
        private Label label2;
        private TextBox codeValueTextBox;
        private TextBox nameValueTextBox;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label9;
        private ComboBox toMinuteComboBox;
        private ComboBox toHourComboBox;
        private Label label8;
        private ComboBox fromMinuteComboBox;
        private ComboBox fromHourComboBox;
        private Label label6;
        private Label label7;
        private Label label10;
        private Label label11;
        private ComboBox intervalSetComboBox;
        private Label label12;
        private Common.ucCommandButton RegisterButton;
        private Panel timeSetPanel;
        private Panel intervalSetPanel;
        private TextBox timeSetKindValueTextBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="receiveDataId"></param>
        /// <param name="pharmacyId"></param>
        /// <param name="packingMachineId"></param>
        /// <param name="proofitTimingCode"></param>
        /// <param name="proofitTimingName"></param>
        /// <param name="selectIsTimeSet"></param>
        public ProofitTakeTimingRegisterDialog(Guid facilityId, Guid receiveDataId, Guid pharmacyId, Guid packingMachineId, string proofitTimingCode, string proofitTimingName, bool selectIsTimeSet)
        {
            // This runs first so the text boxes exist before their Text is assigned below.
            InitializeComponent();
            _facilityId = facilityId;
            _receiveDataId = receiveDataId;
            _pharmacyId = pharmacyId;
            _packingMachineId = packingMachineId;
            // Each dialog builds its own repository and passes itself to the status behavior
            // object.
            _repository = new ProofitRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            //取り込まれた服用時点情報を設定
            _timingCode = proofitTimingCode;
            _selectIsTimeSet = selectIsTimeSet;
            codeValueTextBox.Text = proofitTimingCode;
            nameValueTextBox.Text = proofitTimingName;
            timeSetKindValueTextBox.Text = (selectIsTimeSet) ? "定期薬[時間指定]" : "頓服薬[間隔指定]";
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void ProofitTakeTimingRegisterDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // lockAction leaves both buttons with their single Click subscription removed;
                // unlockAction restores exactly one subscription per button.
                Init(
                    lockAction: () =>
                    {
                        RegisterButton.Click -= RegisterButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                    },
                    unlockAction: () =>
                    {
                        // Removing before adding keeps each button at one handler.
                        // InitializeComponent already subscribes these handlers, so without the
                        // removal a click would run twice.
                        RegisterButton.Click -= RegisterButton_Click;
                        RegisterButton.Click += RegisterButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                        CloseButton.Click += CloseButton_Click;
                    });
                //時点登録用のコンボボックスを準備
                InitializeTimeComboBox();
                // This only toggles panel visibility, so it can run after the combo boxes are
                // filled without changing their selections.
                InitializeCondition();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(Common.ErrorMessageResource.FormInitializeError);
                // A load failure closes the dialog, so no half-initialized combo boxes are left
                // for GetInt to parse.
                Close();
            }
        }

        /// <summary>
        /// CloseButton also has DialogResult set to Cancel in InitializeComponent, so a close
        /// reports Cancel to the caller.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 時間指定用のコンボボックスの時を準備
        /// </summary>
        private void InitializeTimeComboBox()
        {
            // Items are stored as zero-padded strings, and GetInt parses them back. For example,
            // "07" becomes 7. Keep this format in step with GetInt.
            var hours = (Enumerable.Range(0, 24).Select((Func<int, object>)(x => x.ToString("D2")))).ToArray();
            // The list ends at 59 rather than 60, so 23:59 can be picked as the last minute of the
            // day, matching the "00:00～23:59" hint.
            var minutes = (new int[] { 0, 10, 20, 30, 40, 50, 59 }.Select((Func<int, object>)(x => x.ToString("D2")))).ToArray();
            // The hour and minute lists are built once and shared by both from and to boxes; each
            // box is cleared first, so a repeated load does not duplicate items.
            void SetHour(ComboBox hour)
            {
                hour.Items.Clear();
                hour.Items.AddRange(hours);
                // Selecting index 0 ensures SelectedItem is never null, which GetInt relies on.
                hour.SelectedIndex = 0;
            }
            void SetMinute(ComboBox minute)
            {
                minute.Items.Clear();
                minute.Items.AddRange(minutes);
                minute.SelectedIndex = 0;
            }
            SetHour(fromHourComboBox);
            SetMinute(fromMinuteComboBox);
            SetHour(toHourComboBox);
            SetMinute(toMinuteComboBox);

            //服用間隔
            var intervalHours = (Enumerable.Range(0, 25).Select((Func<int, object>)(x => x.ToString("D2")))).ToArray();
            intervalSetComboBox.Items.Clear();
            intervalSetComboBox.Items.AddRange(intervalHours);
            intervalSetComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 登録する服用時点に応じて、画面の活性状態を調整する。
        /// </summary>
        private void InitializeCondition()
        {
            // Only the panel for the imported timing kind is shown. The kind cannot be changed in
            // this dialog.
            timeSetPanel.Visible = _selectIsTimeSet;
            intervalSetPanel.Visible = !_selectIsTimeSet;
        }

        /// <summary>
        /// 登録後のイベント
        /// </summary>
        private async void RegisterButton_Click(object sender, EventArgs e)
        {
            try
            {
                //画面の検索条件値を変数に取得する
                var from = GetTimeSpan(fromHourComboBox, fromMinuteComboBox);
                var to = GetTimeSpan(toHourComboBox, toMinuteComboBox);
                // The interval is read for both kinds, because the request always carries it.
                var interval = GetInt(intervalSetComboBox);
                // 入力チェック 時間指定選択時に開始・終了時間がなければＮＧ
                if (_selectIsTimeSet && from.Equals(TimeSpan.Zero) && to.Equals(TimeSpan.Zero))
                {
                    ShowWarningDialog("開始時間・終了時間が指定されていません。");
                    return;
                }

                // Both time values and the interval are always sent. The hidden panel's inputs
                // keep the 00 that was selected at load, so the value for the unused kind is
                // always zero.
                var inDto = new TakeTimingMargeRegisterV2RestInDto
                {
                    Name = nameValueTextBox.Text,
                    TakeTimingCode = _timingCode, //取り込まれた服用時点コードに紐づくマスターで作成するので、そちらの値を指定する
                    IsTimeSet = _selectIsTimeSet, //取り込んだ服用時点マスターの時間指定の情報を使用する。
                    TimeFrom = from,
                    TimeTo = to,
                    IntervalHour = interval,
                    SortOrder = 0,//0で固定
                    ProofitReceiveDataId = _receiveDataId,
                    PharmacyId = _pharmacyId,
                    PackingMachineId = _packingMachineId
                };

                // Everything before this point is local validation; from here until the finally
                // block the progress lock is active.
                VisibleToProgressLock();
                // The lock is shown before the await so the user cannot click register again while
                // the request is pending.
                var result = await _repository.TakeTimingMasterMargeRegisterV2Async(_facilityId, inDto, CancellationToken.None);
                // A non-success HTTP status returns without showing a message here, and the dialog
                // stays open.
                if (result.IsSuccessfulStatusCode == false)
                {
                    return;
                }
                // The service can answer with a successful HTTP status but a rejected result. In
                // that case its user message is shown and the dialog stays open so the user can
                // retry.
                if (result.Result.IsSuccess == false)
                {
                    ShowErrorDialog(result.Result.UserMessage);
                    return;
                }

                ShowInfoDialog("登録が完了しました。");
                // Setting DialogResult on a modal dialog closes it and reports OK to the caller.
                DialogResult = DialogResult.OK;
                return;
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), Common.ErrorMessageResource.UpdateFailed);
                ShowErrorDialog(Common.ErrorMessageResource.UpdateFailed);
                return;
            }
            finally
            {
                // This unlock runs on every exit from the try, including the early return for the
                // input warning.
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// components is never assigned in this class, so the check keeps Dispose from calling into
        /// null before the base class disposes the controls.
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
        /// Builds the layout and subscribes Load and both button Click handlers once. The interval
        /// panel (y 180) and the time panel (y 241) sit at different heights, and only one of them
        /// is made visible at load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProofitTakeTimingRegisterDialog));
            CloseButton = new Common.ucCommandButton();
            label1 = new Label();
            label2 = new Label();
            codeValueTextBox = new TextBox();
            nameValueTextBox = new TextBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label9 = new Label();
            toMinuteComboBox = new ComboBox();
            toHourComboBox = new ComboBox();
            label8 = new Label();
            fromMinuteComboBox = new ComboBox();
            fromHourComboBox = new ComboBox();
            label6 = new Label();
            label7 = new Label();
            label10 = new Label();
            label11 = new Label();
            intervalSetComboBox = new ComboBox();
            label12 = new Label();
            RegisterButton = new Common.ucCommandButton();
            timeSetPanel = new Panel();
            intervalSetPanel = new Panel();
            timeSetKindValueTextBox = new TextBox();
            timeSetPanel.SuspendLayout();
            intervalSetPanel.SuspendLayout();
            SuspendLayout();
            // 
            // CloseButton
            // 
            CloseButton.ActiveBackgroundImage = resources.GetObject("CloseButton.ActiveBackgroundImage") as System.Drawing.Bitmap;
            CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            CloseButton.BackgroundImage = resources.GetObject("CloseButton.BackgroundImage") as System.Drawing.Image;
            CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
            CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            CloseButton.DefaultBackgroundImage = resources.GetObject("CloseButton.DefaultBackgroundImage") as System.Drawing.Bitmap;
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.DisabledBackgroundImage = resources.GetObject("CloseButton.DisabledBackgroundImage") as System.Drawing.Bitmap;
            CloseButton.FlatAppearance.BorderSize = 0;
            CloseButton.FlatStyle = FlatStyle.Flat;
            CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            CloseButton.ForeColor = System.Drawing.Color.Black;
            CloseButton.HoverBackgtroundImage = resources.GetObject("CloseButton.HoverBackgtroundImage") as System.Drawing.Bitmap;
            CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            CloseButton.ImagePerSize = 0.5F;
            CloseButton.Location = new System.Drawing.Point(572, 423);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(120, 42);
            CloseButton.TabIndex = 1;
            CloseButton.Text = "閉じる";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += CloseButton_Click;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label1.Location = new System.Drawing.Point(12, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(168, 39);
            label1.TabIndex = 2;
            label1.Text = "服用時点コード";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label2.Location = new System.Drawing.Point(14, 75);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(166, 39);
            label2.TabIndex = 3;
            label2.Text = "服用時点名称";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // codeValueTextBox
            // 
            codeValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            codeValueTextBox.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            codeValueTextBox.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            codeValueTextBox.Location = new System.Drawing.Point(186, 22);
            codeValueTextBox.Name = "codeValueTextBox";
            codeValueTextBox.ReadOnly = true;
            codeValueTextBox.Size = new System.Drawing.Size(492, 31);
            codeValueTextBox.TabIndex = 4;
            // 
            // nameValueTextBox
            // 
            nameValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameValueTextBox.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            nameValueTextBox.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            nameValueTextBox.Location = new System.Drawing.Point(186, 79);
            nameValueTextBox.Name = "nameValueTextBox";
            nameValueTextBox.ReadOnly = true;
            nameValueTextBox.Size = new System.Drawing.Size(492, 31);
            nameValueTextBox.TabIndex = 5;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label3.Location = new System.Drawing.Point(13, 126);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(166, 47);
            label3.TabIndex = 4;
            label3.Text = "時間設定種別";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label4.Location = new System.Drawing.Point(4, 1);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(150, 43);
            label4.TabIndex = 7;
            label4.Text = "開始時間";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label5.Location = new System.Drawing.Point(12, 72);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(142, 43);
            label5.TabIndex = 8;
            label5.Text = "終了時間";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label9.Location = new System.Drawing.Point(276, 86);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(22, 24);
            label9.TabIndex = 79;
            label9.Text = "：";
            // 
            // toMinuteComboBox
            // 
            toMinuteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            toMinuteComboBox.FlatStyle = FlatStyle.Flat;
            toMinuteComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F);
            toMinuteComboBox.ForeColor = System.Drawing.Color.Black;
            toMinuteComboBox.FormattingEnabled = true;
            toMinuteComboBox.Location = new System.Drawing.Point(313, 82);
            toMinuteComboBox.MaxDropDownItems = 30;
            toMinuteComboBox.Name = "toMinuteComboBox";
            toMinuteComboBox.Size = new System.Drawing.Size(96, 32);
            toMinuteComboBox.TabIndex = 81;
            // 
            // toHourComboBox
            // 
            toHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            toHourComboBox.FlatStyle = FlatStyle.Flat;
            toHourComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F);
            toHourComboBox.ForeColor = System.Drawing.Color.Black;
            toHourComboBox.FormattingEnabled = true;
            toHourComboBox.Location = new System.Drawing.Point(174, 82);
            toHourComboBox.MaxDropDownItems = 24;
            toHourComboBox.Name = "toHourComboBox";
            toHourComboBox.Size = new System.Drawing.Size(96, 32);
            toHourComboBox.TabIndex = 80;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label8.Location = new System.Drawing.Point(276, 10);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(22, 24);
            label8.TabIndex = 76;
            label8.Text = "：";
            // 
            // fromMinuteComboBox
            // 
            fromMinuteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fromMinuteComboBox.FlatStyle = FlatStyle.Flat;
            fromMinuteComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F);
            fromMinuteComboBox.ForeColor = System.Drawing.Color.Black;
            fromMinuteComboBox.FormattingEnabled = true;
            fromMinuteComboBox.Location = new System.Drawing.Point(313, 6);
            fromMinuteComboBox.MaxDropDownItems = 30;
            fromMinuteComboBox.Name = "fromMinuteComboBox";
            fromMinuteComboBox.Size = new System.Drawing.Size(96, 32);
            fromMinuteComboBox.TabIndex = 77;
            // 
            // fromHourComboBox
            // 
            fromHourComboBox.BackColor = System.Drawing.Color.White;
            fromHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fromHourComboBox.FlatStyle = FlatStyle.Flat;
            fromHourComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F);
            fromHourComboBox.ForeColor = System.Drawing.Color.Black;
            fromHourComboBox.FormattingEnabled = true;
            fromHourComboBox.Location = new System.Drawing.Point(174, 6);
            fromHourComboBox.MaxDropDownItems = 24;
            fromHourComboBox.Name = "fromHourComboBox";
            fromHourComboBox.Size = new System.Drawing.Size(96, 32);
            fromHourComboBox.TabIndex = 73;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label6.ForeColor = System.Drawing.Color.Red;
            label6.Location = new System.Drawing.Point(424, 17);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(159, 19);
            label6.TabIndex = 75;
            label6.Text = "※ 00:00～23:59";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label7.Location = new System.Drawing.Point(269, 50);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(34, 24);
            label7.TabIndex = 74;
            label7.Text = "～";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label10.ForeColor = System.Drawing.Color.Red;
            label10.Location = new System.Drawing.Point(424, 93);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(159, 19);
            label10.TabIndex = 82;
            label10.Text = "※ 00:00～23:59";
            // 
            // label11
            // 
            label11.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            label11.Location = new System.Drawing.Point(-8, 1);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(162, 43);
            label11.TabIndex = 83;
            label11.Text = "服薬間隔";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // intervalSetComboBox
            // 
            intervalSetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            intervalSetComboBox.FlatStyle = FlatStyle.Flat;
            intervalSetComboBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F);
            intervalSetComboBox.ForeColor = System.Drawing.Color.Black;
            intervalSetComboBox.FormattingEnabled = true;
            intervalSetComboBox.Location = new System.Drawing.Point(174, 6);
            intervalSetComboBox.MaxDropDownItems = 24;
            intervalSetComboBox.Name = "intervalSetComboBox";
            intervalSetComboBox.Size = new System.Drawing.Size(96, 32);
            intervalSetComboBox.TabIndex = 84;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label12.ForeColor = System.Drawing.Color.Red;
            label12.Location = new System.Drawing.Point(276, 13);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(99, 19);
            label12.TabIndex = 85;
            label12.Text = "※ 0～24H";
            // 
            // RegisterButton
            // 
            RegisterButton.ActiveBackgroundImage = resources.GetObject("RegisterButton.ActiveBackgroundImage") as System.Drawing.Bitmap;
            RegisterButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            RegisterButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            RegisterButton.BackgroundImage = resources.GetObject("RegisterButton.BackgroundImage") as System.Drawing.Image;
            RegisterButton.BackgroundImageLayout = ImageLayout.Stretch;
            RegisterButton.CustomIcon = Common.ucCommandButton.IconType.None;
            RegisterButton.DefaultBackgroundImage = resources.GetObject("RegisterButton.DefaultBackgroundImage") as System.Drawing.Bitmap;
            RegisterButton.DisabledBackgroundImage = resources.GetObject("RegisterButton.DisabledBackgroundImage") as System.Drawing.Bitmap;
            RegisterButton.FlatAppearance.BorderSize = 0;
            RegisterButton.FlatStyle = FlatStyle.Flat;
            RegisterButton.Font = new System.Drawing.Font("メイリオ", 12F);
            RegisterButton.ForeColor = System.Drawing.Color.White;
            RegisterButton.HoverBackgtroundImage = resources.GetObject("RegisterButton.HoverBackgtroundImage") as System.Drawing.Bitmap;
            RegisterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RegisterButton.ImagePerSize = 0.5F;
            RegisterButton.Location = new System.Drawing.Point(446, 423);
            RegisterButton.Name = "RegisterButton";
            RegisterButton.Size = new System.Drawing.Size(120, 42);
            RegisterButton.TabIndex = 86;
            RegisterButton.Text = "新規登録";
            RegisterButton.UseVisualStyleBackColor = true;
            RegisterButton.Click += RegisterButton_Click;
            // 
            // timeSetPanel
            // 
            timeSetPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            timeSetPanel.Controls.Add(fromHourComboBox);
            timeSetPanel.Controls.Add(label4);
            timeSetPanel.Controls.Add(label5);
            timeSetPanel.Controls.Add(label7);
            timeSetPanel.Controls.Add(label6);
            timeSetPanel.Controls.Add(label10);
            timeSetPanel.Controls.Add(fromMinuteComboBox);
            timeSetPanel.Controls.Add(label9);
            timeSetPanel.Controls.Add(label8);
            timeSetPanel.Controls.Add(toMinuteComboBox);
            timeSetPanel.Controls.Add(toHourComboBox);
            timeSetPanel.Location = new System.Drawing.Point(12, 241);
            timeSetPanel.Name = "timeSetPanel";
            timeSetPanel.Size = new System.Drawing.Size(676, 129);
            timeSetPanel.TabIndex = 87;
            // 
            // intervalSetPanel
            // 
            intervalSetPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            intervalSetPanel.Controls.Add(intervalSetComboBox);
            intervalSetPanel.Controls.Add(label11);
            intervalSetPanel.Controls.Add(label12);
            intervalSetPanel.Location = new System.Drawing.Point(12, 180);
            intervalSetPanel.Name = "intervalSetPanel";
            intervalSetPanel.Size = new System.Drawing.Size(676, 46);
            intervalSetPanel.TabIndex = 88;
            // 
            // timeSetKindValueTextBox
            // 
            timeSetKindValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            timeSetKindValueTextBox.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            timeSetKindValueTextBox.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            timeSetKindValueTextBox.Location = new System.Drawing.Point(185, 134);
            timeSetKindValueTextBox.Name = "timeSetKindValueTextBox";
            timeSetKindValueTextBox.ReadOnly = true;
            timeSetKindValueTextBox.Size = new System.Drawing.Size(492, 31);
            timeSetKindValueTextBox.TabIndex = 89;
            // 
            // ProofitTakeTimingRegisterDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            ClientSize = new System.Drawing.Size(704, 477);
            Controls.Add(timeSetKindValueTextBox);
            Controls.Add(label3);
            Controls.Add(intervalSetPanel);
            Controls.Add(timeSetPanel);
            Controls.Add(RegisterButton);
            Controls.Add(nameValueTextBox);
            Controls.Add(codeValueTextBox);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(CloseButton);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(720, 516);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(720, 516);
            Name = "ProofitTakeTimingRegisterDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PROOFIT 1D連携 服用時点マスタ条件指定画面";
            Load += ProofitTakeTimingRegisterDialog_Load;
            timeSetPanel.ResumeLayout(false);
            timeSetPanel.PerformLayout();
            intervalSetPanel.ResumeLayout(false);
            intervalSetPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Combines two selections into a time of day with zero seconds; for example "08" and "30"
        /// give 08:30:00. The lists top out at 23 and 59, so the result stays below one day.
        /// </summary>
        internal static TimeSpan GetTimeSpan(ComboBox hour, ComboBox minute) => new TimeSpan(GetInt(hour), GetInt(minute), 0);

        /// <summary>
        /// This throws if nothing is selected or the item is not numeric. The only caller,
        /// RegisterButton_Click, catches that as an update failure.
        /// </summary>
        internal static int GetInt(ComboBox c) => int.Parse(c.SelectedItem.ToString());
    }
}
