/*
 * Passes grievance lookups, saves, updates and deletes to an IEmployeeGrievanceManagerAdo injected
 * through setEmployeeGrievanceManagerAdo. Until that setter is called, the lookups return null and
 * the writes return false without doing anything. save and update check the object through
 * validateData first, which throws ArgumentException for null. Exceptions raised by the ado are
 * caught and thrown again.
 */
using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	public class EmployeeGrievanceManagerData
	{
		#region Attributes

		/// <summary>
		/// Null until setEmployeeGrievanceManagerAdo is called. Every method checks it before
		/// forwarding.
		/// </summary>
		private IEmployeeGrievanceManagerAdo mAdo;

		#endregion Attributes
		#region Constructors

		public EmployeeGrievanceManagerData()
		{
		}

		#endregion Constructors

		public void setEmployeeGrievanceManagerAdo(IEmployeeGrievanceManagerAdo m)
		{
			mAdo = m;
		}

		public IEmployeeGrievanceManagerAdo getEmployeeGrievanceManagerAdo()
		{
			return (mAdo);
		}

		/// <summary>
		/// Returns whatever the ado returns. Without an ado it returns null, so callers cannot tell
		/// a missing ado from a missing grievance.
		/// </summary>
		public EmployeeGrievanceData getGrievance(long id)
		{
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				return (getEmployeeGrievanceManagerAdo().getGrievance(id));
			}
			return null;
		}

		public EmployeeGrievanceData getGrievance(string instanceID)
		{
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				return (getEmployeeGrievanceManagerAdo().getGrievance(instanceID));
			}
			return null;
		}

		/// <summary>
		/// Returns null, not an empty list, when no ado is set.
		/// </summary>
		public ArrayList getGrievanceList() 
		{
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				return (getEmployeeGrievanceManagerAdo().getGrievanceList());
			}
			return null;
		}

		public ArrayList getEmployeeGrievanceList(long calrinixID)
		{
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				return (getEmployeeGrievanceManagerAdo().getEmployeeGrievanceList(calrinixID));
			}
			return null;
		}

		/// <summary>
		/// Because data is passed by ref, changes the ado makes to the reference reach the caller.
		/// validateData runs before the ado is called, so a null object throws before storage is
		/// touched.
		/// </summary>
		public bool save(ref EmployeeGrievanceData data)
		{
			bool rc = false;
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					rc = getEmployeeGrievanceManagerAdo().save(ref data);
				}
				catch (Exception ex) 
				{
					throw (ex);
				}
			}
			return (rc);
		}
		
		public bool update(EmployeeGrievanceData data) 
		{
			bool rc = false;
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					rc = getEmployeeGrievanceManagerAdo().update(data);
				}
				catch (Exception ex) 
				{
					throw (ex);
				}
			}
			return (rc);
		}

		/// <summary>
		/// Unlike save and update, neither delete overload validates its argument. Null values are
		/// passed straight to the ado.
		/// </summary>
		public bool delete (string instanceID)
		{
			bool rc = false;
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				try 
				{
					rc = getEmployeeGrievanceManagerAdo().delete(instanceID);
				}
				catch (Exception ex) 
				{
					throw (ex);
				}
			}
			return (rc);
		}

		public bool delete (EmployeeGrievanceData data)
		{
			bool rc = false;
			if (getEmployeeGrievanceManagerAdo() != null)
			{
				try 
				{
					rc = getEmployeeGrievanceManagerAdo().delete(data);
				}
				catch (Exception ex) 
				{
					throw (ex);
				}
			}
			return (rc);
		}
		
		/// <summary>
		/// Either returns true or throws ArgumentException. It never returns false, and its callers
		/// ignore the result.
		/// </summary>
		private bool validateData(EmployeeGrievanceData data)
		{
			if (data == null)
			{
				throw (new System.ArgumentException("The object cannot be null."));
			}
			return (true);
		}
	}

}
