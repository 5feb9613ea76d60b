/*
 * Drop-down of holiday years in which each item holds a HolidayYearData and shows its name. Lists
 * come from the HolidayYearManagerData passed to setManager, and the loaders do nothing until one
 * is set. getHolidayYears loads years without choosing one, while the employee loaders go through
 * fillEmployeeList, which also preselects a year. The selection can be read as the data object or
 * its ID, and moved by date or by ID.
 */
using System;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Data;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Forms.Controls.DropDownLists
{
	public class HolidayYearComboBox : UltraComboEditor
	{
		HolidayYearManagerData manager;
		#region "Public methods"
		public HolidayYearComboBox():base()
		{}
		
		public void setManager(HolidayYearManagerData m)
		{ manager = m; }

		public int getItemCount()
		{
			return Items.Count;
		}

		public void getHolidayYears()
		{
			ResetItems();
			if (manager != null)
			{
				ArrayList Years = manager.getHolidayYearList();
				if(Years != null)
				{
					ValueListItem newItem = null;

					DateTime Today = DateTime.Today;
					foreach(HolidayYearData year in Years)
					{
						newItem = new ValueListItem();
						newItem.DataValue = year;
						newItem.DisplayText = year.getName();
						this.Items.Add(newItem);
					}
				}
			}
		}
	private void fillEmployeeList(ArrayList list)
		{
			ResetItems();
			if(list != null)
			{
				ValueListItem newItem = null;
				DateTime Today = DateTime.Today;
				int tempInd = -1;
				foreach(HolidayYearData year in list)
				{
					newItem = new ValueListItem();
					newItem.DataValue = year;
					newItem.DisplayText = year.getName();
					this.Items.Add(newItem);
					// tempInd ends at the last item whose end date is today or later, so with
					// three years where only the first has ended, it points at the third.
					if (year.getEndDate() >= Today)
					{
						tempInd = this.getItemCount()-1;
					}
				}

				if (this.getItemCount()>0)
				{
					// If no year ends today or later, tempInd stays -1 and the first item is
					// chosen.
					this.SelectedIndex = Math.Max(tempInd,0);
				}
			}
		}
		public void getEmployeeYears(long employeeID)
		{
			if( manager !=null)
			{
				ArrayList years = manager.getEmployeeYears(employeeID);
				fillEmployeeList(years);
			}
		}
		public void getNewEmployeeYears(long employeeID)
		{
			if( manager !=null)
			{
				ArrayList years = manager.getNewEmployeeYears(employeeID);
				fillEmployeeList(years);
			}
		}
		public void selectCurrentYear()
		{
			setSelectedYear(DateTime.Today);
		}

		public long getSelectedYearID()
		{
			HolidayYearData selected = getSelectedYear();
			if (selected != null)
			{
				return selected.getID();
			}
			// 0 signals that no holiday year is selected.
			return 0;
		}
		public HolidayYearData getSelectedYear()
		{
			if (SelectedItem != null)
			{
				HolidayYearData selected = SelectedItem.DataValue as HolidayYearData;
				if (selected != null)
				{
					return selected;
				}
			}
			return null;
		}
		public void setSelectedYear(DateTime date)
		{
			HolidayYearData y;
			// Chooses the first item whose date range, inclusive at both ends, holds the date; no
			// match leaves the selection unchanged.
			for (int i = 0; i < getItemCount(); i++)
			{
				y = Items[i].DataValue as HolidayYearData;
				if (y !=null)
				{
					if (y.getStartDate() <= date && y.getEndDate() >= date)
					{
						SelectedItem = Items[i];
						return;
					}
				}
			}
		}

		public void setSelectedYear(long id)
		{
			// Stops at the first item with the given ID; no match leaves the selection unchanged.
			foreach (ValueListItem yearItem in Items)
			{
				if (yearItem.DataValue != null)
				{
					HolidayYearData year = yearItem.DataValue as HolidayYearData;
					if (year.getID() == id)
					{
						SelectedItem = yearItem;
						break;
					}
				}
			}
		}
		#endregion
	} //end of class
}
