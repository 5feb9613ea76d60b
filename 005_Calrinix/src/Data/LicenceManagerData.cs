using System;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	///  A data class for the Licence data object.
	/// </summary>
	public class LicenceManagerData
	{
		/// <summary>
		/// Null until setLicenceManagerAdo is called. Without it, getters return null and save,
		/// update and delete return false.
		/// </summary>
		private ILicenceManagerAdo mAdo;
		public LicenceManagerData()
		{
		}
		public void setLicenceManagerAdo(ILicenceManagerAdo m)
		{
			mAdo = m;
		}
		public ILicenceManagerAdo getLicenceManagerAdo()
		{
			return mAdo;
		}
		/// <summary>
		/// Gets the Licence record for the specified identifier
		/// </summary>
		/// <param name="id">The Licence identifier</param>
		/// <returns>The LicenceData object for the given identifier</returns>
		public LicenceData getLicence(long id)
		{
			if(getLicenceManagerAdo() != null)
			{
				return getLicenceManagerAdo().getLicence(id);
			}
			return null;
		}
		/// <summary>
		/// Gets the Licence records for all records held in the database.
		/// </summary>
		/// <returns>The ArrayList of LicenceData objects</returns>
		public System.Collections.ArrayList getLicenceList()
		{
			if(getLicenceManagerAdo() != null)
			{
				return getLicenceManagerAdo().getLicenceList();
			}
			return null;
		}
		/// <summary>
		/// Saves the Licence data.
		/// </summary>
		/// <param name="data">The LicenceData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref LicenceData data)
		{
			bool success = false;
			if(getLicenceManagerAdo() != null)
			{
				try
				{
					// Runs before the ADO call, so a null licence throws instead of reaching
					// storage.
					validateData(data);
					success = getLicenceManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Updates the Licence data.
		/// </summary>
		/// <param name="data">The LicenceData object</param>
		/// <returns>True if successful</returns>
		public bool update(LicenceData data)
		{
			bool success = false;
			if(getLicenceManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getLicenceManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Deletes the Licence record, for the given identifier, from the database.
		/// </summary>
		/// <param name="id">The Licence identifier</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			bool success = false;
			if(getLicenceManagerAdo() != null)
			{
				try
				{
					// Delete skips validation; the id is passed on as given.
					success = getLicenceManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Validates the LicenceData object.
		/// </summary>
		/// <param name="data">The LicenceData object</param>
		/// <returns>True if the data is valid</returns>
		private bool validateData(LicenceData data)
		{
			// Null is the only rule, so any non-null licence passes whatever its field values are.
			if(data == null)
			{
				throw new System.ArgumentException("The object cannot be null.");
			}
			return true;
		}
	}
}
