/*
 * Prints QR labels for medication schedules as a label sheet by plugging into the shared label
 * sheet dialog. It offers two sheet types and keeps the last chosen type and each type's margins
 * in this.param.param. To create the sheet, it builds the server request from the dialog's inputs
 * plus the labels given to the constructor, and returns the PDF as Base64.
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
    /// 服薬予定QRラベルシート印刷画面
    /// 選択したラベル用紙・印刷開始位置・余白でQRラベルシートのPDFをサーバで作成し表示する
    /// </summary>
    public class MedicationQrLabelSheetDialog : QrLabelSheetDialogBase
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>印刷するラベル</summary>
        private readonly MedicationQrLabelSheetCreateItem[] _items;

        /// <summary>服用タイミングマスタリポジトリ</summary>
        private readonly ITakeTimingMasterRestRepository _repository;

        protected override string ThisName => "服薬予定QRラベルシート印刷";

        /// <summary>
        /// 服薬予定QRラベルシート印刷画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="items">印刷するラベル</param>
        public MedicationQrLabelSheetDialog(Guid facilityId, MedicationQrLabelSheetCreateItem[] items)
        {
            this._facilityId = facilityId;
            // A null label array becomes an empty one, so the request always carries a non-null
            // LabelItems.
            this._items = items ?? Array.Empty<MedicationQrLabelSheetCreateItem>();
            this._repository = new TakeTimingMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 前回選んだラベル用紙(パラメータ)
        /// </summary>
        protected override int LastSheetTypeParameter
        {
            // The base dialog reads this on Load to preselect a sheet, and writes it when printing
            // starts.
            get => this.param.param.MedicationQRLabelSheetType;
            set => this.param.param.MedicationQRLabelSheetType = value;
        }

        /// <summary>
        /// この画面で選べるラベル用紙と、その余白を保存/取得する関数を作成する
        /// </summary>
        protected override IEnumerable<SheetTypeSetting> CreateSheetTypeSettings()
        {
            // Only Type1 and Type2 are offered, in that order, so only their radio buttons exist.
            // The base constructor calls this method before this class's constructor body runs.
            // The lambdas read this.param only when they are invoked, not here. Stored margins are
            // cast to int when loaded.
            return new[]
            {
                new SheetTypeSetting(LabelSheetType.Type1
                    , (left, top) => { this.param.param.MedicineQRLabelSheetAdjustLeftMarginMM = left; this.param.param.MedicineQRLabelSheetAdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.MedicineQRLabelSheetAdjustLeftMarginMM, (int)this.param.param.MedicineQRLabelSheetAdjustTopMarginMM)),
                new SheetTypeSetting(LabelSheetType.Type2
                    , (left, top) => { this.param.param.MedicineQRLabelSheetType2AdjustLeftMarginMM = left; this.param.param.MedicineQRLabelSheetType2AdjustTopMarginMM = top; }
                    , () => ((int)this.param.param.MedicineQRLabelSheetType2AdjustLeftMarginMM, (int)this.param.param.MedicineQRLabelSheetType2AdjustTopMarginMM)),
            };
        }

        /// <summary>
        /// QRラベルシートのPDFをサーバで作成する
        /// </summary>
        protected override async Task<(bool isSuccess, string message, string pdfBase64)?> CreateSheetPdfAsync(StateModel model)
        {
            // The dialog's inputs map one to one: model.Unit becomes Count, and
            // model.SelectPosition goes unchanged into StartIndexFromOne.
            var rr = await this._repository.CreateMedicationQrLabelSheetAsync(this._facilityId, new MedicationQrLabelSheetCreateRequestDto
            {
                LabelSheetType = (int)model.SheetType,
                Count = model.Unit,
                StartIndexFromOne = model.SelectPosition,
                LeftMarginOffsetMm = model.LeftMarginOffset,
                TopMarginOffsetMm = model.TopMarginOffset,
                LabelItems = this._items,
            }, CancellationToken.None);
            if (!rr.IsSuccessfulStatusCode)
            {
                // Null tells the base dialog that the HTTP call itself failed. This is distinct
                // from a server result whose IsSuccess is false.
                return null;
            }
            return (rr.Result.IsSuccess, rr.Result.Message, rr.Result.PdfBase64);
        }
    }
}
