using Calrinix.Data.Interfaces;
using Calrinix.Data.Interfaces.SelfService;
using System;
using System.Collections.Generic;

namespace Calrinix.Data.SelfService
{
	/// <summary>
	/// Summary description for SelfServiceEmailSettingsManagerData.
	/// </summary>
	public class SelfServiceEmailSettingsManagerData
	{ 
		#region Member Variables
		/// <summary>
		/// Without an Ado, reads return null and save, update and delete return false.
		/// </summary>
		private ISelfServiceEmailSettingsManagerAdo mAdo;
		#endregion Member Variables
		
		#region Constructors
		public SelfServiceEmailSettingsManagerData()
		{
		}
		#endregion Constructors
		
		#region Setters

		/// <summary>
		/// Sets the Ado.
		/// </summary>
		/// <remarks>
		/// This method sets the Ado for the SelfServiceEmailSettings Manager Data Class.
		/// </remarks>
		/// <param name="m">The ISelfServiceEmailSettingsManagerAdo object</param>
		public void setSelfServiceEmailSettingsManagerAdo(ISelfServiceEmailSettingsManagerAdo m)
		{
			mAdo = m;
		}
		#endregion Setters

		#region Getters
		
		/// <summary>
		/// Gets the selfServiceEmailSettings Manager Ado object.
		/// </summary>
		/// <remarks>
		/// This method gets the selfServiceEmailSettings Manager Ado.
		/// </remarks>
		/// <returns> The ISelfServiceEmailSettingsManagerAdo object.</returns>
		public ISelfServiceEmailSettingsManagerAdo getSelfServiceEmailSettingsManagerAdo()
		{
			return mAdo;
		}

		/// <summary>
		/// Gets the SelfServiceEmailSettings Data object.
		/// </summary>
		/// <remarks>
		/// This method gets the SelfServiceEmailSettingsData object.
		/// </remarks>
		/// <returns>The SelfServiceEmailSettingsData object.</returns>
		public SelfServiceEmailSettingsData getSelfServiceEmailSettingsDetails(long id)
		{

			if (getSelfServiceEmailSettingsManagerAdo() != null)
			{
				return getSelfServiceEmailSettingsManagerAdo().getSelfServiceEmailSettingsDetails(id);
			} 
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the SelfServiceEmailSettings List Data object.
		/// </summary>
		/// <remarks>
		/// This method gets the SelfServiceEmailSettings List Data object.
		/// </remarks>
		/// <returns>The SelfServiceEmailSettings Data object.</returns>
		public List<SelfServiceEmailSettingsData> getSelfServiceEmailSettingsList()
		{

			if (getSelfServiceEmailSettingsManagerAdo() != null)
			{
				return getSelfServiceEmailSettingsManagerAdo().getSelfServiceEmailSettingsList();
			} 
			else
			{
				return null;
			}
		}
		/// <summary>
		/// saves a SelfServiceEmailSettings.
		/// </summary>
		/// <remarks>
		/// This method inserts a SelfServiceEmailSettings record into the database.
		/// </remarks>
		/// <param name="data">The SelfServiceEmailSettingsData object</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful save, true for successful).</returns>
		public bool save(ref SelfServiceEmailSettingsData data)
		{
			// Null data throws ArgumentException before the Ado is called. Exceptions from the Ado
			// reach the caller unchanged.
			bool isSuccess = false;
			if (getSelfServiceEmailSettingsManagerAdo() != null)
			{
				//no business rule validate data
				validateData(data);
				isSuccess = getSelfServiceEmailSettingsManagerAdo().save(ref data);
				
			}
			return isSuccess;
		}
		
		/// <summary>
		/// Updates a SelfServiceEmailSettings.
		/// </summary>
		/// <remarks>
		/// This method updates a SelfServiceEmailSettings record into the database.
		/// </remarks>
		/// <param name="data">The SelfServiceEmailSettingsData object</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful save, true for successful).</returns>
		public bool update(SelfServiceEmailSettingsData data)
		{
			bool isSuccess = false;
			if (getSelfServiceEmailSettingsManagerAdo() != null)
			{
				//no business rule, validate data
				validateData(data);
				// Same rule as save: only a null object is rejected before the Ado call.
				isSuccess = getSelfServiceEmailSettingsManagerAdo().update(data);
			}
			return isSuccess;
		}
		
		/// <summary>
		/// Deletes a SelfServiceEmailSettings.
		/// </summary>
		/// <remarks>
		/// This method removes a SelfServiceEmailSettings from the database.
		/// </remarks>
		/// <param name="id">SelfServiceEmailSettings id to be deleted</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful delete, true for successful).</returns>
		public bool delete(long id)
		{
			bool isSuccess = false;
			if (getSelfServiceEmailSettingsManagerAdo() != null)
			{
				// No validation here; the id goes straight to the Ado.
				isSuccess = getSelfServiceEmailSettingsManagerAdo().delete(id);

			}

			return isSuccess;
		}
		#endregion Getters


		/// <summary>
		/// Validate the data.
		/// </summary>
		/// <remarks>
		/// This method checks the input validation.
		/// </remarks>
		/// <param name="data">SelfServiceEmailSettings object to be validated</param>
		/// <returns>A Boolean isValid (false for invalid data, true for valid data).</returns>
		private bool validateData(SelfServiceEmailSettingsData data)
		{
			// Only null is rejected. Returns true or throws, and never returns false.
			bool isValid = true;
			if (data == null) 
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return isValid;			
			
		}
	}
}
