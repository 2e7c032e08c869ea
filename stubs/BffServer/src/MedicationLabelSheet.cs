// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The plan screen's QR label sheet (TakeTimingMasterRestRepository.CreateMedicationQrLabelSheetAsync):
// the A4 label sheet of LabelSheets.cs, each label drawn with its colour bar, QR, resident, taking
// point and day.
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
            var labels = req.LabelItems ?? Array.Empty<MedicationQrLabelSheetCreateItem>();
            var (pdf, refusal) = CreateLabelSheetPdf(MedicationLabelSheets, req.LabelSheetType, req.Count, req.StartIndexFromOne, req.LeftMarginOffsetMm, req.TopMarginOffsetMm, labels,
                (canvas, label, x, y, widthMm, heightMm) =>
                {
                    var image = iTextSharp.text.Image.GetInstance(MedicationLabelPng(label, widthMm, heightMm));
                    image.ScaleAbsolute(widthMm * PointsPerMm, heightMm * PointsPerMm);
                    image.SetAbsolutePosition(x, y);
                    canvas.AddImage(image);
                });
            return refusal != null
                ? new MedicationQrLabelSheetCreateResponseDto { IsSuccess = false, Message = refusal }
                : new MedicationQrLabelSheetCreateResponseDto { IsSuccess = true, Message = string.Empty, PdfBase64 = pdf };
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
