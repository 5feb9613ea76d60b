using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeDocumentManagerData.
	/// </summary>
	public class EmployeeDocumentManagerData
	{
		/// <summary>
		/// With no data access object set, reads return null, counts return 0 and writes return
		/// false.
		/// </summary>
		private IEmployeeDocumentManagerAdo mAdo;
		
		public EmployeeDocumentManagerData()
		{
		}

		public void setEmployeeDocumentManagerAdo(IEmployeeDocumentManagerAdo m)
		{
			mAdo = m;
		}

		public IEmployeeDocumentManagerAdo getEmployeeDocumentManagerAdo()
		{
			return mAdo;
		}

		public EmployeeDocumentData getDocument(long id)
		{
			EmployeeDocumentData data = null;
			if (getEmployeeDocumentManagerAdo() != null)
				data = getEmployeeDocumentManagerAdo().getDocument(id);

			return data;
		}

		/// <summary>
		/// Returns an ArrayList of EmployeeDocumentData.
		/// </summary>
		/// <returns></returns>
		public ArrayList getDocumentList()
		{
			// Null, not an empty list, when no data access object is set.
			ArrayList list = null;

			if (getEmployeeDocumentManagerAdo() != null)
				list = getEmployeeDocumentManagerAdo().getDocumentList();

			return list;
		}

		public ArrayList getEmployeeDocumentList(long calrinixID)
		{
			ArrayList list = null;

			if (getEmployeeDocumentManagerAdo() != null)
				list = getEmployeeDocumentManagerAdo().getEmployeeDocumentList(calrinixID);

			return list;
		}

		/// <summary>
		/// This method retrieves the number of employees that have a contract document...
		/// a) with an action date equal to or later than today
		/// </summary>
		/// <returns></returns>
		public int countEmployeesWithValidContracts()
		{
			// 0 is returned both when no data access object is set and when no employee matches.
			if (getEmployeeDocumentManagerAdo() != null)
				return getEmployeeDocumentManagerAdo().countEmployeesWithValidContracts();
			else
				return 0;
		}

		public int countEmployeesWithDocumentType(string documentType)
		{
			if (getEmployeeDocumentManagerAdo() != null)
				return getEmployeeDocumentManagerAdo().countEmployeesWithDocumentType(documentType);
			else
				return 0;
		}

		public bool save(ref EmployeeDocumentData data)
		{
			bool result = false;

			if (getEmployeeDocumentManagerAdo() != null)
			{
				try 
				{
					// Validation runs before the write, so a null object or an empty filename
					// throws and nothing is saved.
					validateData(data);
					result = getEmployeeDocumentManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return result;
		}

		public bool update(EmployeeDocumentData data)
		{
			bool result = false;

			if (getEmployeeDocumentManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					result = getEmployeeDocumentManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return result;
		}

		public bool delete(long id)
		{
			bool result = false;
			if (getEmployeeDocumentManagerAdo() != null) 
			{
				try 
				{
					result = getEmployeeDocumentManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// A null object or an empty filename throws ArgumentException; otherwise this always
		/// returns true.
		/// </summary>
		private bool validateData(EmployeeDocumentData data)
		{
			bool response = true;
			if (data != null)
			{
				// Validate Filename
				if (data.getFilename().Length <= 0)
				{
					throw new ArgumentException("The Filename cannot be blank.", "Filename");
				}
				
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return response;
		}

		/// <summary>
		/// This method updates the path for documents.  But rather than specific the entire path, 
		/// users only need to specify which part to change.
		/// </summary>
		/// <param name="newFilename">The new filename, including the relative path that will be replace the old one</param>
		/// <param name="oldFilename">The old filename, including the relative path that will be replaced</param>
		/// <param name="sqlErrors">An arraylist of any SQL errors generated during the process</param>
		/// <returns></returns>
		public bool updateDocumentPath(string newFilename, string oldFilename, out ArrayList sqlErrors)
		{
			bool response = false;
			// With no data access object set, sqlErrors comes back as an empty list, not null.
			// Otherwise it is whatever the data access object returns.
			sqlErrors = new ArrayList();
			if (getEmployeeDocumentManagerAdo() != null)
			{
				try 
				{
					response = getEmployeeDocumentManagerAdo().updateDocumentPath(newFilename, oldFilename, out sqlErrors);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return response;
		}

	}
}
