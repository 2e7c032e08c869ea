// Part of the stand-in of the BFF REST server (the server behind 013_WebServiceRest's repositories).
// The plan screen's QR label sheet (TakeTimingMasterRestRepository.CreateMedicationQrLabelSheetAsync):
// an A4 PDF of labels in the grid of the chosen sheet, each label drawn with its colour bar, QR,
// resident, taking point and day, each as many times as asked, from the chosen position on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>The sheets of the dialog: label width and height (mm), rows and columns on A4.</summary>
        private static readonly Dictionary<int, (float Width, float Height, int Rows, int Columns)> MedicationLabelSheets = new Dictionary<int, (float, float, int, int)>
        {
            { 1, (30f, 30f, 8, 6) },
            { 2, (35f, 12f, 20, 5) },
        };

        [Route("POST", Api + "facilities/{facilityId}/plans/medicationQr/labelSheet/create")]
        private MedicationQrLabelSheetCreateResponseDto MedicationQrLabelSheetCreate(BffRequest request)
        {
            ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormQrPrint);
            var req = request.Body<MedicationQrLabelSheetCreateRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            MedicationQrLabelSheetCreateResponseDto Refuse(string message) => new MedicationQrLabelSheetCreateResponseDto { IsSuccess = false, Message = message };
            if (!MedicationLabelSheets.TryGetValue(req.LabelSheetType, out var sheet))
            {
                return Refuse("ラベルシートの種類が正しくありません。");
            }
            if (req.StartIndexFromOne < 1 || req.StartIndexFromOne > sheet.Rows * sheet.Columns)
            {
                return Refuse("印刷位置が正しくありません。");
            }
            var labels = (req.LabelItems ?? Array.Empty<MedicationQrLabelSheetCreateItem>()).SelectMany(x => Enumerable.Repeat(x, Math.Max(req.Count, 0))).ToArray();
            if (labels.Length == 0)
            {
                return Refuse("印刷するラベルがありません。");
            }

            const float PointsPerMm = 72f / 25.4f;
            var left = ((210f - sheet.Width * sheet.Columns) / 2 + req.LeftMarginOffsetMm) * PointsPerMm;
            var top = ((297f - sheet.Height * sheet.Rows) / 2 + req.TopMarginOffsetMm) * PointsPerMm;
            using (var pdf = new MemoryStream())
            {
                var document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
                var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, pdf);
                document.Open();
                var position = req.StartIndexFromOne - 1;
                foreach (var label in labels)
                {
                    if (position == sheet.Rows * sheet.Columns)
                    {
                        document.NewPage();
                        position = 0;
                    }
                    var image = iTextSharp.text.Image.GetInstance(MedicationLabelPng(label, sheet.Width, sheet.Height));
                    image.ScaleAbsolute(sheet.Width * PointsPerMm, sheet.Height * PointsPerMm);
                    image.SetAbsolutePosition(left + position % sheet.Columns * sheet.Width * PointsPerMm, document.PageSize.Height - top - (position / sheet.Columns + 1) * sheet.Height * PointsPerMm);
                    writer.DirectContent.AddImage(image);
                    position++;
                }
                document.Close();
                return new MedicationQrLabelSheetCreateResponseDto { IsSuccess = true, Message = string.Empty, PdfBase64 = Convert.ToBase64String(pdf.ToArray()) };
            }
        }

        /// <summary>One label as a PNG at 8 dots per mm: the colour bar on the left, the QR, then the texts beside it (wide labels) or under it.</summary>
        private static byte[] MedicationLabelPng(MedicationQrLabelSheetCreateItem label, float widthMm, float heightMm)
        {
            const int Dots = 8;
            var wide = widthMm >= heightMm * 2;
            var qrMm = wide ? heightMm - 2 : Math.Min(widthMm - 4, heightMm * 0.6f);
            using (var bitmap = new Bitmap((int)(widthMm * Dots), (int)(heightMm * Dots), PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                using (var bar = new SolidBrush(Color.FromArgb(label.BarColor)))
                using (var font = new Font("MS Gothic", (wide ? (heightMm - 2) / 3.6f : (heightMm - qrMm - 2) / 3.6f) * Dots, GraphicsUnit.Pixel))
                using (var qr = new Bitmap((int)(qrMm * Dots), (int)(qrMm * Dots)))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(bar, 0, 0, 2 * Dots, bitmap.Height);
                    var qrImage = qr;
                    Common.QR.CreateQR(ref qrImage, label.QrText ?? string.Empty, 1);
                    g.DrawImage(qrImage, 3 * Dots, Dots);
                    var text = string.Join("\n", new[] { label.FullName, label.DosingName, label.PlanDatePrintData?.ToString("yyyy/MM/dd") }.Where(x => !string.IsNullOrEmpty(x)));
                    var area = wide
                        ? new RectangleF((4 + qrMm) * Dots, Dots, (widthMm - qrMm - 5) * Dots, (heightMm - 2) * Dots)
                        : new RectangleF(3 * Dots, (qrMm + 1.5f) * Dots, (widthMm - 4) * Dots, (heightMm - qrMm - 2) * Dots);
                    g.DrawString(text, font, Brushes.Black, area);
                }
                using (var png = new MemoryStream())
                {
                    bitmap.Save(png, ImageFormat.Png);
                    return png.ToArray();
                }
            }
        }
    }
}
