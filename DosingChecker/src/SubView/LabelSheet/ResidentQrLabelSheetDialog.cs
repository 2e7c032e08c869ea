/*
 * Supplies the resident-specific parts of a QR label sheet dialog to QrLabelSheetDialogBase: its
 * title, the stored parameter that remembers the last sheet type, four sheet types with their own
 * margin save and load delegates, and the server call that builds the PDF. The facility ID and
 * resident row numbers are fixed at construction and sent unchanged with every request. Sheet
 * type, count, start position and margin offsets come from the StateModel passed to
 * CreateSheetPdfAsync.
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
    /// 入居者QRラベルシート印刷画面
    /// 選択したラベル用紙・印刷開始位置・余白でQRラベルシートのPDFをサーバで作成し表示する
    /// </summary>
    public class ResidentQrLabelSheetDialog : QrLabelSheetDialogBase
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>印刷する入居者の管理番号</summary>
        private readonly long[] _residentRowNoes;

        /// <summary>入居者マスタリポジトリ</summary>
        private readonly IResidentMasterRestRepository _repository;

        protected override string ThisName => "入居者QRラベルシート印刷";

        /// <summary>
        /// 入居者QRラベルシート印刷画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="residentRowNoes">印刷する入居者の管理番号</param>
        public ResidentQrLabelSheetDialog(Guid facilityId, long[] residentRowNoes)
        {
            this._facilityId = facilityId;
            // A null list becomes an empty array, so the request DTO never carries null resident
            // row numbers.
            this._residentRowNoes = residentRowNoes ?? Array.Empty<long>();
            // The repository is created once per dialog and reused for every PDF request.
            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 前回選んだラベル用紙(パラメータ)
        /// </summary>
        protected override int LastSheetTypeParameter
        {
            // The last chosen sheet type is kept as an int in the shared parameter object, apart
            // from the staff dialog's own setting.
            get => this.param.param.ResidentQRLabelSheetType;
            set => this.param.param.ResidentQRLabelSheetType = value;
        }

        /// <summary>
        /// この画面で選べるラベル用紙と、その余白を保存/取得する関数を作成する
        /// </summary>
        protected override IEnumerable<SheetTypeSetting> CreateSheetTypeSettings()
        {
            // Each sheet type has its own pair of left and top margin parameters: Type1 uses the
            // names without a type suffix, and Types 2 to 4 use suffixed names. The save delegate
            // writes both values, and the load delegate returns them as an int tuple in (left,
            // top) order.
            return new[]
            {
                new SheetTypeSetting(LabelSheetType.Type1
                    , (left, top) => { this.param.param.ResidentQRLabelSheetAdjustLeftMarginMM = left; this.param.param.ResidentQRLabelSheetAdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.ResidentQRLabelSheetAdjustLeftMarginMM, (int)this.param.param.ResidentQRLabelSheetAdjustTopMarginMM)),
                new SheetTypeSetting(LabelSheetType.Type2
                    , (left, top) => { this.param.param.ResidentQRLabelSheetType2AdjustLeftMarginMM = left; this.param.param.ResidentQRLabelSheetType2AdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.ResidentQRLabelSheetType2AdjustLeftMarginMM, (int)this.param.param.ResidentQRLabelSheetType2AdjustTopMarginMM)),
                new SheetTypeSetting(LabelSheetType.Type3
                    , (left, top) => { this.param.param.ResidentQRLabelSheetType3AdjustLeftMarginMM = left; this.param.param.ResidentQRLabelSheetType3AdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.ResidentQRLabelSheetType3AdjustLeftMarginMM, (int)this.param.param.ResidentQRLabelSheetType3AdjustTopMarginMM)),
                new SheetTypeSetting(LabelSheetType.Type4
                    , (left, top) => { this.param.param.ResidentQRLabelSheetType4AdjustLeftMarginMM = left; this.param.param.ResidentQRLabelSheetType4AdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.ResidentQRLabelSheetType4AdjustLeftMarginMM, (int)this.param.param.ResidentQRLabelSheetType4AdjustTopMarginMM)),
            };
        }

        /// <summary>
        /// QRラベルシートのPDFをサーバで作成する
        /// </summary>
        protected override async Task<(bool isSuccess, string message, string pdfBase64)?> CreateSheetPdfAsync(StateModel model)
        {
            // The sheet type is sent as its enum's int value, and SelectPosition goes into
            // StartIndexFromOne unchanged. CancellationToken.None means the request cannot be
            // cancelled from this dialog.
            var rr = await this._repository.CreateResidentQrLabelSheetAsync(this._facilityId, new ResidentQrLabelSheetCreateRequestDto
            {
                LabelSheetType = (int)model.SheetType,
                Count = model.Unit,
                StartIndexFromOne = model.SelectPosition,
                LeftMarginOffsetMm = model.LeftMarginOffset,
                TopMarginOffsetMm = model.TopMarginOffset,
                ResidentRowNoes = this._residentRowNoes,
            }, CancellationToken.None);
            // A non-success HTTP status returns null with no message. A successful status always
            // returns the server's IsSuccess, Message and PdfBase64 as a tuple, even when
            // IsSuccess is false.
            if (!rr.IsSuccessfulStatusCode)
            {
                return null;
            }
            // PdfBase64 is passed on as the base64 text the server returned; nothing is decoded
            // here.
            return (rr.Result.IsSuccess, rr.Result.Message, rr.Result.PdfBase64);
        }
    }
}
