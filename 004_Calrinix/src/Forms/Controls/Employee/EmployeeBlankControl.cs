namespace Calrinix.Forms.Controls.Employee
{
	using System;
	using System.Windows.Forms;
	using Calrinix.Ado;
	using Calrinix.Data;

	/// <summary>
	/// The empty employee screen, shown while no employee is open. It holds no data, so there
	/// is never anything to save.
	/// </summary>
	public class EmployeeBlankControl : EmployeeBaseControl
	{
		private AdoConnectionManager ado;
		private ApplicationData appData;

		public EmployeeBlankControl()
		{
		}

		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			this.ado = ado;
			this.appData = ad;
		}

		public override string getMenuItemName()
		{
			return "employeeBlankItem";
		}

		public override void showEmployee(long id)
		{
			this.Tag = id;
		}

		public override bool saveEmployee()
		{
			return true;
		}

		public override bool haveDetailsChanged()
		{
			return false;
		}

		public override void setChangedFlags(bool changed)
		{
		}
	}
}
