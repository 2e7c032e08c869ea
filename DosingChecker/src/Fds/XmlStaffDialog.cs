/*
 * Collects two pasted texts: the read button copies the staff and job text boxes into StaffXml and
 * JobXml and closes the form.
 */
using System;
using System.Windows.Forms;

namespace DosingChecker.Fds
{
    public partial class XmlStaffDialog : Form
    {
        public String StaffXml { get; set; }
        public String JobXml { get; set; }


        public XmlStaffDialog()
        {
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.StaffXml = this.stafflTextBox.Text;
            this.JobXml = this.jobTextBox.Text;
            // An OK result lets a ShowDialog caller tell a read apart from closing the window,
            // which leaves both properties unset.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
