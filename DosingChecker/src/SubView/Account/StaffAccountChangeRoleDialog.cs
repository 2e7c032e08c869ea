/*
 * Changes the roles assigned to one staff account through a checked list. On load it fetches the
 * facility's selectable roles and the staff's current roles, then checks the current ones. List
 * positions match _roles, which the change button uses to map checked indices back to role IDs. In
 * single-role mode each new check clears the other boxes. The change is sent only when the checked
 * set differs from the loaded one, and success closes with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.Account
{
    /// <summary>
    /// スタッフアカウント情報変更（ロール）。
    /// 複数ロールが無効な場合は1つのロールのみ選択できる。
    /// </summary>
    public class StaffAccountChangeRoleDialog : BaseClass
    {
        /// <summary>施設情報のID</summary>
        private readonly Guid _facilityId;

        /// <summary>スタッフ情報のID</summary>
        private readonly Guid _staffId;

        /// <summary>複数ロールを割当て可能か</summary>
        private readonly bool _enableManyRole;

        /// <summary>Restリポジトリ：スタッフ情報</summary>
        private readonly IStaffMasterRestRepository _staffRepo;

        /// <summary>選択可能なロール（一覧の並び順）</summary>
        private StaffMasterAccountRolesRestItem[] _roles = Array.Empty<StaffMasterAccountRolesRestItem>();

        /// <summary>変更前のロールID</summary>
        private Guid[] _beforeRoleIds = Array.Empty<Guid>();

        /// <param name="facilityId">施設情報のID</param>
        /// <param name="staffId">スタッフ情報のID</param>
        /// <param name="enableManyRole">複数ロールを割当て可能か</param>
        public StaffAccountChangeRoleDialog(Guid facilityId, Guid staffId, bool enableManyRole)
        {
            _staffRepo = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            _facilityId = facilityId;
            _staffId = staffId;
            _enableManyRole = enableManyRole;

            InitializeComponent();

            guideLabel.Text = enableManyRole
                ? "割当てるロールを選択してください。（複数選択可）"
                : "割当てるロールを選択してください。";
        }

        /// <summary>画面ロード：選択可能なロールと現在のロールを取得する</summary>
        private async void StaffAccountChangeRoleDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The first callback detaches DoButton_Click. The second removes before adding, so
                // however often it runs the handler stays subscribed exactly once.
                Init(
                    () =>
                    {
                        this.DoButton.Click -= new EventHandler(this.DoButton_Click);
                    },
                    () =>
                    {
                        this.DoButton.Click -= new EventHandler(this.DoButton_Click);
                        this.DoButton.Click += new EventHandler(this.DoButton_Click);
                    });

                base.VisibleToProgressLock();

                // Roles load before the staff settings, and either failure closes the dialog
                // before the list is filled.
                var rolesResult = await _staffRepo.StaffMasterAccountRolesAsync(_facilityId, CancellationToken.None);
                // 異常ステータスはリポジトリの振る舞いで通知済み
                if (!rolesResult.IsSuccessfulStatusCode)
                {
                    this.Close();
                    return;
                }

                var staffResult = await _staffRepo.StaffMastersSettingsLoadAsync(_facilityId, _staffId, CancellationToken.None);
                if (!staffResult.IsSuccessfulStatusCode)
                {
                    this.Close();
                    return;
                }

                // A null array from either call counts as empty, which gives an empty list or no
                // boxes checked.
                _roles = rolesResult.Result.Roles ?? Array.Empty<StaffMasterAccountRolesRestItem>();
                _beforeRoleIds = (staffResult.Result.Roles ?? Array.Empty<StaffMasterSettingsLoadRestOutDto.StaffMasterSettingsLoadRestRole>())
                    .Select(x => x.Id)
                    .ToArray();

                roleListBox.Items.Clear();
                foreach (var role in _roles)
                {
                    // Item i is _roles[i]. A role starts checked when its ID is among the staff's
                    // current roles.
                    roleListBox.Items.Add(role.Name, _beforeRoleIds.Contains(role.Id));
                }
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                this.Close();
            }
            finally
            {
                // Runs on every path, including the early closes.
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>複数ロールが無効な場合、チェックしたロール以外のチェックを外す</summary>
        private void RoleListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state applies, so CheckedIndices does not yet include
            // e.Index. The unchecks below raise this again with Unchecked and return here.
            if (_enableManyRole || e.NewValue != CheckState.Checked)
            {
                return;
            }

            // The indices are copied first because SetItemChecked changes CheckedIndices during
            // the loop; with item 1 checked, checking item 3 unchecks 1.
            foreach (int index in roleListBox.CheckedIndices.Cast<int>().ToArray())
            {
                if (index != e.Index)
                {
                    roleListBox.SetItemChecked(index, false);
                }
            }
        }

        /// <summary>実行ボタン</summary>
        private async void DoButton_Click(object sender, EventArgs e)
        {
            var afterRoleIds = roleListBox.CheckedIndices
                .Cast<int>()
                .Select(i => _roles[i].Id)
                .ToArray();

            // Equal length and no ID outside the old set count as unchanged, in any order. Before
            // {A, B} and after {B, A} warn, as do two empty sets, but unchecking everything sends
            // an empty array.
            if (afterRoleIds.Length == _beforeRoleIds.Length && !afterRoleIds.Except(_beforeRoleIds).Any())
            {
                this.ShowWarningDialog("ロールが変更されていません。");
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                var result = await _staffRepo.StaffMasterAccountChangeRolesAsync(
                    _facilityId,
                    _staffId,
                    new StaffMasterAccountChangeRoleRestInDto
                    {
                        RoleIds = afterRoleIds
                    },
                    CancellationToken.None);
                // 失敗時は画面を開いたままにし、選択をやり直せるようにする
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception shows its message and keeps the dialog open.
                this.ShowErrorDialog(ex.Message);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }

            // Reached only on a successful status, after the finally block has released the
            // progress lock.
            this.ShowInfoDialog("ロールの変更が完了しました。");

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>閉じるボタン</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private Label guideLabel;
        private CheckedListBox roleListBox;
        private ucCommandButton DoButton;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.guideLabel = new Label();
            this.roleListBox = new CheckedListBox();
            this.DoButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // guideLabel
            // 
            this.guideLabel.AutoSize = true;
            this.guideLabel.Font = new Font("MS UI Gothic", 12F);
            this.guideLabel.Location = new Point(12, 12);
            this.guideLabel.Name = "guideLabel";
            this.guideLabel.TabIndex = 0;
            // 
            // roleListBox
            // 
            this.roleListBox.CheckOnClick = true;
            this.roleListBox.Font = new Font("MS UI Gothic", 12F);
            this.roleListBox.IntegralHeight = false;
            this.roleListBox.Location = new Point(12, 40);
            this.roleListBox.Name = "roleListBox";
            this.roleListBox.Size = new Size(396, 240);
            this.roleListBox.TabIndex = 1;
            this.roleListBox.ItemCheck += new ItemCheckEventHandler(this.RoleListBox_ItemCheck);
            // 
            // DoButton
            // 
            this.DoButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.DoButton.CustomIcon = ucCommandButton.IconType.None;
            this.DoButton.Location = new Point(162, 292);
            this.DoButton.Name = "DoButton";
            this.DoButton.Size = new Size(120, 42);
            this.DoButton.TabIndex = 2;
            this.DoButton.Text = "変更";
            this.DoButton.UseVisualStyleBackColor = true;
            this.DoButton.Click += new EventHandler(this.DoButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(288, 292);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // StaffAccountChangeRoleDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(420, 346);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DoButton);
            this.Controls.Add(this.roleListBox);
            this.Controls.Add(this.guideLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StaffAccountChangeRoleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "スタッフアカウント情報変更（ロール）";
            this.Load += new EventHandler(this.StaffAccountChangeRoleDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
