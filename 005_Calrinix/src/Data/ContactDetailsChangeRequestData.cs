/*
 * A change request carrying new employee contact details and the date from which they take effect.
 */
using System;
using Calrinix.Utils;

namespace Calrinix.Data
{
  	/// <summary>
		/// Contact Details Change Request object.
		/// </summary>
		public class ContactDetailsChangeRequestData : ChangeRequestData
		{
        public EmployeeContactDetailsData EmployeeContactDetails = new EmployeeContactDetailsData();
        public DateTime Effective = DateTimeExtensions.MSAccessMinValue(default(DateTime));
    }
}
