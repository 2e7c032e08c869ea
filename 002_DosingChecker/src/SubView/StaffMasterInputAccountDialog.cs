using System.Windows.Forms;

namespace DosingChecker.SubView
{
	public partial class StaffMasterInputAccountDialog : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StaffMasterInputAccountDialog()
		{
			// Builds the login ID, password and role fields laid out in the designer file.
			InitializeComponent();
		}
	}
}
