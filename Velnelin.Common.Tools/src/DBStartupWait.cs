/*
 * Splash window that shows a system name and an animated waiting message while the database
 * becomes reachable. CheckDBAccess polls the shared DBAccess instance, opening and closing a
 * connection, until an attempt succeeds or the wait time runs out. The form's timer is started on
 * Load and disposed on closing, and it only updates the status text once per second.
 */
namespace Velnelin.Common.Tools
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class DBStartupWait : Form
    {
       
        private const string LABEL_TEXT_WAIT = "データベースへの接続を確立しています";

        private DBAccess db;
        /// <summary>
        /// Number of dots shown after the message; it cycles from 1 to 5 and then back to 0.
        /// </summary>
        int dotCount;  

        private System.ComponentModel.IContainer components;
        private Label label_Title;
        private System.Windows.Forms.Timer timer;
        private Label label_Status;

        public DBStartupWait(string systemName)
        {
            this.InitializeComponent();
            this.label_Title.Text = systemName;
            this.label_Status.Text = LABEL_TEXT_WAIT;
        }

        /// <summary>
        /// DB接続確認
        /// </summary>
        /// <param name="serv"></param>
        /// <param name="name"></param>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <param name="waitTime">待機時間(単位：msec)</param>
        /// <returns></returns>
        public bool CheckDBAccess(string serv, string name, string user, string pass, int waitTime)
        {
            bool isDBCheckOK = false;

            db = DBAccess.GetInstance();
            Stopwatch swt = new Stopwatch();
            swt.Restart();

            do
            {
                try
                {
                    // Each attempt opens a real connection with the default three-second timeout
                    // and closes it at once through Clean, which leaves the shared instance
                    // unconnected for later Init calls.
                    db.Init(serv, name, user, pass);
                    db.Clean();

                    db = null;

                    isDBCheckOK = true;
                }
                catch (ThreadAbortException)
                {
                }
                catch
                {
                    // Waits a second after each failed attempt, then continue jumps to the loop
                    // condition; with waitTime 5000 and instant failures, about five or six
                    // attempts are made before false is returned.
                    Thread.Sleep(1000);
                    continue;
                }
                return isDBCheckOK;

            } while (swt.ElapsedMilliseconds <= waitTime);

            return false;
        }

        private void DBStartupWait_Load(object sender, EventArgs e)
        {
            this.timer.Start();
        }

        private void DBStartupWait_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.dotCount++;

            if (this.dotCount > 5)
            {
                this.dotCount = 0;
            }

            // Example: on the sixth tick dotCount wraps from 5 to 0, so the text shows no dots
            // again.
            this.label_Status.Text = LABEL_TEXT_WAIT + new string('.', this.dotCount).PadLeft(this.dotCount, '.');
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Title = new Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label_Status = new Label();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new Font("MS UI Gothic", 18F);
            this.label_Title.Location = new Point(28, 30);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new Size(373, 24);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = LABEL_TEXT_WAIT;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Font = new Font("MS UI Gothic", 14F);
            this.label_Status.Location = new Point(117, 104);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new Size(399, 19);
            this.label_Status.TabIndex = 1;
            this.label_Status.Text = "初期化処理 データベースへの接続を確立しています";
            // 
            // DBStartupWait
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(575, 172);
            this.ControlBox = false;
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.label_Title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBStartupWait";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "データベース接続確認";
            this.FormClosing += new FormClosingEventHandler(this.DBStartupWait_FormClosing);
            this.Load += new EventHandler(this.DBStartupWait_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
