/*
 * Draws QR codes with the program's barcode creator onto a 330-pixel bitmap and checks them. One
 * test reads the code back with the ZXing reader and expects the original text, and the other
 * checks the corner pixel for the quiet-zone margin.
 */
using System.Drawing;
using Velnelin.Common.Barcode;
using Xunit;
using ZXing;

namespace Tests
{
    public class BarcodeTests
    {
        private static Bitmap Draw(string text, int quitZone)
        {
            var bcc = BarcodeCreate.GetInstance();
            // Set as Common.QR sets it before every code it draws.
            bcc.QRVersion = System.DotNetBarcode.QRVersions.ECClevel_M;
            var bmp = new Bitmap(330, 330);
            bcc.CreateBarcode(ref bmp, text, quitZone);
            return bmp;
        }

        [Fact]
        public void CreateBarcode_DrawsQrThatDecodesBackToText()
        {
            const string text = "R000123,山田　太郎,2024/01/05 朝食後";
            using (var bmp = Draw(text, 4))
            {
                var reader = new BarcodeReader();
                reader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
                Assert.Equal(text, reader.Decode(bmp)?.Text);
            }
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(4, false)]
        public void CreateBarcode_QuietZoneArgumentSetsMargin(int quitZone, bool cornerIsBar)
        {
            using (var bmp = Draw("R000123", quitZone))
            {
                // With a quiet zone of 0, the test expects the code's dark corner to reach pixel
                // (1,1); with 4, that pixel falls in the margin and is not black.
                Assert.Equal(cornerIsBar, bmp.GetPixel(1, 1).ToArgb() == Color.Black.ToArgb());
            }
        }
    }
}
