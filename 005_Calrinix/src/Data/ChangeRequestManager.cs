using System;

using Calrinix.Ado;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Base of the change request managers: stores a self-service change request in the table of
	/// its kind (employee details, contact details or emergency details).
	/// </summary>
	public class ChangeRequestManager
	{
		private AdoConnectionManager ado;

		public ChangeRequestManager()
		{
		}

		public ChangeRequestManager(AdoConnectionManager ado)
		{
			this.ado = ado;
		}

		public void SetAdoConnectionManager(AdoConnectionManager ado)
		{
			this.ado = ado;
		}

		/// <summary>
		/// Saves the request through the ADO object of its kind; the new id is written back to request.
		/// </summary>
		public bool CreateRequest(ChangeRequestData request)
		{
			bool saved = false;
			if (ado != null && request != null)
			{
				if (request is EmployeeDetailsChangeRequestData)
				{
					EmployeeDetailsChangeRequestData data = request as EmployeeDetailsChangeRequestData;
					saved = ado.getEmployeeDetailsChangeRequestManagerAdo().save(ref data);
				}
				else if (request is ContactDetailsChangeRequestData)
				{
					ContactDetailsChangeRequestData data = request as ContactDetailsChangeRequestData;
					saved = ado.getContactDetailsChangeRequestManagerAdo().save(ref data);
				}
				else if (request is EmergencyDetailsChangeRequestData)
				{
					EmergencyDetailsChangeRequestData data = request as EmergencyDetailsChangeRequestData;
					saved = ado.getEmergencyDetailsChangeRequestManagerAdo().save(ref data);
				}
			}
			return saved;
		}

		/// <summary>
		/// The id of the employee who made the request (the [elasid] of its row); 0 when unknown.
		/// </summary>
		public static long GetRequestingEmployeeID(ChangeRequestData request)
		{
			if (request is EmployeeDetailsChangeRequestData)
				return (request as EmployeeDetailsChangeRequestData).EmployeeDetails.getID();
			if (request is ContactDetailsChangeRequestData)
				return (request as ContactDetailsChangeRequestData).EmployeeContactDetails.getCalrinixID();
			if (request is EmergencyDetailsChangeRequestData)
				return (request as EmergencyDetailsChangeRequestData).EmployeeEmergencyContact1.getCalrinixID();
			return 0;
		}
	}
}
