/*
 * Fills an Infragistics combo editor with logins from a LoginManagerData. Each item's value is the
 * login ID and its display text is the user ID. fillReportsToList walks the reports-to chain
 * recursively and adds each login only once. Selection is set and read by ID, with item values
 * parsed as long.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinEditors;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Forms.Controls.DropDownLists
{
	public class LoginComboBox : Infragistics.Win.UltraWinEditors.UltraComboEditor
	{
		/// <summary>
		/// Every fill method reads from this manager, which gets its data access object through
		/// setLoginManagerAdo.
		/// </summary>
		private LoginManagerData manager = new LoginManagerData();

		public LoginComboBox()
		{
		}

		public void setLoginManagerAdo(ILoginManagerAdo ado)
		{
			this.manager.setLoginManagerAdo(ado);
		}

		public void fillList()
		{
			// Clears earlier entries so that repeated fills don't pile up items.
			this.ResetItems();

			ArrayList loginList = this.manager.getLoginList();
			foreach(LoginData login in loginList)
			{
				this.Items.Add(login.getID(), login.getUserID());
			}
		}

		public void fillReportsToList(string userID, bool includeUser)
		{
			this.ResetItems();
			if(includeUser)
			{
				LoginData loginObj = this.manager.getLogin(userID);

				if(loginObj != null && !Items.Contains(loginObj))
				{
					this.Items.Add(loginObj.getID(), loginObj.getUserID());
				}
			}
			this.fillReportsToList(userID);
		}
		
		private void fillReportsToList(string userID)
		{
			
			ArrayList reportsToList = this.manager.getReportsToList(userID);
			if(reportsToList != null)
			{
				foreach(LoginData login in reportsToList)
				{
					// Skipping listed logins keeps each ID once and ends the recursion if the
					// chain loops back.
					if(login != null && !this.containsLogin(login))
					{
						this.Items.Add(login.getID(), login.getUserID());
						this.fillReportsToList(login.getUserID());
					}
				}
			}

		}


		private bool containsLogin(LoginData login)
		{
			// Compared as strings because item values are held as objects.
			string id = login.getID().ToString();
			foreach(Infragistics.Win.ValueListItem item in this.Items)
			{
				if(item.DataValue != null && item.DataValue.ToString() == id)
				{
					return true;
				}
			}
			return false;
		}

		public void addUser(int index, string displayText)
		{
			Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
			item.DataValue = 0;
			item.DisplayText = displayText;

			// With 3 items, index 5 becomes 2, so the item goes in before the last one; with no
			// items, -1 is raised to 0.
			index = Math.Min(index, this.Items.Count - 1);
			index = Math.Max(index, 0);

			this.Items.Insert(index, item);
		}

		public void setSelectedLogin(long id)
		{
			foreach(Infragistics.Win.ValueListItem item in this.Items)
			{
				if(item.DataValue != null)
				{
					long val = long.Parse(item.DataValue.ToString());
					if(val == id)
					{
						this.SelectedItem = item;
						break;
					}
				}
			}
		}

	
		public long getSelectedLogin()
		{
			// 0 means nothing is selected, which matches items added by addUser.
			long ret = 0;
			if (this.SelectedItem != null)
			{
				ret = long.Parse(this.SelectedItem.DataValue.ToString());
			}

			return ret;
		}

		public void selectUser(string user, bool useDefault)
		{
			int index = FindString(user);
			if (index >= 0 && index < Items.Count)
				SelectedIndex = index;
			else
			{
				// An unmatched name selects the first item only when useDefault is set.
				if (useDefault && Items.Count > 0)
					SelectedIndex = 0;
			}
		}
	}
}
