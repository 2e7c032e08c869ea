/*
 * Lists the pharmacies a facility may use, fetched from the server, plus an extra "none" row whose
 * null ID clears the filter, and records the chosen row's ID and name. The class only supplies
 * hooks to MasterSelectCommonDialogBase: the columns, the loaded rows, the empty row, the test for
 * which row starts selected, and how a chosen row becomes the result. The facility and starting
 * pharmacy are fixed at construction and read by those hooks.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 薬局選択画面。施設で選択可能な薬局の一覧から1件を選択する。
    /// 先頭行の「選択しない」は薬局ID null（絞込み解除）を表す。
    /// </summary>
    public class PharmacyMasterSelectCommonDialog : MasterSelectCommonDialogBase<PharmacyMasterSelectCommonDialog.BindModel>
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>初期選択の薬局ID</summary>
        private readonly Guid? _initialPharmacyId;

        /// <summary>BFFリポジトリ</summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>選択された薬局ID（選択しない場合はnull）</summary>
        public Guid? SelectPharmacyId { get; private set; }

        /// <summary>選択された薬局名称（選択しない場合は空文字）</summary>
        public string SelectPharmacyName { get; private set; } = string.Empty;

        /// <summary>コンストラクタ</summary>
        public PharmacyMasterSelectCommonDialog(Guid facilityId, Guid? currentPharmacyId)
        {
            _facilityId = facilityId;
            _initialPharmacyId = currentPharmacyId;
            // The repository reports bad HTTP statuses through a behaviour object that is given
            // this dialog.
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>画面タイトル</summary>
        protected override string DialogTitle => "薬局選択";

        /// <summary>一覧の列</summary>
        protected override DataGridViewColumn[] CreateColumns()
        {
            return new DataGridViewColumn[]
            {
                CreateColumn("pharmacyCodeColumn", nameof(BindModel.PharmacyCode), "薬局コード", 120),
                CreateColumn("pharmacyNameColumn", nameof(BindModel.PharmacyName), "薬局名称", null),
            };
        }

        /// <summary>選択可能な薬局一覧を取得する</summary>
        protected override async Task<BindModel[]> LoadRowsAsync()
        {
            // CancellationToken.None means this load cannot be cancelled from here.
            var result = await _repository.InitializeTakeTimingMastersSettingsAsync(_facilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                // Null, unlike an empty array, marks a failed request; a successful reply with no
                // AllowPharmacies list gives an empty array instead.
                return null;
            }

            return (result.Result.AllowPharmacies ?? Array.Empty<WebService.Rest.Dto.PharmacySharedRestItem>())
                .Select(x => new BindModel
                {
                    PharmacyId = x.PharmacyId,
                    PharmacyCode = x.PharmacyCode,
                    PharmacyName = x.PharmacyName,
                })
                .ToArray();
        }

        /// <summary>「選択しない」行</summary>
        protected override BindModel CreateEmptyRow()
        {
            return new BindModel { PharmacyId = null, PharmacyCode = string.Empty, PharmacyName = "選択しない" };
        }

        /// <summary>現在の絞込み薬局の行かどうか</summary>
        protected override bool IsInitialRow(BindModel row)
        {
            // Nullable Guid equality is true for two nulls, so with no current pharmacy the "none"
            // row matches; with an ID set, only the row with that same ID matches.
            return row.PharmacyId == _initialPharmacyId;
        }

        /// <summary>選択結果を設定する</summary>
        protected override void SetResult(BindModel row)
        {
            SelectPharmacyId = row.PharmacyId;
            // The "none" row's display text is not used as a name: a null ID always yields an
            // empty name, matching the property's default.
            SelectPharmacyName = row.PharmacyId.HasValue ? row.PharmacyName : string.Empty;
        }

        /// <summary>一覧の行</summary>
        public class BindModel
        {
            /// <summary>薬局ID（「選択しない」はnull）</summary>
            public Guid? PharmacyId { get; set; }

            public string PharmacyCode { get; set; }

            public string PharmacyName { get; set; }
        }
    }
}
