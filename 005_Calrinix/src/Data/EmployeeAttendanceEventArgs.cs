/*
 * Event arguments that carry one EmployeeAttendanceData object, given to the constructor and
 * readable or replaceable through the Attendance property.
 */
using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Arguments for Employee Attendance events.
	/// </summary>
	public class EmployeeAttendanceEventArgs : EventArgs
	{
		
		#region Private attributes
		
		private EmployeeAttendanceData attendance;
		
		#endregion Private attributes

		#region Constructors
		
		/// <summary>
		/// Stores the reference as given. Null is not rejected.
		/// </summary>
		public EmployeeAttendanceEventArgs(EmployeeAttendanceData attendance) 
		{
			this.attendance = attendance;
		}

		#endregion Constructors
		
		#region Public properties

		public EmployeeAttendanceData Attendance
		{
			get
			{
				return (this.attendance);
			}

			set
			{
				this.attendance = value;
			}
		}
		
		#endregion Public properties

	}
}
