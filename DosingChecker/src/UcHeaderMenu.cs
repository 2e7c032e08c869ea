/*
 * Maps each ScreenMode to its header button and the separator panel after it. Clicks on any button
 * arrive at MenuButton_OnClick, which looks up the mode owning that button and raises Click.
 * Select highlights one button, and SetVisible shows or hides a button together with its
 * separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;

namespace DosingChecker
{
	public partial class UcHeaderMenu : UserControl
	{
		/// <summary>
		/// Only the modes listed in the constructor are keys, so SetVisible and Select throw
		/// KeyNotFoundException for any other mode.
		/// </summary>
		readonly Dictionary<ScreenMode, Tuple<ucImageButton, Panel>> _dic;

		public event Action<ScreenMode> Click;

		protected void OnClick(ScreenMode index)
		{
			this.Click?.Invoke( index );
		}

		public UcHeaderMenu()
		{
			InitializeComponent();

			// Must run after InitializeComponent, because the button and separator fields are null
			// until it creates them.
			this._dic = new Dictionary<ScreenMode, Tuple<ucImageButton, Panel>>
			{
				{ ScreenMode.None,                  Tuple.Create( this.ucImageButton_Menu,               this.sep_Menu               ) },
				{ ScreenMode.PlanByResident,        Tuple.Create( this.ucImageButton_Plan,               this.sep_Plan               ) },
				{ ScreenMode.DailyPlan,             Tuple.Create( this.ucImageButton_Dairy,              this.sep_Daily              ) },
				{ ScreenMode.DosingResult,          Tuple.Create( this.ucImageButton_List,               this.sep_List               ) },
				{ ScreenMode.ResidentMaster,        Tuple.Create( this.ucImageButton_Resident,           this.sep_Resident           ) },
				{ ScreenMode.StaffMaster,           Tuple.Create( this.ucImageButton_Staff,              this.sep_Staff              ) },
				{ ScreenMode.TakingPointMaster,     Tuple.Create( this.ucImageButton_TimeKind,           this.sep_TimeKind           ) },
				{ ScreenMode.PharmacyMaster,        Tuple.Create( this.ucImageButton_Pharmacy,           this.sep_Pharmacy           ) },
				{ ScreenMode.Settings,              Tuple.Create( this.ucImageButton_Param,              this.sep_Param              ) },
				{ ScreenMode.ScreenShot,            Tuple.Create( this.ucImageButton_Print,              this.sep_Print              ) },
				{ ScreenMode.MedicineDictionary,    Tuple.Create( this.ucImageButton_MedicineDictionary, this.sep_MedicineDictionary ) },
				{ ScreenMode.Diagnostics,           Tuple.Create( this.ucImageButton_Diagnostics,        this.sep_Diagnostics        ) },
				{ ScreenMode.Summary,               Tuple.Create( this.ucImageButton_Summary,            this.sep_Summary            ) },
				{ ScreenMode.Management,            Tuple.Create( this.ucImageButton_Management,         this.sep_Management         ) },
			};
		}

		public void SetVisible(ScreenMode index, bool visible)
		{
			// The separator follows its button's visibility, so hiding a button leaves no stray
			// divider line in the flow panel.
			this._dic[index].Item1.Visible = visible;
			this._dic[index].Item2.Visible = visible;
		}

		public void Select(ScreenMode index)
		{
			// Every mapped button is cleared before one is set, so at most one stays selected; an
			// unmapped index leaves them all cleared before the lookup throws.
			this._dic.Values.Select(x => x.Item1).ToList()
				.ForEach(x => x.IsSelect = false);

			this._dic[index].Item1.IsSelect = true;
		}

		private void MenuButton_OnClick(object sender)
		{
			// The cast to object forces a reference comparison with the sender. If no button
			// matches, the default pair is returned and its Key is the enum's default value.
			this.OnClick(_dic.SingleOrDefault(x => (object)x.Value.Item1 == sender).Key);
		}
	}
}
