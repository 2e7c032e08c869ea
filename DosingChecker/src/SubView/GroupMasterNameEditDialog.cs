/*
 * Lets the user create a group master name or rename an existing one for a facility. The
 * constructor fixes which of the two happens: an empty or null initial name means create, and any
 * other name means rename of the row given by editGroupRowNo. On save, the trimmed text is checked
 * and sent through the repository. DialogResult becomes OK only when both the HTTP status and the
 * result's IsSuccess flag are good.
 */
using Common;
using Common.Models;
using DosingChecker.Config;
using System;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;



namespace DosingChecker.SubView
{
    public partial class GroupMasterNameEditDialog : BaseClass
    {
        /// <summary>名称文字列の最大長さ</summary>
        public const int GroupNameLenMax = 20;


        /// <summary>初期グループ名、空なら新規作成、指定があれば編集</summary>
        private readonly string _initialGroupName;

        /// <summary>編集時のグループマスタID</summary>
        private readonly long? _editGroupRowNo;

        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>BFFリポジトリ</summary>
        private readonly IGroupMasterRepository _repository;



        /// <summary>入力されたグループ名</summary>
        public string EditText => textBox1.Text.Trim();



        /// <summary>コンストラクタ</summary>
        public GroupMasterNameEditDialog(Guid facilityId, long? editGroupRowNo, string initialGroupName = null)
        {
            InitializeComponent();

            // Null becomes empty, so the save handler's single IsNullOrEmpty test decides between
            // create and rename.
            _initialGroupName = initialGroupName ?? string.Empty;
            _facilityId = facilityId;
            _editGroupRowNo = editGroupRowNo;

            // The dialog itself is handed to the behavior object, and the save handler shows no
            // message of its own when a status code is not successful.
            _repository = new GroupMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }


        /// <summary>ウィンドウLoadイベント</summary>
        private void GroupMasterNameEditDialog_Load(object sender, EventArgs e)
        {
            base.Init();

            // 初期グループ名を設定
            textBox1.Text = _initialGroupName;
        }


        /// <summary>保存クリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // 入力チェック
            string inputTrimGroupName = textBox1.Text.Trim();
            // Trim runs first, so input made only of spaces counts as empty here.
            if (string.IsNullOrEmpty(inputTrimGroupName))
            { ShowWarningDialog("グループ名称が入力されていません。"); return; }
            // MaxLength only limits typing, and the text assigned in Load is not bound by it. A
            // 25-character initial name would still arrive here and be rejected.
            if (inputTrimGroupName.Length > GroupNameLenMax)
            { ShowWarningDialog($"グループ名称は{GroupNameLenMax}以内で入力してください。"); return; }


            // 新規登録
            if (string.IsNullOrEmpty(_initialGroupName))
            {
                BffRestResult<GroupMastersCreateRestOutDto> bffResult = await _repository.CreateMasterAsync(
                    _facilityId,
                    inputTrimGroupName, System.Threading.CancellationToken.None);
                // An unsuccessful status leaves the dialog open with the input intact, so the user
                // can press save again.
                if (!bffResult.IsSuccessfulStatusCode)
                { return; }
                else if (!bffResult.Result.IsSuccess)
                {
                    base.ShowErrorDialog(bffResult.Result.UserMessage);
                    return;
                }

                // On a modal form, setting DialogResult closes it, and ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
                return;
            }

            // 「初期グループ名」が存在する場合、編集扱い

            // 入力チェック
            if (string.Equals(_initialGroupName, inputTrimGroupName))
            { ShowWarningDialog("名称が変更されていません。"); return; }


            // Whether this is a rename is decided by _initialGroupName, not by the row number; a
            // null row number is sent as 0 by GetValueOrDefault.
            BffRestResult<GroupMastersUpdateRestOutDto> updateBffResult = await _repository.UpdateMasterAsync(
                _facilityId, 
                _editGroupRowNo.GetValueOrDefault(), 
                inputTrimGroupName, System.Threading.CancellationToken.None);

            if (!updateBffResult.IsSuccessfulStatusCode)
            { return; }
            else if (!updateBffResult.Result.IsSuccess)
            {
                // Unlike the create branch, a server-side rejection here is shown as a warning
                // rather than an error.
                base.ShowWarningDialog(updateBffResult.Result.UserMessage);
                return;
            }

            this.DialogResult = DialogResult.OK;
            return;
        }
    }
}
