using System;
using System.Collections;
using Infragistics.Win.UltraWinEditors;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;

namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
	/// Drop-down of the employees on the payroll, for choosing whom an employee (or a login)
	/// reports to. The first entry is blank, with the id 0, for "nobody".
	/// </summary>
	public class ReportsToComboBox : Infragistics.Win.UltraWinEditors.UltraComboEditor
	{
		private EmployeeManagerData manager = new EmployeeManagerData();

		public ReportsToComboBox()
		{
		}

		public void setEmployeeManagerAdo(IEmployeeManagerAdo ado)
		{
			this.manager.setEmployeeManagerAdo(ado);
		}

		/// <summary>
		/// Lists every current employee except the one whose id is given (nobody reports to
		/// themselves); 0 lists them all.
		/// </summary>
		public void fillList(long id)
		{
			this.ResetItems();
			this.Items.Add((long)0, string.Empty);

			ArrayList employeeList = this.manager.getReportsToList(id);
			if(employeeList != null)
			{
				foreach(EmployeeData employee in employeeList)
				{
					this.Items.Add(employee.getID(), this.manager.formatName(employee, NameFormat.SURNAME_FORENAME_EMPLOYEE_ID));
				}
			}
		}

		public void setSelectedEmployee(long id)
		{
			// An id not in the list clears the selection.
			this.SelectedItem = null;
			foreach(Infragistics.Win.ValueListItem item in this.Items)
			{
				if(item.DataValue != null && long.Parse(item.DataValue.ToString()) == id)
				{
					this.SelectedItem = item;
					break;
				}
			}
		}

		public long getSelectedEmployee()
		{
			long ret = 0;
			if (this.SelectedItem != null && this.SelectedItem.DataValue != null)
			{
				ret = long.Parse(this.SelectedItem.DataValue.ToString());
			}

			return ret;
		}

		/// <summary>
		/// The name shown for an employee id, also for a leaver no longer in the list; an empty
		/// string for 0 or an id not found.
		/// </summary>
		public string getEmployeeName(long id)
		{
			string name = string.Empty;
			if(id > 0)
			{
				EmployeeData employee = this.manager.getEmployee(id);
				if(employee != null)
				{
					name = this.manager.formatName(employee, NameFormat.SURNAME_FORENAME_EMPLOYEE_ID);
				}
			}
			return name;
		}
	}
}
