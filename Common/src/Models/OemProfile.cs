using System.Drawing;

namespace Common.Models
{
    /// <summary>
    /// OEM側指定の配色。既定値は画面デザイナーで使われている基本色・装飾線色
    /// </summary>
    public static class OemProfile
    {
        /// <summary>基本色</summary>
        public static Color BackBaseColor { get; set; } = Color.FromArgb(239, 246, 253);

        /// <summary>装飾線色</summary>
        public static Color BackThickColor { get; set; } = Color.FromArgb(226, 243, 252);
    }
}
