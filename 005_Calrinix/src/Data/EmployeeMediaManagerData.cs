using System.Collections;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// This forwards each call to the IEmployeeMediaManagerAdo given to setEmployeeMediaManagerAdo.
	/// With no ADO set, the getters return null and save and update return false without touching
	/// storage.
	/// </summary>
	public class EmployeeMediaManagerData
	{
		private IEmployeeMediaManagerAdo mAdo;

		public EmployeeMediaManagerData()
		{			
		}

		/// <summary>
		/// Sets the ADO this object will use for manipulating data
		/// </summary>
		/// <param name="m">IEmployeeMediaManagerAdo object to use for data manipulation</param>
		public void setEmployeeMediaManagerAdo( IEmployeeMediaManagerAdo m)
		{
			mAdo = m;
		}

		/// <summary>
		/// Retrieves the ADO this object is using for manipulating data
		/// </summary>
		/// <returns>IEmployeeMediaManagerAdo used for data manipulation</returns>
		public IEmployeeMediaManagerAdo getEmployeeMediaManagerAdo()
		{
			return mAdo;
		}

		/// <summary>
		/// Retrieves specific EmployeeMediaData
		/// </summary>
		/// <param name="id">Id of EmployeeMediaData to retrieve</param>
		/// <returns>EmployeeMediaData for specified id</returns>		
		public EmployeeMediaData getMedia( long id )
		{
			// Without an ADO this returns null rather than throwing, so callers cannot tell it
			// apart from a missing record.
			if( getEmployeeMediaManagerAdo() != null )
				return getEmployeeMediaManagerAdo().getMedia( id );

			return null;
		}

		/// <summary>
		/// Retrieves employee media for a specified employee
		/// </summary>
		/// <param name="id">CalrinixID of employee</param>
		/// <returns>EmployeeMediaData for specified employee</returns>		
		public EmployeeMediaData getEmployeeMedia( long id )
		{
			if( getEmployeeMediaManagerAdo() != null )
				return getEmployeeMediaManagerAdo().getEmployeeMedia( id );

			return null;
		}

		/// <summary>
		/// Retrieves a list of all EmployeeMediaData
		/// </summary>
		/// <returns>List of EmployeeMediaData</returns>
		public ArrayList getMediaList()
		{
			if( getEmployeeMediaManagerAdo() != null )
				return getEmployeeMediaManagerAdo().getMediaList();

			// Returns null rather than an empty list when no ADO is set, so callers must check for
			// null before iterating.
			return null;
		}		

		/// <summary>
		/// Saves EmployeeMediaData
		/// </summary>
		/// <param name="data">EmployeeMediaData to save</param>		
		public bool save( ref EmployeeMediaData data )
		{
			bool success = false;
			if( getEmployeeMediaManagerAdo() != null )
			{
				try
				{
					// Because data is passed by ref, any change the ADO makes to it, such as
					// assigning an id, reaches the caller.
					success = getEmployeeMediaManagerAdo().save( ref data );					
				}
				catch( System.Exception e )
				{
					// Exceptions from the ADO are passed on to the caller and not turned into a
					// false result.
					throw e;
				}
			}
			return success;
		}

        /// <summary>
        /// Updates EmployeeMediaData
        /// </summary>
        /// <param name="data">EmployeeMediaData to update</param>		
        public bool update(EmployeeMediaData data)
        {
            bool success = false;
            if (getEmployeeMediaManagerAdo() != null)
            {
                try
                {
                    success = getEmployeeMediaManagerAdo().update(data);
                }
                catch (System.Exception e)
                {
                    throw e;
                }
            }
            return success;
		}

		/// <summary>
		/// Updates picture path
		/// </summary>
		/// <param name="newFilename">New name for file</param>
		/// <param name="oldFilename">Old name of file</param>
		/// <param name="sqlErrors">Errors encountered during update</param>
		/// <returns>True if no errors occurred, false otherwise</returns>
		public bool updatePicturePath( string newFilename, string oldFilename, out ArrayList sqlErrors )
		{
			bool success = false;
			// sqlErrors is set to an empty list first, so the out parameter is always assigned
			// even when no ADO is set. The ADO call replaces it.
			sqlErrors = new ArrayList();

			if( getEmployeeMediaManagerAdo() != null )
			{
				try
				{
					success = getEmployeeMediaManagerAdo().updatePicturePath(newFilename, oldFilename, out sqlErrors );
				}
				catch( System.Exception e )
				{
					throw e;
				}
			}

			return success;
		}
	}
}
