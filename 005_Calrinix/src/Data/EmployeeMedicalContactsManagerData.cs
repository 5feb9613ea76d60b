/*
 * Wraps an IEmployeeMedicalContactsManagerAdo that is set through
 * setEmployeeMedicalContactsManagerAdo and passes each call on to it. Until that setter has been
 * called, the read methods return null and save, update and delete return false. save and update
 * first reject a null object through validateData. Any exception from the Ado layer reaches the
 * caller.
 */
using System;
using System.Collections;

namespace Calrinix.Data
{
	public class EmployeeMedicalContactsManagerData
	{
		private Calrinix.Data.Interfaces.IEmployeeMedicalContactsManagerAdo mAdo;

		public EmployeeMedicalContactsManagerData() 
		{
			
		}

		public void setEmployeeMedicalContactsManagerAdo(Calrinix.Data.Interfaces.IEmployeeMedicalContactsManagerAdo m) 
		{
			mAdo = m;
		}
		
		public Calrinix.Data.Interfaces.IEmployeeMedicalContactsManagerAdo getEmployeeMedicalContactsManagerAdo() 
		{
			return mAdo;
		}

		public EmployeeMedicalContactsData getMedicalContact(long id) 
		{
			if(getEmployeeMedicalContactsManagerAdo() != null) 
			{
				return getEmployeeMedicalContactsManagerAdo().getMedicalContact(id);
			}
			return null;
		}

		public ArrayList getMedicalContactsList()
		{
			if(getEmployeeMedicalContactsManagerAdo() != null) 
			{
				return getEmployeeMedicalContactsManagerAdo().getMedicalContactsList();
			}
			return null;
		}

		/// <summary>
		/// Builds a typed list from the ArrayList and drops null entries and entries of any other
		/// type. Returns null when the source list is null.
		/// </summary>
		public System.Collections.Generic.List<EmployeeMedicalContactsData> getEmployeeMedicalContactsGenericList(long calrinixID)
		{
			ArrayList ar = this.getEmployeeMedicalContactsList(calrinixID);

			if (ar == null)
				return null;

			System.Collections.Generic.List<EmployeeMedicalContactsData> list 
				= new System.Collections.Generic.List<EmployeeMedicalContactsData>(ar.Count);

			foreach (object o in ar)
			{
				if (o != null && o is EmployeeMedicalContactsData)
				{
					list.Add(o as EmployeeMedicalContactsData);
				}
			}

			return list;
		}

		public ArrayList getEmployeeMedicalContactsList(long calrinixID)
		{
			if(getEmployeeMedicalContactsManagerAdo() != null) 
			{
				return getEmployeeMedicalContactsManagerAdo().getEmployeeMedicalContactsList(calrinixID);
			}
			return null;
		}

		/// <summary>
		/// data is passed by ref, so changes the Ado layer makes to the object, such as assigning
		/// an id, reach the caller.
		/// </summary>
		public bool save(ref EmployeeMedicalContactsData data) 
		{
			bool retValue = false;
			if(getEmployeeMedicalContactsManagerAdo() != null)
			{
				try 
				{
					this.validateData(data);
					retValue = getEmployeeMedicalContactsManagerAdo().save(ref data);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		public bool update(EmployeeMedicalContactsData data)
		{
			bool retValue = false;
			if(getEmployeeMedicalContactsManagerAdo() != null) 
			{
				try 
				{
					this.validateData(data);
					retValue = getEmployeeMedicalContactsManagerAdo().update(data);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		public bool delete(long id) 
		{
			bool retValue = false;
			if(getEmployeeMedicalContactsManagerAdo() != null) 
			{
				try 
				{
					retValue = getEmployeeMedicalContactsManagerAdo().delete(id);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Throws ArgumentException for null. Any other value returns true.
		/// </summary>
		private bool validateData(EmployeeMedicalContactsData data) 
		{
			bool retValue = true;
	
			if(data == null) 
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return retValue;
		}
	}
}
