/*
 * A busy indicator centred over a parent control: a white panel holding an image and a message
 * label, inside a 1-pixel black border. Show and hide calls are counted, so after nested VisibleTo
 * calls it hides only once as many InVisible calls have been made. It re-centres whenever the
 * parent resizes. After each change it calls Application.DoEvents, so pending messages are
 * processed and the text can appear while the caller's work holds the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// プログレスコントロール
    /// </summary>
    public class ucProgress : UserControl
    {
        /// <summary>
        /// プログレスコントロールが指し示す可視・非可視制御の参照数
        /// </summary>
        private int referencesCount;

        /// <summary>
        /// プログレスコントロールが格納されるコントロール
        /// </summary>
        private readonly Control parent;

        private IContainer components = null;

        private Panel panel1;

        private PictureBox progressImage;

        private Label messageLabel;

        public ucProgress(Control parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Re-centres the control on every resize of the parent.
            parent.SizeChanged += (o, e) =>
            {
                LocationToFit();
            };
            LocationToFit();
        }

        private void ProgressControl_Load(object sender, EventArgs e)
        {
            Message = string.Empty;
            // Starts hidden with an empty message, until VisibleTo shows it.
            Visible = false;
            SizeToFit();
            LocationToFit();
        }

        private void ProgressControl_SizeChanged(object sender, EventArgs e)
        {
            SizeToFit();
        }

        /// <summary>
        /// コントロール自身の表示位置を、必要に応じて変更します。
        /// </summary>
        private void LocationToFit()
        {
            // Integer centring; for example, a 1000x600 parent and the 400x158 control give Left
            // 500 - 200 = 300 and Top 300 - 79 = 221.
            Left = (parent.Width / 2) - (Width / 2);
            Top = (parent.Height / 2) - (Height / 2);
        }

        /// <summary>
        /// コントロール自身のサイズを、必要に応じて変更します。
        /// </summary>
        private void SizeToFit()
        {
            // Only the image is re-centred horizontally; the label widens with the control through
            // its left and right anchors.
            progressImage.Left = (Width / 2) - (progressImage.Width / 2);
        }

        /// <summary>
        /// 表示/非表示タイミング
        /// </summary>
        private void ProgressControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                BringToFront();
            }   
        }

        /// <summary>
        /// コントロールを表示し、"処理中"という文言を表示します。
        /// </summary>
        public void VisibleToProcessing()
        {
            VisibleTo("処理中");
        }

        /// <summary>
        /// 表示し、表示文言を指定することが出来ます。
        /// </summary>
        /// <param name="message">表示文言</param>
        public void VisibleTo(string message)
        {
            try
            {
                // The count goes up before the control is shown. If setting the message or the
                // visibility throws, the count is taken back, so InVisible calls still balance.
                referencesCount++;
                Message = message;
                Visible = true;
                Invalidate();
            }
            catch
            {
                referencesCount--;
            }
            Application.DoEvents();
        }     

        /// <summary>
        /// コントロールを消します。
        /// </summary>
        public void InVisible()
        {

            // Clamped at zero, so extra InVisible calls cannot drive the count negative. For
            // example, after two VisibleTo calls the first InVisible returns early and the second
            // one hides the control.
            referencesCount = Math.Max(0, referencesCount - 1);
            if (referencesCount > 0) { return; }

            Visible = false;
            Message = string.Empty;
            Invalidate();
            Application.DoEvents();
        }
        /// <summary>
        /// 表示文言を指定出来ます。
        /// </summary>
        public string Message
        {
            get
            {
                return messageLabel.Text;
            }
            set
            {
                // Null becomes an empty string, so the getter returns a string rather than null.
                messageLabel.Text = value ?? string.Empty;
                Invalidate();
                Application.DoEvents();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucProgress));
            this.panel1 = new Panel();
            this.messageLabel = new Label();
            this.progressImage = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.progressImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.messageLabel);
            this.panel1.Controls.Add(this.progressImage);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(398, 156);
            this.panel1.TabIndex = 0;
            // 
            // messageLabel
            // 
            this.messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.messageLabel.Font = new Font("MS UI Gothic", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.messageLabel.Location = new Point(0, 92);
            this.messageLabel.Margin = new Padding(0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(398, 53);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "Message";
            this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressImage
            // 
            this.progressImage.BackgroundImageLayout = ImageLayout.Center;
            this.progressImage.Image = ((Image)(resources.GetObject("progressImage.Image")));
            this.progressImage.InitialImage = null;
            this.progressImage.Location = new Point(167, 21);
            this.progressImage.Name = "progressImage";
            this.progressImage.Size = new Size(64, 64);
            this.progressImage.TabIndex = 1;
            this.progressImage.TabStop = false;
            // 
            // ucProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.panel1);
            this.Name = "ucProgress";
            this.Padding = new Padding(1);
            this.Size = new Size(400, 158);
            this.Load += new EventHandler(this.ProgressControl_Load);
            this.SizeChanged += new EventHandler(this.ProgressControl_SizeChanged);
            this.VisibleChanged += new EventHandler(this.ProgressControl_VisibleChanged);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.progressImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
