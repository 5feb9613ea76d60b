/*
 * Handles error records through an ISageErrorsManagerAdo that the caller supplies, validating a
 * record before save. The static LogException and LogError build a fresh manager and record, stamp
 * the record with the current time, and save it, swallowing every failure so that logging never
 * throws.
 */
using System;
using System.Collections;

using Calrinix.Data;
using Calrinix.Ado;
using Calrinix.Data.Interfaces;
using System.Diagnostics;

namespace Calrinix.Data
{
	public class SageErrorsManagerData
	{

		private ISageErrorsManagerAdo mAdo;


		public SageErrorsManagerData(){}

		public void setSageErrorsManagerAdo(ISageErrorsManagerAdo m)
		{
			mAdo = m;
		}
		
		public ISageErrorsManagerAdo getSageErrorsManagerAdo()
		{
			return mAdo;
		}

		public SageErrorsData getSageError(long id)
		{
			SageErrorsData myData = null;

			if (getSageErrorsManagerAdo() != null)
			{
				myData = getSageErrorsManagerAdo().getSageError(id);
			}

			return myData;
		}


		public ArrayList getSageErrorList()
		{
			ArrayList myList = null;
			
			if (getSageErrorsManagerAdo() != null)
			{
				myList = getSageErrorsManagerAdo().getSageErrorList();
			}

			return myList;
			
		}

		public bool save(ref SageErrorsData data)
		{
			bool saved = false;

			if (getSageErrorsManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					saved = getSageErrorsManagerAdo().save(ref data);
				} 
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return saved;
		}

		public bool delete(long id)
		{
			bool deleted = false;

			if (getSageErrorsManagerAdo() != null)
			{
				try 
				{
					deleted = getSageErrorsManagerAdo().delete(id);
				} 
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return deleted;
		}

		/// <summary>
		/// Throws on a null record, a blank username, or blank information, in that order;
		/// otherwise returns true. A null username or information makes Length throw
		/// NullReferenceException instead.
		/// </summary>
		private bool validateData(SageErrorsData data)
		{
			bool valid = true;

			if (data != null)
			{
				if (data.getCalrinixUsername().Length == 0)
				{
					throw new ArgumentException("The Calrinix Username cannot be blank.", "Username");
				}

				if (data.getInformation().Length == 0)
				{
					throw new ArgumentException("The Sage Error Information cannot be blank.", "Information");
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return valid;
		}

		/// <summary>
		/// The text saved is the friendly message, a newline, and then ex.Message. With an empty
		/// username, validation throws inside save, the empty catch swallows it, and nothing is
		/// stored; only the trace line remains.
		/// </summary>
		public static void LogException(string FriendlyMessage, Exception ex, AdoConnectionManager adoConnectionManager, string username)
		{
			try
			{
				Trace.WriteLine("Exception: " + ex);
				SageErrorsManagerData managerData = new SageErrorsManagerData();
				// If the connection manager returns no ado, save returns false without validating,
				// and nothing is logged.
				managerData.setSageErrorsManagerAdo(adoConnectionManager.getSageErrorsManagerAdo());
				SageErrorsData data = new SageErrorsData();
				data.setCalrinixUsername(username);
				data.setInformation(FriendlyMessage + System.Environment.NewLine + ex.Message);
				data.setTimeStamp(System.DateTime.Now);
				managerData.save(ref data);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Behaves like LogException but stores only the friendly message and writes no trace line.
		/// </summary>
		public static void LogError(string FriendlyMessage, AdoConnectionManager adoConnectionManager, string username)
		{
			try
			{
				SageErrorsManagerData managerData = new SageErrorsManagerData();
				managerData.setSageErrorsManagerAdo(adoConnectionManager.getSageErrorsManagerAdo());
				SageErrorsData data = new SageErrorsData();
				data.setCalrinixUsername(username);
				data.setInformation(FriendlyMessage);
				data.setTimeStamp(System.DateTime.Now);
				managerData.save(ref data);
			}
			catch
			{
			}
		}

	}
}
