/*
 * Carries the employee chosen in a search selection, together with a screen name that is fixed at
 * construction and is empty when none is given. The employee and a related ProcedureEventArgs can
 * both be replaced after construction.
 */
using System;

namespace Calrinix.Data
{
	public class SearchSelectEventArgs : EventArgs 
	{
		private EmployeeData employee;
		private readonly string screen;
		private ProcedureEventArgs procedureEvent;

		public SearchSelectEventArgs(EmployeeData employee) 
		{
			this.employee = employee;
			this.screen = string.Empty;
		}

		public SearchSelectEventArgs(EmployeeData employee, string screen) 
		{
			this.employee = employee;
			this.screen = screen;
		}

		public EmployeeData Employee 
		{
			get
			{
				return employee;
			}
			set
			{
				employee = value;
			}
		}

		public string Screen 
		{
			get
			{
				return screen;
			}
		}

		public ProcedureEventArgs ProcedureEvent 
		{
			get
			{
				return procedureEvent;
			}
			set
			{
				procedureEvent = value;
			}
		}
	}
}
