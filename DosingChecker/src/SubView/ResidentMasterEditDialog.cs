/*
 * Edits one resident master record: the constructor picks new or modify mode from whether a
 * resident ID is given, and Load fetches screen permissions and, in modify mode, the resident
 * before ShowResident fills the controls. ShowResident also rebuilds the group list, resets the
 * photo state and applies permissions, so it is called again after a save that keeps the dialog
 * open. Input handlers only set _isEdited, or for the photo _isPhotoChanged, and the save and
 * remove handlers send the form to the repository. They report success to the caller through
 * IsChanged and CurrentResidentId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Utils;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 入居者マスタ編集画面
    /// 入居者の氏名・居室・生年月日・グループ・顔写真を登録、変更、削除する
    /// </summary>
    public class ResidentMasterEditDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>施設名</summary>
        private readonly string _facilityName;

        /// <summary>新規登録で選べるグループ (変更では読み込んだ入居者の割当グループを使う)</summary>
        private readonly GroupMastersLoadRestOutDto.GroupMasterLoadRestItem[] _groups;

        /// <summary>入居者マスタリポジトリ</summary>
        private readonly IResidentMasterRestRepository _repository;

        /// <summary>編集モード</summary>
        private FormEditMode _editMode;

        /// <summary>画面の権限</summary>
        private ResidentMasterSettingsInitializeRestOutDto _settings;

        /// <summary>読み込んだ入居者 (新規登録では null)</summary>
        private ResidentMasterSettingsLoadRestOutDto _resident;

        /// <summary>表示中の顔写真(Base64)、なしは null</summary>
        private string _photoBase64;

        /// <summary>顔写真を変更したかどうか</summary>
        private bool _isPhotoChanged;

        /// <summary>未保存の入力があるかどうか</summary>
        private bool _isEdited;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label facilityNameLabel;
        private Label facilityNameValueLabel;
        private Label rowNoLabel;
        private Label rowNoValueLabel;
        private Label localIdLabel;
        private Label localIdValueLabel;
        private Label nameLabel;
        private TextBox lastNameTextBox;
        private TextBox firstNameTextBox;
        private Label namePhoneticLabel;
        private TextBox lastNamePhoneticTextBox;
        private TextBox firstNamePhoneticTextBox;
        private Label roomLabel;
        private TextBox roomTextBox;
        private Label birthdayLabel;
        private TextBox birthdayTextBox;
        private Label groupLabel;
        private CheckedListBox groupCheckedListBox;
        private GroupBox photoGroupBox;
        private ExifPictureBox photoPictureBox;
        private ucCommandButton SelectPhotoButton;
        private ucCommandButton RemovePhotoButton;
        private ucCommandButton RemoveButton;
        private ucCommandButton SaveButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// 入居者マスタを変更したかどうか (登録・更新・削除を行った)
        /// </summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// 編集中の入居者ID (新規登録で未登録の間は null)
        /// </summary>
        public Guid? CurrentResidentId { get; private set; }

        protected override string ThisName => "入居者マスタ編集";

        /// <summary>
        /// 入居者マスタ編集画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="facilityName">施設名</param>
        /// <param name="residentId">変更する入居者ID、null は新規登録</param>
        /// <param name="groups">新規登録で選べるグループ</param>
        public ResidentMasterEditDialog(Guid facilityId, string facilityName, Guid? residentId, GroupMastersLoadRestOutDto.GroupMasterLoadRestItem[] groups)
        {
            // Controls must exist before anything else touches them, so the designer setup runs
            // first.
            this.InitializeComponent();

            this._facilityId = facilityId;
            this._facilityName = facilityName ?? string.Empty;
            this._groups = groups ?? Array.Empty<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>();
            this.CurrentResidentId = residentId;
            // A given resident ID means an existing record to change; null means a new
            // registration until a create succeeds.
            this._editMode = residentId != null ? FormEditMode.Modify : FormEditMode.New;
            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private async void ResidentMasterEditDialog_Load(object sender, EventArgs e)
        {
            try
            {
                base.Init();

                this.facilityNameValueLabel.Text = this._facilityName;

                // The inner finally releases the progress lock on every path, including the early
                // Close returns, before ShowResident runs.
                try
                {
                    base.VisibleToProgressLock();

                    var settings = await this._repository.ResidentMastersSettingsInitializeAsync(this._facilityId, CancellationToken.None);
                    // A non-success status closes the dialog without a message of its own here.
                    if (!settings.IsSuccessfulStatusCode)
                    {
                        this.Close();
                        return;
                    }
                    this._settings = settings.Result;

                    // The resident is loaded only in modify mode, and a failed load closes the
                    // dialog instead of showing an empty form.
                    if (this._editMode == FormEditMode.Modify && !await this.LoadResidentAsync())
                    {
                        this.Close();
                        return;
                    }
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }

                this.ShowResident();
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// 編集中の入居者を読み込む
        /// </summary>
        private async Task<bool> LoadResidentAsync()
        {
            // Fills _resident only on success; on a failed status it leaves the previous value in
            // place and returns false so callers can decide whether to close or skip the refresh.
            var resident = await this._repository.ResidentMastersSettingsLoadAsync(this._facilityId, this.CurrentResidentId.Value, CancellationToken.None);
            if (!resident.IsSuccessfulStatusCode)
            {
                return false;
            }
            this._resident = resident.Result;
            return true;
        }

        /// <summary>
        /// 入居者と権限を画面に表示する
        /// </summary>
        private void ShowResident()
        {
            var isNew = this._editMode == FormEditMode.New;

            // In modify mode _resident has been loaded, so RowNo is read directly; the other
            // fields use ?. because _resident stays null for a new entry.
            this.rowNoValueLabel.Text = isNew ? "(新規)" : this._resident.RowNo.ToString();
            this.localIdValueLabel.Text = this._resident?.LocalId ?? string.Empty;
            this.lastNameTextBox.Text = this._resident?.LastName ?? string.Empty;
            this.firstNameTextBox.Text = this._resident?.FirstName ?? string.Empty;
            this.lastNamePhoneticTextBox.Text = this._resident?.LastNamePhonetic ?? string.Empty;
            this.firstNamePhoneticTextBox.Text = this._resident?.FirstNamePhonetic ?? string.Empty;
            this.roomTextBox.Text = this._resident?.Room ?? string.Empty;
            // A stored birthday is shown as yyyy/MM/dd, and an absent one becomes an empty box.
            this.birthdayTextBox.Text = this._resident?.Birthday?.ToString("yyyy/MM/dd") ?? string.Empty;

            // グループ：新規は呼び出し元から渡されたグループ、変更は入居者の割当状態
            this.groupCheckedListBox.Items.Clear();
            // New entries list the caller's groups sorted by SortOrder, all unchecked; modify
            // lists the resident's allocation groups, with IsAllocation as both the starting check
            // and the baseline that saving compares against.
            var groupItems = isNew
                ? this._groups.OrderBy(x => x.SortOrder).Select(x => new GroupItem(x.RowNo, x.GroupName, false))
                : (this._resident.AllocationGroups ?? Array.Empty<ResidentMasterSettingsLoadRestOutDto.AllocationGroupItem>())
                    .OrderBy(x => x.SortOrder).Select(x => new GroupItem(x.GroupMasterRowNo, x.GroupName, x.IsAllocation));
            foreach (var item in groupItems)
            {
                this.groupCheckedListBox.Items.Add(item, item.IsAllocated);
            }

            // 顔写真
            this._photoBase64 = string.IsNullOrEmpty(this._resident?.PhotoBase64) ? null : this._resident.PhotoBase64;
            this._isPhotoChanged = false;
            // Hiding the photo box does not clear _photoBase64, so an existing photo is still
            // carried through a create.
            this.photoGroupBox.Visible = this._settings.CanImageView;
            this.photoPictureBox.SetJpeg(this._photoBase64);

            // 権限：新規は登録権限、変更は項目ごとの修正権限
            var canSave = isNew ? this._settings.CanCreate : this._settings.CanUpdate;
            this.SetNameReadOnly(!canSave || (!isNew && !this._settings.CanNameFieldUpdate));
            this.roomTextBox.ReadOnly = !canSave || (!isNew && !this._settings.CanRoomFieldUpdate);
            this.birthdayTextBox.ReadOnly = !canSave || (!isNew && !this._settings.CanBirthdayFieldUpdate);
            this.groupCheckedListBox.Enabled = canSave;
            this.SelectPhotoButton.Enabled = canSave && this._settings.CanImageEdit;
            this.RemovePhotoButton.Enabled = canSave && this._settings.CanImageEdit;
            this.SaveButton.Text = isNew ? "登録" : "更新";
            this.SaveButton.Enabled = canSave;
            this.RemoveButton.Visible = !isNew && this._settings.CanRemove;

            // Assigning the text boxes above raises TextChanged, which sets _isEdited through
            // Input_Changed, so the flag must be cleared last.
            this._isEdited = false;
        }

        /// <summary>
        /// Applies one read-only state to the four name and phonetic boxes, since one permission
        /// governs them together.
        /// </summary>
        private void SetNameReadOnly(bool readOnly)
        {
            foreach (var textBox in new[] { this.lastNameTextBox, this.firstNameTextBox, this.lastNamePhoneticTextBox, this.firstNamePhoneticTextBox })
            {
                textBox.ReadOnly = readOnly;
            }
        }

        /// <summary>
        /// 入力変更
        /// </summary>
        private void Input_Changed(object sender, EventArgs e)
        {
            // Wired to every text box in SetupTextBox, so any typing counts as an unsaved change
            // for CloseButton_Click.
            this._isEdited = true;
        }

        /// <summary>
        /// グループのチェック変更
        /// </summary>
        private void GroupCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, which is enough here because only
            // the flag is set.
            this._isEdited = true;
        }

        /// <summary>
        /// 写真選択ボタンクリック
        /// </summary>
        private async void SelectPhotoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means the user cancelled, and nothing changes.
                if (!DialogHelper.SelectJpegDialog(this, out var bytes))
                {
                    return;
                }

                // 送信サイズを抑えるため縮小する
                var resized = await ImageHelper.ResizeAsync(bytes);
                this.photoPictureBox.SetJpeg(resized);
                // The resized bytes, not the original file, become the Base64 string that the save
                // sends.
                this._photoBase64 = Convert.ToBase64String(resized);
                this._isPhotoChanged = true;
                this._isEdited = true;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "写真の読込でエラーが発生しました。");
                base.ShowErrorDialog("写真の読込でエラーが発生しました。");
            }
        }

        /// <summary>
        /// 写真削除ボタンクリック
        /// </summary>
        private void RemovePhotoButton_Click(object sender, EventArgs e)
        {
            // With no photo shown, the click changes nothing, so it does not mark the form as
            // edited.
            if (this._photoBase64 == null)
            {
                return;
            }

            this.photoPictureBox.SetJpeg((byte[])null);
            this._photoBase64 = null;
            // Marking a change with a null photo tells an update to delete the stored photo.
            this._isPhotoChanged = true;
            this._isEdited = true;
        }

        /// <summary>
        /// 登録・更新ボタンクリック
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Validation runs before the progress lock, so these early returns need no unlock.
            if (string.IsNullOrWhiteSpace(this.lastNameTextBox.Text) || string.IsNullOrWhiteSpace(this.firstNameTextBox.Text))
            {
                this.ShowWarningDialog("姓と名を入力してください。");
                return;
            }

            // 生年月日は空欄(未登録)か、日付として読める入力(全角・yyyyMMdd も可)
            var birthday = default(DateTime?);
            if (!string.IsNullOrWhiteSpace(this.birthdayTextBox.Text))
            {
                // parsed.Date drops any time part, so only the calendar day is sent.
                if (!BirthdayHelper.ParseBirthday(this.birthdayTextBox.Text, out var parsed))
                {
                    this.ShowWarningDialog("生年月日を正しく入力してください。(例：1940/04/01、19400401)");
                    return;
                }
                birthday = parsed.Date;
            }

            // These settings decide, separately for create and update, whether a success message
            // appears and whether the dialog closes.
            var parameter = Parameters.GetInstance().param.ResidentMasterEditParameter;
            var isNew = this._editMode == FormEditMode.New;
            // The items are paired with their current check state by index, so each group carries
            // both its baseline (IsAllocated) and its checked state.
            var groups = this.groupCheckedListBox.Items.Cast<GroupItem>()
                .Select((x, index) => (item: x, isChecked: this.groupCheckedListBox.GetItemChecked(index)))
                .ToArray();

            try
            {
                base.VisibleToProgressLock();

                bool isSuccess;
                string message;
                if (isNew)
                {
                    // Create sends every checked group and the current photo as is, which is null
                    // when there is none.
                    var result = await this._repository.ResidentMastersSettingsCreateAsync(this._facilityId, new ResidentMasterSettingsCreateRestInDto
                    {
                        LastName = this.lastNameTextBox.Text.Trim(),
                        FirstName = this.firstNameTextBox.Text.Trim(),
                        LastNamePhonetic = this.lastNamePhoneticTextBox.Text.Trim(),
                        FirstNamePhonetic = this.firstNamePhoneticTextBox.Text.Trim(),
                        Room = this.roomTextBox.Text.Trim(),
                        Birthday = birthday,
                        GroupMasterRowNoes = groups.Where(x => x.isChecked).Select(x => x.item.RowNo).ToArray(),
                        PhotoBase64 = this._photoBase64,
                    }, CancellationToken.None);
                    // Returning here still runs the finally below, so the progress lock is
                    // released.
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    isSuccess = result.Result.IsSuccess;
                    message = result.Result.Message;
                    if (isSuccess)
                    {
                        // Keeping the new ID lets the rest of this method reload the record and
                        // later updates or removes target it.
                        this.CurrentResidentId = result.Result.ResidentId;
                    }
                }
                else
                {
                    // Update sends only differences. Example: a group loaded as allocated and now
                    // unchecked goes to RemoveGroupMasterRowNoes, and one loaded unallocated and
                    // now checked goes to AllocationGroupMasterRowNoes. IsPhotoUpdate separates
                    // "remove photo" (true with null) from "leave photo alone" (false).
                    var result = await this._repository.ResidentMastersSettingsUpdateAsync(this._facilityId, this.CurrentResidentId.Value, new ResidentMasterSettingsUpdateRestInDto
                    {
                        LastName = this.lastNameTextBox.Text.Trim(),
                        FirstName = this.firstNameTextBox.Text.Trim(),
                        LastNamePhonetic = this.lastNamePhoneticTextBox.Text.Trim(),
                        FirstNamePhonetic = this.firstNamePhoneticTextBox.Text.Trim(),
                        Room = this.roomTextBox.Text.Trim(),
                        Birthday = birthday,
                        // 新たにチェックしたグループを割当、チェックを外したグループを解除
                        AllocationGroupMasterRowNoes = groups.Where(x => x.isChecked && !x.item.IsAllocated).Select(x => x.item.RowNo).ToArray(),
                        RemoveGroupMasterRowNoes = groups.Where(x => !x.isChecked && x.item.IsAllocated).Select(x => x.item.RowNo).ToArray(),
                        IsPhotoUpdate = this._isPhotoChanged,
                        UpdatePhotoBase64 = this._isPhotoChanged ? this._photoBase64 : null,
                    }, CancellationToken.None);
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    isSuccess = result.Result.IsSuccess;
                    message = result.Result.Message;
                }

                // A request that reaches the server but is rejected shows the server's message and
                // keeps the inputs for correction.
                if (!isSuccess)
                {
                    this.ShowWarningDialog(message);
                    return;
                }

                // IsChanged tells the caller to refresh; _isEdited is cleared so closing does not
                // warn.
                this.IsChanged = true;
                this._isEdited = false;

                if (isNew ? parameter.CreateSuccessVisibleToDialog : parameter.UpdateSuccessVisibleToDialog)
                {
                    this.ShowInfoDialog(isNew ? "入居者を登録しました。" : "入居者を更新しました。");
                }
                if (isNew ? parameter.CreateSuccessAutoClose : parameter.UpdateSuccessAutoClose)
                {
                    this.Close();
                    return;
                }

                // 閉じない場合は登録後の内容を読み直して変更として続ける
                this._editMode = FormEditMode.Modify;
                // Reloading rebuilds the group baselines and resets the photo flag, so a following
                // update sends only new differences. If the reload fails, the form keeps what was
                // typed.
                if (this.CurrentResidentId != null && await this.LoadResidentAsync())
                {
                    this.ShowResident();
                }
            }
            catch (Exception ex)
            {
                // isNew was read before the try, so the error text matches the operation that
                // failed.
                var message = isNew ? MessageResource.CreateFailed : MessageResource.UpdateFailed;
                base.LogError(ex, MethodBase.GetCurrentMethod(), message);
                base.ShowErrorDialog(message);
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms.
            if (!this.ShowYesNoDialogIsYes("入居者を削除しますか？"))
            {
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                // The button is visible only in modify mode, where CurrentResidentId was set by
                // the constructor or by a successful create.
                var result = await this._repository.ResidentMastersSettingsRemoveAsync(this._facilityId, this.CurrentResidentId.Value, new ResidentMasterSettingsRemoveRestInDto(), CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    this.ShowWarningDialog(result.Result.Message);
                    return;
                }

                this.IsChanged = true;
                this._isEdited = false;
                // The dialog closes only after a successful removal, with IsChanged set for the
                // caller.
                this.Close();
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "入居者の削除でエラーが発生しました。");
                base.ShowErrorDialog("入居者の削除でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The confirmation is asked only when there are unsaved edits and the parameter
            // enables the warning; a "No" keeps the dialog open.
            if (this._isEdited
                && Parameters.GetInstance().param.ResidentMasterEditParameter.NotSaveCloseWarning
                && !this.ShowYesNoDialogIsYes("保存されていない変更があります。閉じますか？"))
            {
                return;
            }

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 項目名ラベルを配置する
        /// </summary>
        private static void SetupLabel(Label label, string name, string text, int top)
        {
            // Labels sit at a fixed left of 12 and size themselves; callers move value labels to
            // the right afterwards.
            label.AutoSize = true;
            label.Font = new Font("MS UI Gothic", 11.25F);
            label.Location = new Point(12, top);
            label.Name = name;
            label.Text = text;
        }

        /// <summary>
        /// 入力欄を配置する
        /// </summary>
        private void SetupTextBox(TextBox textBox, string name, int left, int top, int width, int maxLength, int tabIndex)
        {
            textBox.Font = new Font("MS UI Gothic", 11.25F);
            textBox.Location = new Point(left, top);
            textBox.MaxLength = maxLength;
            textBox.Name = name;
            textBox.Size = new Size(width, 22);
            textBox.TabIndex = tabIndex;
            // Hooking TextChanged here is what makes every text box feed _isEdited.
            textBox.TextChanged += new EventHandler(this.Input_Changed);
        }

        /// <summary>
        /// ボタンを配置する
        /// </summary>
        private static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, Point location, int width, int tabIndex, EventHandler click)
        {
            // Command buttons share a fixed height of 42; only width, position, look and tab order
            // vary.
            ControlHelper.SetupCommandButton(button, name, text, color, icon, location, new Size(width, 42), click);
            button.TabIndex = tabIndex;
        }

        /// <summary>
        /// The whole layout is built in code, and the tab order runs from the name boxes through
        /// the groups and photo buttons to save, close and remove.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.facilityNameLabel = new Label();
            this.facilityNameValueLabel = new Label();
            this.rowNoLabel = new Label();
            this.rowNoValueLabel = new Label();
            this.localIdLabel = new Label();
            this.localIdValueLabel = new Label();
            this.nameLabel = new Label();
            this.lastNameTextBox = new TextBox();
            this.firstNameTextBox = new TextBox();
            this.namePhoneticLabel = new Label();
            this.lastNamePhoneticTextBox = new TextBox();
            this.firstNamePhoneticTextBox = new TextBox();
            this.roomLabel = new Label();
            this.roomTextBox = new TextBox();
            this.birthdayLabel = new Label();
            this.birthdayTextBox = new TextBox();
            this.groupLabel = new Label();
            this.groupCheckedListBox = new CheckedListBox();
            this.photoGroupBox = new GroupBox();
            this.photoPictureBox = new ExifPictureBox();
            this.SelectPhotoButton = new ucCommandButton();
            this.RemovePhotoButton = new ucCommandButton();
            this.RemoveButton = new ucCommandButton();
            this.SaveButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.photoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.FromArgb(128, 128, 255);
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("ＭＳ ゴシック", 15.75F);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Size = new Size(720, 40);
            this.titleLabel.Text = "入居者マスタ編集";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labels and inputs
            // 
            SetupLabel(this.facilityNameLabel, "facilityNameLabel", "施設名称", 58);
            SetupLabel(this.facilityNameValueLabel, "facilityNameValueLabel", string.Empty, 58);
            this.facilityNameValueLabel.Left = 120;
            SetupLabel(this.rowNoLabel, "rowNoLabel", "管理番号", 88);
            SetupLabel(this.rowNoValueLabel, "rowNoValueLabel", string.Empty, 88);
            this.rowNoValueLabel.Left = 120;
            SetupLabel(this.localIdLabel, "localIdLabel", "入居者ID", 118);
            SetupLabel(this.localIdValueLabel, "localIdValueLabel", string.Empty, 118);
            this.localIdValueLabel.Left = 120;
            SetupLabel(this.nameLabel, "nameLabel", "氏名(姓・名)", 152);
            this.SetupTextBox(this.lastNameTextBox, "lastNameTextBox", 120, 148, 170, 50, 0);
            this.SetupTextBox(this.firstNameTextBox, "firstNameTextBox", 296, 148, 170, 50, 1);
            SetupLabel(this.namePhoneticLabel, "namePhoneticLabel", "フリガナ", 186);
            this.SetupTextBox(this.lastNamePhoneticTextBox, "lastNamePhoneticTextBox", 120, 182, 170, 50, 2);
            this.SetupTextBox(this.firstNamePhoneticTextBox, "firstNamePhoneticTextBox", 296, 182, 170, 50, 3);
            SetupLabel(this.roomLabel, "roomLabel", "居室", 220);
            this.SetupTextBox(this.roomTextBox, "roomTextBox", 120, 216, 170, 50, 4);
            SetupLabel(this.birthdayLabel, "birthdayLabel", "生年月日", 254);
            this.SetupTextBox(this.birthdayTextBox, "birthdayTextBox", 120, 250, 170, 20, 5);
            // 
            // groupCheckedListBox
            // 
            SetupLabel(this.groupLabel, "groupLabel", "グループ", 288);
            this.groupCheckedListBox.CheckOnClick = true;
            this.groupCheckedListBox.Font = new Font("MS UI Gothic", 11.25F);
            this.groupCheckedListBox.Location = new Point(120, 286);
            this.groupCheckedListBox.Name = "groupCheckedListBox";
            this.groupCheckedListBox.Size = new Size(346, 130);
            this.groupCheckedListBox.TabIndex = 6;
            this.groupCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.GroupCheckedListBox_ItemCheck);
            // 
            // photoGroupBox
            // 
            this.photoGroupBox.Controls.Add(this.photoPictureBox);
            this.photoGroupBox.Controls.Add(this.SelectPhotoButton);
            this.photoGroupBox.Controls.Add(this.RemovePhotoButton);
            this.photoGroupBox.Font = new Font("MS UI Gothic", 11.25F);
            this.photoGroupBox.Location = new Point(482, 52);
            this.photoGroupBox.Name = "photoGroupBox";
            this.photoGroupBox.Size = new Size(226, 364);
            this.photoGroupBox.Text = "顔写真";
            // 
            // photoPictureBox
            // 
            this.photoPictureBox.BackColor = Color.White;
            this.photoPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.photoPictureBox.Location = new Point(13, 24);
            this.photoPictureBox.Name = "photoPictureBox";
            this.photoPictureBox.Size = new Size(200, 270);
            this.photoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            SetupButton(this.SelectPhotoButton, "SelectPhotoButton", "写真選択", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Search, new Point(13, 306), 97, 7, new EventHandler(this.SelectPhotoButton_Click));
            SetupButton(this.RemovePhotoButton, "RemovePhotoButton", "写真削除", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.None, new Point(116, 306), 97, 8, new EventHandler(this.RemovePhotoButton_Click));
            // 
            // command buttons
            // 
            SetupButton(this.RemoveButton, "RemoveButton", "削除", ucCommandButton.BackgroundColorType.Red, ucCommandButton.IconType.None, new Point(12, 432), 120, 11, new EventHandler(this.RemoveButton_Click));
            SetupButton(this.SaveButton, "SaveButton", "登録", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Update, new Point(462, 432), 120, 9, new EventHandler(this.SaveButton_Click));
            SetupButton(this.CloseButton, "CloseButton", "閉じる", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Close, new Point(588, 432), 120, 10, new EventHandler(this.CloseButton_Click));
            // 
            // ResidentMasterEditDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(720, 486);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.facilityNameLabel);
            this.Controls.Add(this.facilityNameValueLabel);
            this.Controls.Add(this.rowNoLabel);
            this.Controls.Add(this.rowNoValueLabel);
            this.Controls.Add(this.localIdLabel);
            this.Controls.Add(this.localIdValueLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.lastNameTextBox);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.namePhoneticLabel);
            this.Controls.Add(this.lastNamePhoneticTextBox);
            this.Controls.Add(this.firstNamePhoneticTextBox);
            this.Controls.Add(this.roomLabel);
            this.Controls.Add(this.roomTextBox);
            this.Controls.Add(this.birthdayLabel);
            this.Controls.Add(this.birthdayTextBox);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.groupCheckedListBox);
            this.Controls.Add(this.photoGroupBox);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResidentMasterEditDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入居者マスタ編集画面";
            this.Load += new EventHandler(this.ResidentMasterEditDialog_Load);
            this.photoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// グループ一覧の項目
        /// </summary>
        private class GroupItem
        {
            public GroupItem(long rowNo, string name, bool isAllocated)
            {
                this.RowNo = rowNo;
                this.Name = name ?? string.Empty;
                this.IsAllocated = isAllocated;
            }

            /// <summary>グループマスタROW番号</summary>
            public long RowNo { get; }

            /// <summary>グループ名</summary>
            public string Name { get; }

            /// <summary>読み込んだ時点で割り当てられていたかどうか</summary>
            public bool IsAllocated { get; }

            /// <summary>
            /// CheckedListBox shows each item through ToString, so the group name is what the user
            /// sees.
            /// </summary>
            public override string ToString() => this.Name;
        }
    }
}
