/*
 * A flat button skinned with bitmaps. BackgroundCustomImage chooses a set of default, hover,
 * pressed and disabled background images plus a text colour, and the mouse and Enabled overrides
 * swap BackgroundImage among them. CustomIcon picks an icon from a table of resource bitmaps, and
 * ImagePerSize sets its size. RefleshImage scales the icon to a square sized from the button
 * height, and runs again on every resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// よく使う処理をプロパティで制御できるボタンです。
    /// </summary>
    public class ucCommandButton : Button
    {
        /// <summary>
        /// ボタンに表示するアイコンの種類
        /// </summary>
        public enum IconType
        {
            /// <summary>
            /// None shows no icon: RefleshImage clears Image for it instead of looking it up.
            /// </summary>
            None,
            Check,
            Close,
            Fisheye,
            Reflesh,
            Update,
            Search,
            Output,
            Add,
            Input,
            Unlock,
            Copy,
            Message,
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public enum BackgroundColorType
        {
            /// <summary>
            /// None removes every background image and uses black text.
            /// </summary>
            None,
            Gray,
            Red,
            Green,
            Blue,
            Orange,
        }

        /// <summary>
        /// ボタンに表示するアイコンの画像
        /// </summary>
        static readonly IDictionary<IconType, Bitmap> customIconDictionary = new Dictionary<IconType, Bitmap>
        {
            { IconType.None, null },
            { IconType.Check,   ucCommandButtonResources.button_icon_check   },
            { IconType.Close,   ucCommandButtonResources.button_icon_close   },
            { IconType.Fisheye, ucCommandButtonResources.button_icon_fisheye },
            { IconType.Reflesh, ucCommandButtonResources.button_icon_reflesh },
            { IconType.Update,  ucCommandButtonResources.button_icon_update  },
            { IconType.Search,  ucCommandButtonResources.button_icon_search  },
            { IconType.Output,  ucCommandButtonResources.button_icon_output  },
            { IconType.Add,  ucCommandButtonResources.button_icon_add  },
            { IconType.Input,  ucCommandButtonResources.button_icon_input  },
            { IconType.Unlock,  ucCommandButtonResources.button_icon_unlock  },
            { IconType.Copy,  ucCommandButtonResources.button_icon_copy  },
            { IconType.Message,  ucCommandButtonResources.button_icon_message  },
        };

        /// <summary>
        /// Starts at Gray. The constructor assigns Gray again through the property so that the gray
        /// images are actually loaded.
        /// </summary>
        BackgroundColorType backgroundCustomImage = BackgroundColorType.Gray;

        /// <summary>
        /// 背景画像の色種類を指定します。
        /// </summary>
        [System.ComponentModel.Category("カスタム")]
        [System.ComponentModel.Description("背景画像の色種類を設定します。")]
        public BackgroundColorType BackgroundCustomImage
        {
            get
            {
                return backgroundCustomImage;
            }
            set
            {
                backgroundCustomImage = value;

                switch (value)
                {
                    case BackgroundColorType.None:
                        // All four images become null, so no mouse or Enabled change can show a
                        // background image until another colour is chosen.
                        DefaultBackgroundImage = null;
                        HoverBackgtroundImage = null;
                        ActiveBackgroundImage = null;
                        DisabledBackgroundImage = null;
                        ForeColor = Color.Black;
                        break;
                    // Gray keeps black text; the other colour sets use white text. Every set
                    // shares the same disabled image.
                    case BackgroundColorType.Gray:
                        DefaultBackgroundImage = ucCommandButtonResources.command_button_gray_default;
                        HoverBackgtroundImage = ucCommandButtonResources.command_button_gray_hover;
                        ActiveBackgroundImage = ucCommandButtonResources.command_button_gray_active;
                        DisabledBackgroundImage = ucCommandButtonResources.command_button_disabled;
                        ForeColor = Color.Black;
                        break;
                    case BackgroundColorType.Red:
                        DefaultBackgroundImage = ucCommandButtonResources.command_button_red_default;
                        HoverBackgtroundImage = ucCommandButtonResources.command_button_red_hover;
                        ActiveBackgroundImage = ucCommandButtonResources.command_button_red_active;
                        DisabledBackgroundImage = ucCommandButtonResources.command_button_disabled;
                        ForeColor = Color.White;
                        break;
                    case BackgroundColorType.Green:
                        DefaultBackgroundImage = ucCommandButtonResources.command_button_green_default;
                        HoverBackgtroundImage = ucCommandButtonResources.command_button_green_hover;
                        ActiveBackgroundImage = ucCommandButtonResources.command_button_green_active;
                        DisabledBackgroundImage = ucCommandButtonResources.command_button_disabled;
                        ForeColor = Color.White;
                        break;
                    case BackgroundColorType.Blue:
                        DefaultBackgroundImage = ucCommandButtonResources.command_button_blue_default;
                        HoverBackgtroundImage = ucCommandButtonResources.command_button_blue_hover;
                        ActiveBackgroundImage = ucCommandButtonResources.command_button_blue_active;
                        DisabledBackgroundImage = ucCommandButtonResources.command_button_disabled;
                        ForeColor = Color.White;
                        break;
                    case BackgroundColorType.Orange:
                        DefaultBackgroundImage = ucCommandButtonResources.command_button_orange_defaut;
                        HoverBackgtroundImage = ucCommandButtonResources.command_button_orange_hover;
                        ActiveBackgroundImage = ucCommandButtonResources.command_button_orange_active;
                        DisabledBackgroundImage = ucCommandButtonResources.command_button_disabled;
                        ForeColor = Color.White;
                        break;
                    default:
                        // Reached only by a value outside the enum, such as an integer cast to
                        // BackgroundColorType.
                        throw new ArgumentOutOfRangeException("value", value, null);
                }
            }
        }

        /// <summary>
        /// Default時の表示イメージの保持オブジェクト
        /// </summary>
        public Bitmap DefaultBackgroundImage
        {
            get
            {
                return defaultBackgroundImage;
            }
            set
            {
                defaultBackgroundImage = value;
                // Also shown at once, so a newly chosen colour set appears immediately. The hover,
                // pressed and disabled images are plain properties, used only at the next mouse or
                // Enabled change.
                BackgroundImage = value;
            }
        }
        Bitmap defaultBackgroundImage;

        /// <summary>
        /// Hover時の表示イメージの保持オブジェクト
        /// </summary>
        public Bitmap HoverBackgtroundImage { get; set; }

        /// <summary>
        /// 押下時の表示イメージの保持オブジェクト
        /// </summary>
        public Bitmap ActiveBackgroundImage { get; set; }

        /// <summary>
        /// Disabled時の表示イメージの保持オブジェクト
        /// </summary>
        public Bitmap DisabledBackgroundImage { get; set; }

        IconType customIcon;

        /// <summary>
        /// ボタンで表示するアイコンを指定します
        /// </summary>
        [System.ComponentModel.Category("カスタム")]
        [System.ComponentModel.Description("アイコンの種類を指定します。")]
        public IconType CustomIcon
        {
            get
            {
                return customIcon;
            }
            set
            {
                customIcon = value;
                RefleshImage();
            }
        }

        /// <summary>
        /// Icon side as a fraction of the button height. At 0.5, a 40-pixel-high button gets a
        /// 20-pixel icon.
        /// </summary>
        float imagePerSize = 0.5f;

        /// <summary>
        /// ボタンサイズに対するアイコンの相対的な比率
        /// </summary>
        [System.ComponentModel.Category("カスタム")]
        [System.ComponentModel.Description("アイコンのサイズをボタン高さに対する相対的な比率で指定します。(0.1～1.0)")]
        public float ImagePerSize
        {
            get
            {
                return imagePerSize;
            }
            set
            {
                // Values outside 0.1 to 1.0 are ignored and keep the current ratio, so 1.5 leaves
                // 0.5. An accepted value redraws the icon.
                if (value > 1.0 || value < 0.1)
                {
                    return;
                }
                imagePerSize = value;
                RefleshImage();
            }
        }

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public ucCommandButton()
        {
            // This white text is replaced by the black that the Gray setter assigns at the end of
            // the constructor.
            ForeColor = Color.White;
            Font = new Font(new FontFamily("メイリオ"), 12, FontStyle.Regular);

            BackgroundImageLayout = ImageLayout.Stretch;

            // A flat style with no border lets the stretched background image form the whole
            // visible face.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;

            // The icon sits at the left, with the text centred over the same area.
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.Overlay;
            TextAlign = ContentAlignment.MiddleCenter;

            BackgroundCustomImage = BackgroundColorType.Gray;
        }

        /// <summary>
        /// WinForms raises MouseHover only after the pointer rests on the control, so the hover
        /// image appears after a short pause rather than on entry.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            // The swap is skipped while disabled, so the disabled image stays in place.
            if (Enabled)
            {
                BackgroundImage = HoverBackgtroundImage;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (Enabled)
            {
                BackgroundImage = DefaultBackgroundImage;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            if (Enabled)
            {
                BackgroundImage = ActiveBackgroundImage;
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            // After release the pointer is taken to be still over the button, so the hover image
            // returns. OnMouseLeave later restores the default image.
            if (Enabled)
            {
                BackgroundImage = HoverBackgtroundImage;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Rebuilds the icon so its size keeps following the new height.
            RefleshImage();
        }

        /// <summary>
        /// 表示アイコンを再描画します。
        /// </summary>
        protected void RefleshImage()
        {
            if (customIcon == IconType.None)
            {
                Image = null;
                return;
            }

            // The size is truncated to whole pixels: a height of 45 at 0.5 gives 22.5 and a
            // 22-by-22 icon.
            var iconSize = Height * ImagePerSize;
            // Every IconType other than None has an entry in the table. A new scaled bitmap is
            // made from the resource on each call.
            Image = new Bitmap(customIconDictionary[customIcon], (int)iconSize, (int)iconSize);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The default or disabled image is chosen from the new state, so a hover or pressed
            // image is not restored here.
            BackgroundImage = (Enabled)
                ? DefaultBackgroundImage
                : DisabledBackgroundImage;
        }
    }
}
