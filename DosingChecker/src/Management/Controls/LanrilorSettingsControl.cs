/*
 * Lists the facilities that can be linked with Lanrilor and edits the selected facility's linkage
 * settings in the form below the list. Selecting a row reads that facility's settings, or empties
 * the form when the row has no 法人コード. ShowSettings then switches the form between creating and
 * saving: a creation unlocks the fields only a creation sends, plus 新規登録 and 自機関選択, while existing
 * settings unlock only 保存. 自機関選択 fills the creation fields from a dialog. A successful create or
 * save reloads the list, and the reload makes the same facility current again. _selected links
 * these steps: it keeps a repeated selection of the same row from being read twice, and it drops a
 * reply that arrives after another row was chosen.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Lanrilor;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using FacilityItem = WebService.Rest.Dto.WsRev2SettingsFacilityListRestResponseDto.FacilityItem;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// Lanrilor 連携設定: the facilities with their linkage codes; the selected facility's settings,
    /// created (新規登録) when it has none and can link, else saved (保存). The codes only a creation sends can't
    /// be changed afterwards.
    /// </summary>
    public class LanrilorSettingsControl : ManagementPageControl
    {
        /// <summary>
        /// A failed HTTP status is reported by the behavior passed to this repository, so the
        /// methods below only check IsSuccessfulStatusCode and stop.
        /// </summary>
        private readonly ILanrilorRestRepository _repository;
        private readonly DataGridView _grid;
        private readonly FlowLayoutPanel _editor;
        /// <summary>
        /// The five boxes from _sysKbn to _encryptZikikan are sent only by CreateAsync, so
        /// ShowSettings enables them only while creating.
        /// </summary>
        private readonly TextBox _hozinCode, _zikikanCode, _zikikanKbn, _sysKbn, _kbtKbn, _kKikanCode, _kKikanName, _encryptZikikan;
        private readonly CheckBox _linkStart, _residentSync, _staffSync, _residentAllocationUi, _staffAllocationUi;
        private readonly Label _statusLabel;
        private readonly ucCommandButton _createButton;
        private readonly ucCommandButton _saveButton;
        private readonly ucCommandButton _chooseZikikanButton;
        /// <summary>
        /// The facility whose settings the form shows. It is compared by reference with the current
        /// row's item.
        /// </summary>
        private FacilityItem _selected;

        public override ManagementKind Kind => ManagementKind.LanrilorSettings;

        public LanrilorSettingsControl()
        {
            _repository = new LanrilorRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // The Fill editor is added to Body before the Top grid, so the grid is docked first
            // and the editor takes the space that is left.
            _editor = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(0, 8, 0, 0) };
            Body.Controls.Add(_editor);
            // Arguments come in property and header pairs. The "?" in "?連携可" makes CanLink a check
            // column.
            _grid = AddGrid(Body, "facilityGrid", DockStyle.Top, "FacilityName", "施設名", "WsHozinCode", "法人コード", "WsZikikanCode", "自機関コード",
                "WsZikikanKbn", "自機関区分", "WsZikikanName", "自機関名", "DosingResultLinkStatusText", "実績連携", "CanLink", "?連携可");
            _grid.Height = 220;
            // The read runs inside RunAsync, so the progress is shown and an exception is logged
            // and reported, not thrown from the event.
            _grid.SelectionChanged += async (sender, e) => await RunAsync(SelectAsync, ErrorMessageResource.GetFailed);

            _hozinCode = Field("法人コード", "hozinCodeTextBox");
            _zikikanCode = Field("自機関コード", "zikikanCodeTextBox");
            _zikikanKbn = Field("自機関区分", "zikikanKbnTextBox");
            _sysKbn = Field("システム区分", "sysKbnTextBox");
            _kbtKbn = Field("個別区分", "kbtKbnTextBox");
            _kKikanCode = Field("関係機関コード", "kKikanCodeTextBox");
            _kKikanName = Field("関係機関名", "kKikanNameTextBox");
            _encryptZikikan = Field("暗号化自機関", "encryptZikikanTextBox");
            _linkStart = Check("服用実績を連携する", "linkStartCheckBox");
            _residentSync = Check("利用者を同期する", "residentSyncCheckBox");
            _staffSync = Check("職員を同期する", "staffSyncCheckBox");
            _residentAllocationUi = Check("利用者の割当画面を使う", "residentAllocationUiCheckBox");
            _staffAllocationUi = Check("職員の割当画面を使う", "staffAllocationUiCheckBox");
            // The fifth check box falls on an odd count (21), so it gets its break here and the
            // status label starts a new row.
            _editor.SetFlowBreak(_staffAllocationUi, true);
            _statusLabel = AddLabel(_editor, string.Empty);

            // CommandBar flows right to left, so the first button added, 保存, ends up rightmost.
            _saveButton = AddButton(CommandBar, "SaveButton", "保存", ucCommandButton.BackgroundColorType.Blue, SaveAsync, ErrorMessageResource.UpdateFailed);
            _createButton = AddButton(CommandBar, "CreateButton", "新規登録", ucCommandButton.BackgroundColorType.Green, CreateAsync, ErrorMessageResource.CreateFailed);
            _chooseZikikanButton = AddButton(CommandBar, "ChooseZikikanButton", "自機関選択", ucCommandButton.BackgroundColorType.Gray, ChooseZikikanAsync, ErrorMessageResource.GetFailed);
            Initialize();
            // Both buttons stay hidden until LoadAsync reads CanEdit and CanCreate.
            _saveButton.Visible = _createButton.Visible = false;
            // Starts the form in creating state with 新規登録 disabled, because _selected is still
            // null.
            ShowSettings(null);
        }

        private TextBox Field(string text, string name)
        {
            var label = AddLabel(_editor, text);
            label.AutoSize = false;
            label.Size = new Size(140, 30);
            var textBox = AddTextBox(_editor, name, 240);
            // Each field adds a label and a text box, so the count reaches a multiple of 4 after
            // every second field. For example, the second field's text box is control 4 and ends
            // the row, giving two fields per row.
            _editor.SetFlowBreak(textBox, _editor.Controls.Count % 4 == 0);
            return textBox;
        }

        private CheckBox Check(string text, string name)
        {
            var check = new CheckBox { Name = name, Text = text, Size = new Size(386, 30), Font = new Font("MS UI Gothic", 12F), Margin = new Padding(10, 8, 0, 0) };
            _editor.Controls.Add(check);
            // The eight fields use 16 controls, so check boxes 18 and 20 end their rows and each
            // row holds two check boxes.
            _editor.SetFlowBreak(check, _editor.Controls.Count % 2 == 0);
            return check;
        }

        protected override async Task LoadAsync()
        {
            var result = await _repository.FacilityListAsync(CancellationToken.None);
            if (!result.IsSuccessfulStatusCode) return;
            // Clearing _selected makes the row made current after rebinding read afresh, instead
            // of being skipped as already selected.
            var facilityId = _selected?.FacilityId;
            _selected = null;
            _saveButton.Visible = result.Result.CanEdit;
            _createButton.Visible = result.Result.CanCreate;
            // A null facility list binds as an empty grid.
            _grid.DataSource = result.Result.Facilities ?? Array.Empty<FacilityItem>();
            SelectRow<FacilityItem>(_grid, x => x.FacilityId == facilityId);
        }

        /// <summary>Reads the settings of the current row's facility; a facility without them shows an empty form to create them.</summary>
        private async Task SelectAsync()
        {
            var item = Current<FacilityItem>(_grid);
            // Repeated SelectionChanged events for the same row item do nothing.
            if (item == null || item == _selected) return;
            _selected = item;
            // A row without a 法人コード has no settings yet, so the empty creation form is shown
            // without asking the server.
            if (item.WsHozinCode == null)
            {
                ShowSettings(null);
                return;
            }
            var result = await _repository.FacilitySettingsAsync(item.FacilityId, CancellationToken.None);
            // The reply is used only if no other row was selected while it was awaited.
            if (result.IsSuccessfulStatusCode && _selected == item) ShowSettings(result.Result);
        }

        /// <summary>The settings (null: none yet, the form empty for a creation).</summary>
        private void ShowSettings(WsRev2GetFacilitySettingsRestResponseDto s)
        {
            var creating = s == null;
            _hozinCode.Text = s?.WsHozinCode;
            _zikikanCode.Text = s?.WsZikikanCode;
            _zikikanKbn.Text = s?.WsZikikanKbn;
            _sysKbn.Text = s?.WsSysKbn;
            _kbtKbn.Text = s?.WsKbtKbn;
            _kKikanCode.Text = s?.WsKKikanCode;
            _kKikanName.Text = s?.WsKKikanName;
            // The settings reply carries only an encryption status, shown in the label, so this
            // box is always empty outside a creation.
            _encryptZikikan.Text = string.Empty;
            // Result linking counts as on whenever a start time exists.
            _linkStart.Checked = s?.DosingResultLinkStartAt != null;
            _residentSync.Checked = s?.IsResidentSyncStart == true;
            _staffSync.Checked = s?.IsStaffSyncStart == true;
            _residentAllocationUi.Checked = s?.IsResidentAllocationUi == true;
            _staffAllocationUi.Checked = s?.IsStaffAllocationUi == true;
            _statusLabel.Text = creating
                ? "連携設定は未登録です。"
                : $"暗号化自機関：{s.WsEncryptZikikanStatus}　服用実績の連携開始：{s.DosingResultLinkStartAt?.ToString("yyyy/MM/dd HH:mm") ?? "なし"}";
            // 法人コード, 自機関コード and 自機関区分 stay editable in both states because SaveAsync sends them as
            // well.
            _sysKbn.Enabled = _kbtKbn.Enabled = _kKikanCode.Enabled = _kKikanName.Enabled = _encryptZikikan.Enabled = creating;
            // Creating also needs the row's CanLink to be true.
            _createButton.Enabled = _chooseZikikanButton.Enabled = creating && _selected?.CanLink == true;
            _saveButton.Enabled = !creating;
        }

        /// <summary>自機関選択: a zikikan of the uploaded zikikan files fills the codes of a creation.</summary>
        private Task ChooseZikikanAsync()
        {
            // The dialog is modal and synchronous. The completed task only fits the Func<Task>
            // that AddButton expects.
            using (var dialog = new WsZikikanUploadChooseDialog())
            {
                // Cancelling, or confirming with no selection, leaves the form unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedItem != null)
                {
                    var z = dialog.SelectedItem;
                    _hozinCode.Text = z.WsHozinCd;
                    _zikikanCode.Text = z.WsZikikanCd;
                    _zikikanKbn.Text = z.WsZikikanKbn;
                    _sysKbn.Text = z.WsSysKbn;
                    _kbtKbn.Text = z.WsKbtKbn;
                    _kKikanCode.Text = z.WsKKikanCode;
                    _kKikanName.Text = z.WsKikanName;
                    _encryptZikikan.Text = z.WsEncrypt;
                }
            }
            return Task.CompletedTask;
        }

        private async Task CreateAsync()
        {
            if (_selected == null) return;
            var req = new WsRev2CreateFacilitySettingsRestRequestDto
            {
                WsHozinCode = _hozinCode.Text,
                WsZikikanCode = _zikikanCode.Text,
                WsZikikanKbn = _zikikanKbn.Text,
                WsSysKbn = _sysKbn.Text,
                WsKbtKbn = _kbtKbn.Text,
                WsKKikanCode = _kKikanCode.Text,
                WsKKikanName = _kKikanName.Text,
                WsEncryptZikikan = _encryptZikikan.Text,
                EnabledDosingResultLinkStart = _linkStart.Checked,
                IsResidentSyncStart = _residentSync.Checked,
                IsStaffSyncStart = _staffSync.Checked,
                IsResidentAllocationUi = _residentAllocationUi.Checked,
                IsStaffAllocationUi = _staffAllocationUi.Checked,
            };
            // The reload reselects this facility, so the form then shows the newly created
            // settings.
            if ((await _repository.CreateFacilitySettingsAsync(_selected.FacilityId, req, CancellationToken.None)).IsSuccessfulStatusCode) await LoadAsync();
        }

        private async Task SaveAsync()
        {
            if (_selected == null) return;
            // The save request has no system, individual, related-institution or encryption
            // fields, which is why they are locked after creation.
            var req = new WsRev2SaveFacilitySettingsRestRequestDto
            {
                WsHozinCode = _hozinCode.Text,
                WsZikikanCode = _zikikanCode.Text,
                WsZikikanKbn = _zikikanKbn.Text,
                EnabledDosingResultLinkStart = _linkStart.Checked,
                IsResidentSyncStart = _residentSync.Checked,
                IsStaffSyncStart = _staffSync.Checked,
                IsResidentAllocationUi = _residentAllocationUi.Checked,
                IsStaffAllocationUi = _staffAllocationUi.Checked,
            };
            if ((await _repository.SaveFacilitySettingsAsync(_selected.FacilityId, req, CancellationToken.None)).IsSuccessfulStatusCode) await LoadAsync();
        }
    }
}
