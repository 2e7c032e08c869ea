/*
 * Picture box that loads JPEG data from bytes or Base64 and turns the image upright from its EXIF
 * orientation tag each time an image is assigned. SetJpeg(string) decodes the Base64 and passes
 * the bytes to SetJpeg(byte[]). That overload rejects non-JPEG data and assigns through the hiding
 * Image property, whose setter stores the image and then rotates or flips that same object in
 * place. Assigning through a reference typed as PictureBox skips the hiding property, so no
 * correction happens.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Common
{
    public class ExifPictureBox : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// EXIFの画像情報に基づいて向きを補正する
        /// </summary>
        private void CorrectExifOrientation(Image image)
        {
            if (image == null) return;

            // 0x0112 is the standard EXIF Orientation tag.
            const int orientationIndex = 0x0112; // 274

            // PropertyIdListにOrientationが含まれているか（なければスキップ）
            if (!image.PropertyIdList.Contains(orientationIndex)) return;

            // Reads only the first byte of the raw property value.
            int orientation = image.GetPropertyItem(orientationIndex).Value[0];

            // Orientationの値をRotateFlipTypeに変換する
            RotateFlipType rotateFlipType = orientation switch
            {
                1 => RotateFlipType.RotateNoneFlipNone,   // 回転なし（上が上）
                2 => RotateFlipType.RotateNoneFlipX,      // 水平反転
                3 => RotateFlipType.Rotate180FlipNone,    // 180度回転
                4 => RotateFlipType.Rotate180FlipX,       // 180度回転＋水平反転
                5 => RotateFlipType.Rotate90FlipX,        // 時計回り90度回転＋水平反転
                6 => RotateFlipType.Rotate90FlipNone,     // 時計回り90度回転
                7 => RotateFlipType.Rotate270FlipX,       // 時計回り270度回転＋水平反転
                8 => RotateFlipType.Rotate270FlipNone,    // 時計回り270度回転
                _ => RotateFlipType.RotateNoneFlipNone,
            };

            // A value of 1, or any value outside 1 to 8, leaves the image untouched.
            if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
            {
                // The tag is removed after rotating so that assigning the same Image again does
                // not rotate it a second time.
                image.RotateFlip(rotateFlipType);

                // EXIFのOrientation情報を削除しておく
                image.RemovePropertyItem(orientationIndex);
            }
        }

        /// <summary>
        /// 画像をセットする
        /// </summary>
        public void SetJpeg(string base64)
        {
            byte[] bytes = null;
            if (!string.IsNullOrEmpty(base64))
            {
                // Malformed Base64 throws FormatException; null or empty input skips decoding and
                // clears the image.
                bytes = System.Convert.FromBase64String(base64);
            }
            SetJpeg(bytes);
        }

        /// <summary>
        /// 画像をセットする
        /// </summary>
        public void SetJpeg(byte[] bytes)
        {
            if (bytes == null || !bytes.Any())
            {
                Image = null;
                return;
            }

            // Data that is not an image makes FromStream throw ArgumentException.
            var image = Image.FromStream(new MemoryStream(bytes));

            // JPEG判定
            if (image.RawFormat.Guid != ImageFormat.Jpeg.Guid) { return; }

            // Only JPEG data gets here; any other format returns just above and keeps the image
            // already shown.
            Image = image;
        }

        /// <summary>
        /// Imageプロパティ: PictureBoxのImageプロパティをオーバーライドしてEXIF補正と設定を行う
        /// </summary>
        [Localizable(true)]
        [Bindable(true)]
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                // The image is stored before correction, so the correction changes the object the
                // control already holds.
                base.Image = value;

                CorrectExifOrientation(value);
            }
        }
    }
}
