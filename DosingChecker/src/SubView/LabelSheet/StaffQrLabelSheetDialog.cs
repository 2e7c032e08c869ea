/*
 * Supplies the staff-specific parts of a QR label sheet dialog to QrLabelSheetDialogBase: its
 * title, the stored last sheet type, the selectable sheet types with their margin delegates, and
 * the server call that builds the PDF from staff row numbers fixed at construction. It follows the
 * same shape as the resident dialog, but offers only Type1 and Type2 and keeps everything under
 * the staff parameter names.
 */
namespace DosingChecker.SubView.LabelSheet
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Common;
    using DosingChecker.Config;
    using WebService.Rest.Dto;
    using WebService.Rest.Repository;

    /// <summary>
    /// 職員QRラベルシート印刷画面
    /// 選択したラベル用紙・印刷開始位置・余白でQRラベルシートのPDFをサーバで作成し表示する
    /// </summary>
    public class StaffQrLabelSheetDialog : QrLabelSheetDialogBase
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>印刷する職員の管理番号</summary>
        private readonly long[] _staffRowNoes;

        /// <summary>職員マスタリポジトリ</summary>
        private readonly IStaffMasterRestRepository _repository;

        protected override string ThisName => "職員QRラベルシート印刷";

        /// <summary>
        /// 職員QRラベルシート印刷画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="staffRowNoes">印刷する職員の管理番号</param>
        public StaffQrLabelSheetDialog(Guid facilityId, long[] staffRowNoes)
        {
            this._facilityId = facilityId;
            // Null row numbers are replaced by an empty array, so the request never sends a null
            // list.
            this._staffRowNoes = staffRowNoes ?? Array.Empty<long>();
            this._repository = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 前回選んだラベル用紙(パラメータ)
        /// </summary>
        protected override int LastSheetTypeParameter
        {
            // This is stored apart from the resident setting, so each dialog remembers its own
            // last sheet type.
            get => this.param.param.StaffQRLabelSheetType;
            set => this.param.param.StaffQRLabelSheetType = value;
        }

        /// <summary>
        /// この画面で選べるラベル用紙と、その余白を保存/取得する関数を作成する
        /// </summary>
        protected override IEnumerable<SheetTypeSetting> CreateSheetTypeSettings()
        {
            // Only two sheet types are offered here. Each keeps its own left and top margin pair,
            // and Type1 uses the unsuffixed parameter names.
            return new[]
            {
                new SheetTypeSetting(LabelSheetType.Type1
                    , (left, top) => { this.param.param.StaffQRLabelSheetAdjustLeftMarginMM = left; this.param.param.StaffQRLabelSheetAdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.StaffQRLabelSheetAdjustLeftMarginMM, (int)this.param.param.StaffQRLabelSheetAdjustTopMarginMM)),
                new SheetTypeSetting(LabelSheetType.Type2
                    , (left, top) => { this.param.param.StaffQRLabelSheetType2AdjustLeftMarginMM = left; this.param.param.StaffQRLabelSheetType2AdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.StaffQRLabelSheetType2AdjustLeftMarginMM, (int)this.param.param.StaffQRLabelSheetType2AdjustTopMarginMM)),
            };
        }

        /// <summary>
        /// QRラベルシートのPDFをサーバで作成する
        /// </summary>
        protected override async Task<(bool isSuccess, string message, string pdfBase64)?> CreateSheetPdfAsync(StateModel model)
        {
            // Layout values are read from the StateModel at call time, while the facility ID and
            // staff row numbers are the constructor values. The request cannot be cancelled from
            // here.
            var rr = await this._repository.CreateStaffQrLabelSheetAsync(this._facilityId, new StaffQrLabelSheetCreateRequestDto
            {
                LabelSheetType = (int)model.SheetType,
                Count = model.Unit,
                StartIndexFromOne = model.SelectPosition,
                LeftMarginOffsetMm = model.LeftMarginOffset,
                TopMarginOffsetMm = model.TopMarginOffset,
                StaffRowNoes = this._staffRowNoes,
            }, CancellationToken.None);
            // Null means the HTTP status was not successful. Any successful status returns the
            // server's IsSuccess, Message and PdfBase64, even when IsSuccess is false.
            if (!rr.IsSuccessfulStatusCode)
            {
                return null;
            }
            return (rr.Result.IsSuccess, rr.Result.Message, rr.Result.PdfBase64);
        }
    }
}
