// Stands in for iTextSharp 4's Image.GetInstance(System.Drawing.Image, BaseColor) and BaseColor.WHITE,
// which the served port iTextSharp.LGPLv2.Core does not have. The pixels are handed on to the port's
// raw-image Image.GetInstance(width, height, components, bpc, data).
namespace iTextSharp.text
{
    public static class DrawingImageExtensions
    {
        extension(BaseColor)
        {
            public static BaseColor WHITE => BaseColor.White;
        }

        extension(Image)
        {
            /// <summary>
            /// Makes an RGB image of the picture; pixels that are (nearly) transparent take the given
            /// colour, as iTextSharp 4 did.
            /// </summary>
            public static Image GetInstance(System.Drawing.Image image, BaseColor color)
            {
                using (var bitmap = new System.Drawing.Bitmap(image))
                {
                    var data = new byte[bitmap.Width * bitmap.Height * 3];
                    var index = 0;
                    for (var y = 0; y < bitmap.Height; y++)
                    {
                        for (var x = 0; x < bitmap.Width; x++)
                        {
                            var pixel = bitmap.GetPixel(x, y);
                            var transparent = color != null && pixel.A < 250;
                            data[index++] = (byte)(transparent ? color.R : pixel.R);
                            data[index++] = (byte)(transparent ? color.G : pixel.G);
                            data[index++] = (byte)(transparent ? color.B : pixel.B);
                        }
                    }

                    return Image.GetInstance(bitmap.Width, bitmap.Height, 3, 8, data);
                }
            }
        }
    }
}
