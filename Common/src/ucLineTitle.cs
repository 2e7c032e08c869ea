/*
 * A title bar control: a label holding the title text sits vertically centred at the left of a
 * panel that fills the control. A horizontal line in LineColor is painted at the panel's
 * mid-height, from just right of the label to the panel's right edge. SetLabel repositions the
 * label and records where the line starts. It runs on load, on each panel resize and whenever the
 * text, colour or font changes.
 */
using Common.Annotations;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// タイトルのラインコントロール
    /// </summary>
    public class ucLineTitle : UserControl
    {
        /// <summary>
        /// 表印ラベル
        /// </summary>
        private readonly Label lText = new Label();

        /// <summary>
        /// タイトル文字列
        /// </summary>
        private string _LabelText = string.Empty;

        /// <summary>
        /// コントロール線の色
        /// </summary>
        private Color _LineColor = Color.Red;

        /// <summary>
        /// 線の開始ピクセル
        /// </summary>
        private int lineStartX = 0;

        private System.ComponentModel.IContainer components = null;

        private Panel panel1;

        public ucLineTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表印ラベル設定
        /// </summary>
        private void SetLabel()
        {
            lText.Text = _LabelText;
            lText.AutoSize = true;
            lText.TextAlign = ContentAlignment.MiddleLeft;

            // Clearing and then re-adding keeps exactly one label in the panel, however often
            // SetLabel runs.
            panel1.Controls.Clear();

            // Centres the label vertically using integer division; for example, a panel height of
            // 78 and a label height of 24 give y = 39 - 12 = 27.
            int y = (panel1.Height / 2) - (lText.Height / 2);
            lText.Location = new Point(0, y);
            panel1.Controls.Add(lText);

            // The label sits at x = 0, so the line starts 5 pixels past its right edge and never
            // overlaps the text.
            lineStartX = lText.Width + 5;
        }

        private void ucLineTitle_Load(object sender, EventArgs e)
        {
            SetLabel();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(LineColor))
            {
                // Drawn at mid-height from lineStartX to the panel's right edge; the pen is
                // disposed after each paint.
                e.Graphics.DrawLine(p, new Point(lineStartX, panel1.Size.Height / 2), new Point(panel1.Width, panel1.Height / 2));
            }
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            SetLabel();
        }

        /// <summary>
        /// タイトル文字列
        /// </summary>
        public string LabelText
        {
            get
            {
                return _LabelText;
            }
            set
            {
                _LabelText = value;
                SetLabel();
            }
        }

        /// <summary>
        /// コントロール線の色
        /// </summary>
        public Color LineColor
        {
            get
            {
                return _LineColor;
            }
            set
            {
                _LineColor = value;
                SetLabel();
            }
        }

        /// <summary>
        /// ラベルのFont
        /// </summary>
        public Font LabelFont
        {
            get
            {
                return lText.Font;
            }
            set
            {
                lText.Font = value;
                SetLabel();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(854, 78);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new EventHandler(this.panel1_SizeChanged);
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // ucLineTitle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "ucLineTitle";
            this.Size = new Size(854, 78);
            this.Load += new EventHandler(this.ucLineTitle_Load);
            this.ResumeLayout(false);
        }
    }
}
