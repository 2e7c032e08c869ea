/*
 * A user control that wraps one flat, borderless button filling its whole area, and swaps the
 * button's background image by state. A pressed or selected button shows the click image, a
 * hovered one shows the over image, and otherwise the normal image is used. The inner button's
 * mouse handlers set the hover and press flags, then call SetButtonImage; the image and selection
 * setters call it too. With AutoImageSize on and no docking, the control resizes itself to the
 * chosen image. Clicks on the inner button are re-raised as ButtonClickEvent, with this control as
 * the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 画像付きButtonコントロール
    /// </summary>
    [DefaultProperty("ButtonText")]
    [DefaultEvent("ButtonClickEvent")]
    public class ucImageButton : UserControl
    {
        /// <summary>
        /// マウスオーバートの状態
        /// </summary>
        private volatile bool isMouseOver = false;
        /// <summary>
        /// マウスクリック中の状態
        /// </summary>
        private volatile bool isMouseDown = false;
        /// <summary>
        /// 通常時の画像。
        /// </summary>
        private Bitmap _NormalImage;
        /// <summary>
        /// マウスオーバー時の画像
        /// </summary>
        private Bitmap _MouseOverImage;
        /// <summary>
        /// マウスクリック時の画像
        /// </summary>
        private Bitmap _MouseClickImage;
        /// <summary>
        /// 選択中/未選択のフラグ
        /// </summary>
        private bool _IsSelect = false;

        private IContainer components = null;

        /// <summary>
        /// The inner button is docked to fill the control. The text, image and layout properties
        /// below forward to it, and its mouse events drive the image state.
        /// </summary>
        private Button button;

        /// <summary>
        /// ButtonImageと実サイズ自動変更する
        /// </summary>
        private bool _AutoImageSize = true;

        /// <summary>
        /// ボタンクリック時のデリゲードイベント用デリゲードクラス
        /// </summary>
        /// <param name="sender">このコントロール</param>
        public delegate void ButtonClickDelegate(object sender);
        /// <summary>
        /// ボタンクリック時のデリゲードイベント
        /// </summary>
        public event ButtonClickDelegate ButtonClickEvent;

        /// <summary>
        /// ボタンクリック時のデリゲードイベント呼出
        /// </summary>
        private void OnButtonClickEvent()
        {
            // Raised with this control rather than the inner button as sender; the
            // null-conditional call does nothing when no handler is attached.
            ButtonClickEvent?.Invoke(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucImageButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 状態に応じて、画像を設定する
        /// </summary>
        private void SetButtonImage()
        {
            // Pressed or selected wins over hover, but only when a click image is set. For
            // example, IsSelect true with no MouseClickImage falls through to the hover and normal
            // branches.
            if ((isMouseDown || _IsSelect) && _MouseClickImage != null)
            {
                // Assigns only when the image differs, so repeated events in the same state leave
                // the button's background untouched.
                if (button.BackgroundImage != (Image)_MouseClickImage)
                {
                    button.BackgroundImage = (Image)_MouseClickImage;
                }
            }
            else
            {
                if (isMouseOver && _MouseOverImage != null)
                {
                    if (button.BackgroundImage != (Image)_MouseOverImage)
                    {
                        button.BackgroundImage = (Image)_MouseOverImage;
                    }
                }
                else
                {
                    // With no normal image the background is cleared, so a button that has no
                    // hover or click image shows nothing in the idle state.
                    if (button.BackgroundImage != (Image)_NormalImage && _NormalImage != null)
                    {
                        button.BackgroundImage = (Image)_NormalImage;
                    }
                    else if (_NormalImage == null)
                    {
                        button.BackgroundImage = null;
                    }
                }
            }
            // The whole control is resized to the image only when auto sizing is on and the
            // control is undocked, since docking decides the size. For example, a 100x40 normal
            // image turns the default 67x35 control into 100x40.
            if (_AutoImageSize && button.BackgroundImage != null && Size != button.BackgroundImage.Size && Dock == DockStyle.None)
            {
                Size = button.BackgroundImage.Size;
            }
        }

        #region プロパティ
        /// <summary>
        /// ボタンに表示する文字
        /// </summary>
        public string ButtonText
        {
            get
            {
                return button.Text;
            }
            set
            {
                button.Text = value;
            }
        }

        /// <summary>
        /// ボタンに表示する文字の位置
        /// </summary>
        public ContentAlignment ButtonTextAlignment
        {
            get
            {
                return button.TextAlign;
            }
            set
            {
                button.TextAlign = value;
            }
        }

        /// <summary>
        /// ボタンに表示するImage
        /// </summary>
        public Image ButtonImage
        {
            get
            {
                return button.Image;
            }
            set
            {
                button.Image = value;
            }
        }

        /// <summary>
        /// ボタンに表示するImageの位置
        /// </summary>
        public ContentAlignment ButtonImageAlignment
        {
            get
            {
                return button.ImageAlign;
            }
            set
            {
                button.ImageAlign = value;
            }
        }
       
        /// <summary>
        /// 通常時の画像
        /// </summary>
        public Bitmap NormalImage
        {
            get
            {
                return _NormalImage;
            }
            set
            {
                _NormalImage = value;
                // Each image setter re-runs SetButtonImage, so a replaced image for the current
                // state takes effect at once, together with any auto resize.
                SetButtonImage();
            }
        }

        /// <summary>
        /// マウスオーバー時の画像
        /// </summary>
        public Bitmap MouseOverImage
        {
            get
            {
                return _MouseOverImage;
            }
            set
            {
                _MouseOverImage = value;
                SetButtonImage();
            }
        }

        /// <summary>
        /// マウスクリック時の画像
        /// </summary>
        public Bitmap MouseClickImage
        {
            get
            {
                return _MouseClickImage;
            }
            set
            {
                _MouseClickImage = value;
                SetButtonImage();
            }
        }

        /// <summary>
        /// ボタンBackImageLayout
        /// </summary>
        public ImageLayout ButtonBackImageLayout
        {
            get
            {
                return button.BackgroundImageLayout;
            }
            set
            {
                button.BackgroundImageLayout = value;
            }
        }

        /// <summary>
        /// 選択中/未選択フラグ
        /// </summary>
        public bool IsSelect
        {
            get
            {
                return _IsSelect;
            }
            set
            {
                _IsSelect = value;
                // While selected, the click image stays shown after the mouse is released, so the
                // button behaves like a toggled state.
                SetButtonImage();
            }
        }

        /// <summary>
        /// ButtonImageと実サイズ自動変更する
        /// </summary>
        public bool AutoImageSize
        {
            get
            {
                return _AutoImageSize;
            }
            set
            {
                // The value is only stored here; it takes effect at the next SetButtonImage call,
                // such as the next mouse event or image change.
                _AutoImageSize = value;
            }
        }
        #endregion //プロパティ
        #region イベント
        /// <summary>
        /// マウスが乗った時のイベント
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            isMouseOver = true;
            SetButtonImage();
        }

        /// <summary>
        /// マウスが外れた時のイベント
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            isMouseOver = false;
            SetButtonImage();
        }

        /// <summary>
        /// ボタンが押された時のイベント
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // The press flag shows the click image only while the button is held down; MouseUp
            // clears it, which restores the hover or normal image.
            isMouseDown = true;
            SetButtonImage();
        }

        /// <summary>
        /// ボタンが離された時のイベント
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            SetButtonImage();
        }

        /// <summary>
        /// ボタンが押された時のイベント
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // The click comes from the inner button, so it is forwarded as this control's own
            // event.
            OnButtonClickEvent();
        }
        #endregion //イベント

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the inner button at the same 67x35 size as the control and wires its events. The
        /// constructor calls this first, because every forwarding property needs the button to
        /// exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.button = new Button();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.BackColor = Color.Transparent;
            this.button.BackgroundImageLayout = ImageLayout.Stretch;
            this.button.Dock = DockStyle.Fill;
            this.button.FlatAppearance.BorderSize = 0;
            this.button.FlatStyle = FlatStyle.Flat;
            this.button.ImageAlign = ContentAlignment.MiddleLeft;
            this.button.Location = new Point(0, 0);
            this.button.Name = "button";
            this.button.Size = new Size(67, 35);
            this.button.TabIndex = 0;
            this.button.UseVisualStyleBackColor = false;
            this.button.Click += new EventHandler(this.button_Click);
            this.button.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.button.MouseLeave += new EventHandler(this.button_MouseLeave);
            this.button.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // ucImageButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.button);
            this.Name = "ucImageButton";
            this.Size = new Size(67, 35);
            this.ResumeLayout(false);
        }
    }
}
