/*
 * Passes employee details change request calls through to an
 * IEmployeeDetailsChangeRequestManagerAdo set by the caller, building on ChangeRequestManager.
 * Each call returns null or false, or does nothing, while no ado is set.
 */
using System.Collections.Generic;

using Calrinix.Data.Interfaces;
using Calrinix.Data;

namespace Calrinix.Data
{
	public class EmployeeDetailsChangeRequestManagerData : Calrinix.Data.ChangeRequestManager
	{

		private IEmployeeDetailsChangeRequestManagerAdo mAdo;

		public void setEmployeeDetailsChangeRequestManagerAdo(IEmployeeDetailsChangeRequestManagerAdo m)
		{
			mAdo = m;
		}
		
		public IEmployeeDetailsChangeRequestManagerAdo getEmployeeDetailsChangeRequestManagerAdo()
		{
			return mAdo;
		}


		//Defaul implementation of the GetEmployeeDetailsChangeRequest method
		public EmployeeDetailsChangeRequestData getEmployeeDetailsChangeRequest( long id )
		{

			EmployeeDetailsChangeRequestData myData = null;

			if (getEmployeeDetailsChangeRequestManagerAdo() != null)
			{
				myData = getEmployeeDetailsChangeRequestManagerAdo().getEmployeeDetailsChangeRequest(id);
			}

			return myData;
			
		}//GetEmployeeDetailsChangeRequest


		//Defaul implementation of the GetEmployeeDetailsChangeRequestList method
		public List<EmployeeDetailsChangeRequestData> getEmployeeDetailsChangeRequestList()
		{
			// Null means no ado is set, as opposed to an empty list from the ado.
			List<EmployeeDetailsChangeRequestData> myList = null;
			
			if (getEmployeeDetailsChangeRequestManagerAdo() != null)
			{
				myList = getEmployeeDetailsChangeRequestManagerAdo().getEmployeeDetailsChangeRequestList();
			}

			return myList;
			
		}//GetEmployeeDetailsChangeRequestList


		/// <summary>
		/// No validation is done here. The ref lets the ado write changes, such as a new id, back
		/// into the caller's object.
		/// </summary>
		public bool save(ref EmployeeDetailsChangeRequestData data)
		{
			bool saved = false;

			if (getEmployeeDetailsChangeRequestManagerAdo() != null)
			{
				saved = getEmployeeDetailsChangeRequestManagerAdo().save(ref data);
			}
			return saved;
		}


		/// <summary>
		/// With no ado set, this is a silent no-op, so callers get no sign that nothing was
		/// deleted.
		/// </summary>
		public void delete(long id)
		{
			if (getEmployeeDetailsChangeRequestManagerAdo() != null)
			{
				getEmployeeDetailsChangeRequestManagerAdo().delete(id);
			}
		}

	}
}
