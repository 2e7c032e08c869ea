/*
 * A Windows Forms dialog for creating or editing one staff record of a facility, hosting a single
 * edit control that fills the window and does the editing. The constructor builds a staff
 * repository and a settings repository, stores the facility and staff identifiers and chooses the
 * edit mode. On Load it runs the base initialization and passes both repositories, the mode, the
 * identifiers and the dialog itself to the control. IsChanged and CurrentStaffId read through to
 * the control, and fall back to false and null if it does not exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Controls;
using DosingChecker.Share;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 職員マスタ編集画面
    /// </summary>
    public class StaffMasterEditDialog : BaseClass, IContentProgress
    {
        /// <summary>
        /// 施設ID
        /// </summary>
        private readonly Guid _facilityId;


        /// <summary>
        /// 施設名
        /// </summary>
        private readonly string _facilityName;

        /// <summary>
        /// 選択された職員ID
        /// </summary>
        private readonly Guid? _calledStaffId;

        /// <summary>
        /// 編集モード
        /// </summary>
        private readonly FormEditMode _editMode;

        /// <summary>
        /// 職員マスタリポジトリ
        /// </summary>
        private readonly IStaffMasterRestRepository _repository;

        /// <summary>
        /// 施設設定リポジトリ
        /// </summary>
        private readonly ISettingsRepository _secretPolicyRepo;

        private IContainer components;
        private StaffMasterEditControl staffMasterEditControl1;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsChanged => staffMasterEditControl1?.IsChanged ?? false;

        /// <summary>
        /// カレント職員ID
        /// </summary>
        public Guid? CurrentStaffId => staffMasterEditControl1?.CurrentStaffId;

        /// <summary>
        /// 職員マスタ編集画面
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="facilityName"></param>
        /// <param name="staffId"></param>
        public StaffMasterEditDialog(Guid facilityId, string facilityName, Guid? staffId)
        {
            //repository生成

            this._repository = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            // The settings repository gets a suspend behavior for unexpected HTTP status codes,
            // while the staff repository gets a notify behavior bound to this dialog.
            this._secretPolicyRepo = new SettingsRepository(new BffIllegalHttpStatusCodeSuspendMessageBoxBehavior());

            this._facilityId = facilityId;
            this._facilityName = facilityName;
            this._calledStaffId = staffId;

            // A null staffId opens an empty record in New mode; any Guid opens that staff member
            // in Modify mode.
            this._editMode = staffId != null ? FormEditMode.Modify : FormEditMode.New;

            // The fields are set before the control is created here and Load is wired, so they
            // hold their values when Load first reads them.
            this.InitializeComponent();
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void StaffMasterEditDialog_Load(object sender, EventArgs e)
        {
            // The handler is async void, so a failure in base.Init or the awaited control setup is
            // caught here, logged and reported, and the dialog closes.
            try
            {
                //初期化
                base.Init();

                // Passing this as the last argument hands the control the dialog's progress
                // methods.
                await this.staffMasterEditControl1.InitializeAsync(this._repository, _secretPolicyRepo, this._editMode, this._calledStaffId, this._facilityId, this._facilityName, this);
            }
            catch (Exception ex)
            {
                //ログ出力
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());

                //エラーダイアログ表示
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);

                //閉じる
                base.Close();
            }
        }

        /// <summary>
        /// プログレスの表示設定
        /// </summary>
        public void VisibleProgress()
        {
            base.VisibleToProgressLock();
        }

        /// <summary>
        /// プログレスの非表示設定
        /// </summary>
        public void HiddenProgress()
        {
            base.InvisibleToProgressUnlock();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.staffMasterEditControl1 = new StaffMasterEditControl();
            this.SuspendLayout();
            // 
            // staffMasterEditControl1
            // 
            this.staffMasterEditControl1.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.staffMasterEditControl1.Dock = DockStyle.Fill;
            this.staffMasterEditControl1.IsChanged = false;
            this.staffMasterEditControl1.Location = new Point(0, 0);
            this.staffMasterEditControl1.Name = "staffMasterEditControl1";
            this.staffMasterEditControl1.Size = new Size(801, 424);
            this.staffMasterEditControl1.TabIndex = 0;
            // 
            // StaffMasterEditDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new Size(801, 424);
            this.Controls.Add(this.staffMasterEditControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(759, 463);
            this.Name = "StaffMasterEditDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "職員マスタ編集画面";
            this.Load += new EventHandler(this.StaffMasterEditDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
