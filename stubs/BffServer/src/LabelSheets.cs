// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The QR label sheets the resident and staff masters print (labelSheet/create): an A4 PDF (made by
// iTextSharp.LGPLv2.Core) of the sheet's label grid, each label holding a person's QR (encoded by
// ZXing.Net) and text, from the start position chosen, each person as many times as asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ZXing;
using ZXing.QrCode;

namespace BffServer
{
    /// <summary>One person's label: the QR's data and the lines of text beside it.</summary>
    internal sealed class QrLabel
    {
        public QrLabel(string qr, params string[] lines)
        {
            Qr = qr;
            Lines = lines.Where(x => !string.IsNullOrEmpty(x)).ToArray();
        }

        public string Qr { get; }

        public string[] Lines { get; }
    }

    internal sealed partial class BffServer
    {
        private const float PointsPerMm = 72f / 25.4f;

        /// <summary>Each label sheet type (LabelSheetType): a label's width and height in mm, the rows and the columns of a sheet.</summary>
        private static readonly Dictionary<int, (float Width, float Height, int Rows, int Columns)> LabelSheets = new Dictionary<int, (float, float, int, int)>
        {
            { 1, (30f, 30f, 8, 6) },
            { 2, (35f, 12f, 20, 5) },
            { 3, (56f, 30f, 9, 3) },
            { 4, (60f, 20f, 12, 3) },
        };

        /// <summary>The PDF (Base64) of the labels, each count times, from the start position; or why it can't be made.</summary>
        private static (string Pdf, string Refusal) CreateLabelSheetPdf(int sheetType, int count, int startIndexFromOne, int leftMarginMm, int topMarginMm, QrLabel[] labels)
        {
            var font = LabelFont();
            return CreateLabelSheetPdf(LabelSheets, sheetType, count, startIndexFromOne, leftMarginMm, topMarginMm, labels,
                (canvas, label, x, y, widthMm, heightMm) => DrawLabel(canvas, font, label, x, y, widthMm * PointsPerMm, heightMm * PointsPerMm));
        }

        /// <summary>
        /// The PDF (Base64) of an A4 sheet of the type's label grid, centred and moved by the margins,
        /// the labels each count times from the start position on, each drawn by draw at its cell (x and
        /// y in points, width and height in mm); or why it can't be made.
        /// </summary>
        private static (string Pdf, string Refusal) CreateLabelSheetPdf<T>(Dictionary<int, (float Width, float Height, int Rows, int Columns)> sheets, int sheetType, int count, int startIndexFromOne, int leftMarginMm, int topMarginMm, T[] labels, Action<PdfContentByte, T, float, float, float, float> draw)
        {
            if (!sheets.TryGetValue(sheetType, out var sheet))
            {
                return (null, "ラベルシートの種類が正しくありません。");
            }
            if (startIndexFromOne < 1 || startIndexFromOne > sheet.Rows * sheet.Columns)
            {
                return (null, "印刷位置が正しくありません。");
            }
            if (count < 1 || labels.Length == 0)
            {
                return (null, "印刷するラベルがありません。");
            }

            var page = PageSize.A4;
            var left = (page.Width - sheet.Columns * sheet.Width * PointsPerMm) / 2 + leftMarginMm * PointsPerMm;
            var top = page.Height - (page.Height - sheet.Rows * sheet.Height * PointsPerMm) / 2 - topMarginMm * PointsPerMm;
            using (var stream = new MemoryStream())
            {
                var document = new Document(page, 0, 0, 0, 0);
                var writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                var canvas = writer.DirectContent;
                var position = startIndexFromOne - 1;
                foreach (var label in labels.SelectMany(x => Enumerable.Repeat(x, count)))
                {
                    if (position == sheet.Rows * sheet.Columns)
                    {
                        document.NewPage();
                        position = 0;
                    }
                    var x = left + position % sheet.Columns * sheet.Width * PointsPerMm;
                    var y = top - (position / sheet.Columns + 1) * sheet.Height * PointsPerMm;
                    draw(canvas, label, x, y, sheet.Width, sheet.Height);
                    position++;
                }
                document.Close();
                return (Convert.ToBase64String(stream.ToArray()), null);
            }
        }

        /// <summary>The QR at the label's left, as large as its height allows, and the text lines at its right or under it.</summary>
        private static void DrawLabel(PdfContentByte canvas, BaseFont font, QrLabel label, float x, float y, float width, float height)
        {
            var padding = 1.5f * PointsPerMm;
            var qrSize = Math.Min(width, height) - 2 * padding;
            var matrix = new QRCodeWriter().encode(label.Qr, BarcodeFormat.QR_CODE, 0, 0, new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } });
            var module = qrSize / matrix.Width;
            for (var row = 0; row < matrix.Height; row++)
            {
                for (var column = 0; column < matrix.Width; column++)
                {
                    if (matrix[column, row])
                    {
                        canvas.Rectangle(x + padding + column * module, y + height - padding - (row + 1) * module, module, module);
                    }
                }
            }
            canvas.Fill();

            // A square label has no room beside the QR: its text goes over the QR's lower edge, small.
            var beside = width - qrSize - 3 * padding > 8 * PointsPerMm;
            var fontSize = beside ? Math.Min(9f, (height - 2 * padding) / Math.Max(1, label.Lines.Length) * 0.8f) : 5f;
            var textX = beside ? x + qrSize + 2 * padding : x + padding;
            var textY = beside ? y + height - padding - fontSize : y + padding / 2;
            canvas.BeginText();
            canvas.SetFontAndSize(font, fontSize);
            foreach (var line in beside ? label.Lines : label.Lines.Take(1))
            {
                canvas.ShowTextAligned(PdfContentByte.ALIGN_LEFT, line, textX, textY, 0);
                textY -= fontSize * 1.2f;
            }
            canvas.EndText();
        }

        /// <summary>
        /// The machine's IPA Gothic (Debian's fonts-ipafont-gothic, which the program's start needs too),
        /// embedded; Helvetica, which draws no Japanese, when there is none.
        /// </summary>
        private static BaseFont LabelFont()
        {
            var path = Directory.Exists("/usr/share/fonts") ? Directory.EnumerateFiles("/usr/share/fonts", "ipag.ttf", SearchOption.AllDirectories).FirstOrDefault() : null;
            return path != null
                ? BaseFont.CreateFont(path, BaseFont.IDENTITY_H, BaseFont.EMBEDDED)
                : BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, BaseFont.NOT_EMBEDDED);
        }
    }
}
