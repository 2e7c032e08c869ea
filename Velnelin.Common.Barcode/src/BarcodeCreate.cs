/*
 * Draws QR codes into caller-supplied bitmaps through one shared instance that wraps a
 * DotNetBarcode preset to QR version 1 with byte text. Callers fetch it with GetInstance, may
 * change the version and colors, then call CreateBarcode; those settings stay on the shared object
 * for later callers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Velnelin.Common.Barcode
{
    public class BarcodeCreate
    {
        /// <summary>
        /// Created once; the private constructor keeps it the only instance.
        /// </summary>
        private static readonly BarcodeCreate _Instance = new BarcodeCreate();
        private readonly DotNetBarcode barcode;
        private BarcodeCreate()
        {
            barcode = new DotNetBarcode();
            barcode.Type = DotNetBarcode.Types.QRCode;
            barcode.PrintCheckDigitChar = true;
            barcode.QRSetVersion = DotNetBarcode.QRVersions.QRVer1;
            barcode.QRSetTextType = DotNetBarcode.QRTextTypes.Byte;
        }

        public DotNetBarcode.QRVersions QRVersion
        {
            get
            {
                return barcode.QRSetVersion;
            }
            set
            {
                barcode.QRSetVersion = value;
            }
        }
        
        public void CreateBarcode(ref Bitmap bmp, string str, int quitZone = 4)
        {
            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                // Set on each call so the margin passed in, default 4, replaces any margin left by
                // an earlier call.
                barcode.QRQuitZone = quitZone;
                // Fills the whole bitmap from its origin.
                barcode.WriteBar(str, 0, 0, bmp.Width, bmp.Height, graphics);
            }
        }

        public static BarcodeCreate GetInstance()
        {
            return _Instance;
        }

        public Color BackColor
        {
            get
            {
                return barcode.BackGroundColor;
            }
            set
            {
                barcode.BackGroundColor = value;
            }
        }

        public Color BarColor
        {
            get
            {
                return barcode.BarColor;
            }
            set
            {
                barcode.BarColor = value;
            }
        }
    }
}
