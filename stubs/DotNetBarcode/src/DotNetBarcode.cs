// Stand-in for the DotNetBarcode class of the outside DotNetBarcode library (not served by NuGet).
// Only the members Velnelin.Common.Barcode.BarcodeCreate and Common.QR use are here; the QR symbol
// itself is encoded by ZXing.Net and drawn on the caller's Graphics.
using System.Collections.Generic;
using System.Drawing;
using ZXing.QrCode.Internal;

public class DotNetBarcode
{
    public enum Types
    {
        QRCode,
    }

    /// <summary>
    /// QRVer1 fixes the symbol at version 1. ECClevel_M lets the version grow to fit the text,
    /// with error correction level M.
    /// </summary>
    public enum QRVersions
    {
        QRVer1 = 1,
        ECClevel_M = 100,
    }

    public enum QRTextTypes
    {
        Byte,
    }

    public Types Type { get; set; } = Types.QRCode;

    /// <summary>
    /// Only meaningful for one-dimensional codes; a QR symbol prints no check digit.
    /// </summary>
    public bool PrintCheckDigitChar { get; set; }

    public QRVersions QRSetVersion { get; set; } = QRVersions.QRVer1;

    public QRTextTypes QRSetTextType { get; set; } = QRTextTypes.Byte;

    /// <summary>
    /// Width of the blank margin around the symbol, in modules.
    /// </summary>
    public int QRQuitZone { get; set; } = 4;

    public Color BackGroundColor { get; set; } = Color.White;

    public Color BarColor { get; set; } = Color.Black;

    /// <summary>
    /// Draws str as a QR symbol filling the rectangle (x, y, width, height): the rectangle is
    /// painted with BackGroundColor and the dark modules with BarColor, each module stretched so
    /// that symbol and quiet zone together take the full width and height.
    /// </summary>
    public void WriteBar(string str, int x, int y, int width, int height, Graphics g)
    {
        var hints = new Dictionary<ZXing.EncodeHintType, object>
        {
            // Byte mode carries the text as UTF-8, marked by an ECI header for readers.
            { ZXing.EncodeHintType.CHARACTER_SET, "UTF-8" },
        };
        if (QRSetVersion == QRVersions.QRVer1)
        {
            hints.Add(ZXing.EncodeHintType.QR_VERSION, 1);
        }

        var matrix = Encoder.encode(str ?? string.Empty, ErrorCorrectionLevel.M, hints).Matrix;
        var quiet = QRQuitZone < 0 ? 0 : QRQuitZone;
        var modulesX = matrix.Width + quiet * 2;
        var modulesY = matrix.Height + quiet * 2;

        using (var back = new SolidBrush(BackGroundColor))
        using (var bar = new SolidBrush(BarColor))
        {
            g.FillRectangle(back, x, y, width, height);
            for (var row = 0; row < matrix.Height; row++)
            {
                var top = y + (row + quiet) * height / modulesY;
                var bottom = y + (row + quiet + 1) * height / modulesY;
                for (var col = 0; col < matrix.Width; col++)
                {
                    if (matrix[col, row] != 1) { continue; }
                    var left = x + (col + quiet) * width / modulesX;
                    var right = x + (col + quiet + 1) * width / modulesX;
                    g.FillRectangle(bar, left, top, right - left, bottom - top);
                }
            }
        }
    }
}
