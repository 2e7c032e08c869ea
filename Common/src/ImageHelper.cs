/*
 * Shrinks encoded image bytes until they fit under ThresholdBytes by re-encoding them as JPEG at a
 * smaller width each time. ResizeAsync drives the loop, and InternalResize does one decode, resize
 * and encode step.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Processing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Common
{
    /// <summary> 
    /// 画像サイズ調整サポートクラス
    /// 
    /// 閾値のサイズを下回るまで画像を縮小する
    /// </summary> 
    public static class ImageHelper
    {
        /// <summary>
        /// リサイズの目標となる閾値（バイト）
        /// </summary>
        public const int ThresholdBytes = 1000000;

        /// <summary>
        /// rateは、1から0へリサイズ目標までの収束率 
        /// </summary>
        public const float RateDiff = 0.1f;

        /// <summary>
        /// 画質は百分率。
        /// </summary>
        public const int JpegQuantity = 80;

        /// <summary>
        /// 非同期にリサイズする(Async版)
        /// </summary>
        /// <param name="source">変換元のbyte[]</param>
        public static async Task<byte[]> ResizeAsync(byte[] source)
        {
            // sourceがNullだったらNullで帰る
            if (source == null)
            {
                return null;
            }

            var rate = 1.0f; // 縮小率
            var result = source; // resultはbyte配列で帰す
            // Input at or under 1,000,000 bytes is returned unchanged. Otherwise rate drops by 0.1
            // per pass and each pass resizes the previous output, so the widths compound: 0.9,
            // then 0.9×0.8 = 0.72, then 0.72×0.7 ≈ 0.50 of the original.
            while (result.Length > ThresholdBytes)
            {
                rate -= RateDiff; // 画像縮小率を更新
                result = InternalResize(result, rate);
            }

            // The work above runs synchronously; Task.FromResult only wraps the finished array.
            var ret = await Task.FromResult(result);

            return ret;
        }

        /// <summary>
        /// rateの縮小率で画像を縮小する
        /// </summary>
        /// <param name="source">byte配列</param>
        /// <param name="rate">縮小率</param>
        private static byte[] InternalResize(byte[] source, float rate)
        {
            var img = Image.Load(source);

            // リサイズ
            img.Mutate(x => x.Resize((int)(img.Width * rate), 0, KnownResamplers.Lanczos3));

            using (var ms = new MemoryStream())
            {
                // 画質は80
                img.Save(ms, new JpegEncoder { Quality = JpegQuantity });

                return ms.ToArray();
            }
        }
    }
}
