/*
 * Fills the combo with login profiles from the manager, using each profile's ID as the item value
 * and its name as the text, and selects or reads profiles by that ID.
 */
using System.Collections;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Forms.Controls.DropDownLists
{
	public class LoginProfileComboBox : UltraComboEditor
	{
		LoginProfileManagerData manager = new LoginProfileManagerData();

		public LoginProfileComboBox()
		{
		}


		public void setLoginProfileManagerAdo(ILoginProfileManagerAdo ado)
		{
			manager.setLoginProfileManagerAdo(ado);
		}
		public void fillList()
		{
			// Clear first so that calling fillList again replaces the items instead of adding
			// duplicates.
			ResetItems();
			ArrayList list = manager.getLoginProfileList();
		
			foreach (LoginProfileData data in list)
			{
				this.Items.Add(data.getID(),data.getProfileName());
			}
		}

		public void setSelectedProfile(long id)
		{
			foreach (Infragistics.Win.ValueListItem item in this.Items)
			{
				if (item.DataValue != null)
				{
					// The stored value is compared through its string form, and items without a
					// value are skipped.
					long testId = long.Parse(item.DataValue.ToString());
					if (testId	== id)
					{
						this.SelectedItem = item;
						break;
					}
				}
			}
		}
		public long getSelectedProfile()
		{
			// 0 means that no profile is selected.
			long id = 0;
			if (this.SelectedItem != null)
			{
				id = long.Parse(this.SelectedItem.DataValue.ToString());
			}
			return id;
		}
	}
}
