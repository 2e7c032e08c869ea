/*
 * Renders str as a QR code into the caller's bitmap, setting QRVersion to ECClevel_M first;
 * quitZone defaults to 4.
 */
using System.Drawing;
using System.DotNetBarcode;
using Velnelin.Common.Barcode;

namespace Common
{
    public class QR
	{
        public static void CreateQR( ref Bitmap bmp, string str, int quitZone = 4 )
        {
            BarcodeCreate bcc = BarcodeCreate.GetInstance();
            bcc.QRVersion = QRVersions.ECClevel_M;

            bcc.CreateBarcode( ref bmp, str, quitZone );
        }
    }
}
