/*
 * Wraps one authorisation route hierarchy row, keyed by location code, department code and request
 * type id along with an authorisation group id. Its columns are exposed as business objects that
 * are built when read. The keyed constructors load the row through a short-lived clsBaseDB
 * connection and clear IsPersisted when no row matches. Update checks for a stored row with the
 * same three keys, then updates or inserts and replaces the in-memory row with the one returned.
 * Delete removes rows by those three keys, and each database method closes and disposes its own
 * connection in finally.
 */
using System;
using DataAccess.Authorization;
using DataAccess.Common;
using BusinessRules.Common;
using BusinessRules.Department;
using BusinessRules.Location;

namespace BusinessRules.SystemTables
{
	/// <summary>
	/// BusinessRule class, for AuthorisationRouteHierarchy entity
	/// </summary>
	public class clsAuthorizationRouteHierarchy : clsBusinessBase
	{
		#region Getters/Setters Methods 

		/// <summary>
		/// This is null after a keyed constructor finds no match. The getters below then return
		/// null or false, but the setters dereference it, so they need a row to be present.
		/// </summary>
		private clsAuthorizationRouteHierarchyRow _DataRow;

		/// <summary>
		/// Getter method for the _DataRow field
		/// </summary>
		/// <remarks>
		/// the DataRow is the DataAccess object that handles the database communication for this table
		/// </remarks>
		private clsAuthorizationRouteHierarchyRow DataRow
		{
			get
			{
				if (_DataRow != null) 
				{
					return _DataRow;
				}
				else
				{
					return null;
				}
			}
			set
			{
				_DataRow = value;
			}
		}

		// LocCode	DeptCode RequestTypeId AuthorizedByManager GoUpManagerChain AuthorizationGroupsId 

		public clsValidLocation Location
		{
			get 
			{
				// Each read builds a new clsValidLocation from the stored code, so changes made to
				// the returned object are not written back. Assign the property to change the row.
				if (DataRow != null && !Convert.IsDBNull(DataRow.LocCode))
				{
					return new clsValidLocation(DataRow.LocCode);
				}
				else
				{
					return null;
				}
			}
			set
			{
                // Only the code is copied into the row, and value must not be null.
                DataRow.LocCode = value.LocCode;
			}
		}  
		public clsValidDepartment Department
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.DeptCode))
				{
					return new clsValidDepartment(DataRow.DeptCode);
				}
				else
				{
					return null;
				}
			}
			set
			{
				DataRow.DeptCode = value.DeptCode;
			}
		}       
		public clsRequestType RequestType
	    {
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.RequestTypeId))
				{
					return new clsRequestType(DataRow.RequestTypeId);
				}
				else
				{
					return null;
				}
			}
			set
			{
				// The request type's enum value is stored as its integer id.
				DataRow.RequestTypeId = (int)value.Value;
			}
		}
		public clsAuthorizationGroups AuthorizationGroups
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.AuthorizationGroupsId))
				{
					return new clsAuthorizationGroups(DataRow.AuthorizationGroupsId);
				}
				else
				{
					return null;
				}
			}
			set
			{
				DataRow.AuthorizationGroupsId = value.Id;
			}
		}

		public Boolean AuthorizedByManager
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.AuthorizedByManager))
				{
		 			return DataRow.AuthorizedByManager;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value != DataRow.AuthorizedByManager) 
				{ 
					DataRow.AuthorizedByManager = value; 
				} 
			}
		}

		public Boolean GoUpManagerChain
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.GoUpManagerChain))
				{
		 			return DataRow.GoUpManagerChain;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value != DataRow.GoUpManagerChain) 
				{ 
					DataRow.GoUpManagerChain = value; 
				} 
			}
		}

        /// <summary>
        /// Reflects if the record already exist in the database
        /// </summary>
		public bool IsPersisted
		{
			get
			{
				return _IsPersisted;
			}
			set
			{
				_IsPersisted = value;
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Load method for the DataAccess Object (DataRow)
		/// </summary>
		private clsAuthorizationRouteHierarchyRow LoadDataRow(String InLocation, String InDepartment, int InRequestTypeId )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
				// The filter is built by concatenation. Text keys pass through odbcString inside
				// quotes, while the integer id is appended as is. The row GetRow returns, or null
				// when nothing matches (which the constructors test for), is handed back before
				// finally closes the connection.
				return odbcdb.AuthorisationRouteHierarchy.GetRow( "LocCode='" + odbcdb.odbcString(InLocation)+ "' AND DeptCode='" +
					                                              odbcdb.odbcString(InDepartment)+ "' AND RequestTypeId=" + InRequestTypeId );
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}
		}

		/// <summary>
		/// Load method for the DataAccess Object (DataRow)
		/// </summary>
		private clsAuthorizationRouteHierarchyRow LoadDataRow(String InLocation, String InDepartment, int InRequestTypeId, Int64 InAuthorizationGroupsId )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
				// Adds the authorisation group id to the filter, so the row must match all four
				// keys.
				return odbcdb.AuthorisationRouteHierarchy.GetRow( "LocCode='" + odbcdb.odbcString(InLocation)+ "' AND DeptCode='" +
					                                              odbcdb.odbcString(InDepartment)+ "' AND RequestTypeId=" + InRequestTypeId + 
																  " AND AuthorizationGroupsId=" + InAuthorizationGroupsId );
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}
        }

		#endregion

		#region Public Methods
        /// <summary>
        /// This field is solely responsible to track whether the object
        /// is persisted or not.
        /// </summary>
        private bool _IsPersisted = true;

		/// <summary>
		/// Standard new Constructor for the business rule class
		/// </summary>
		public clsAuthorizationRouteHierarchy()
		{
			try
			{
				// A blank row for a new record. IsPersisted stays at its initial true here.
				_DataRow = new clsAuthorizationRouteHierarchyRow();
			}
			catch(ApplicationException odbcAppExc)
			{
				throw odbcAppExc;
			}
		}

        public clsAuthorizationRouteHierarchy(String InLocation, String InDepartmnet, int InRequestTypeId)
		{
			try
			{
                // A null result means no stored row has these keys. IsPersisted becomes false and
                // DataRow stays null.
                _DataRow = LoadDataRow(InLocation, InDepartmnet, InRequestTypeId);
				if (_DataRow == null)
						_IsPersisted = false;
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
		}

        public clsAuthorizationRouteHierarchy(String InLocation, String InDepartmnet, int InRequestTypeId, Int32 InAuthorizationGroupsId)
		{
			try
			{
                // The Int32 group id widens to the Int64 parameter of this LoadDataRow overload.
                _DataRow = LoadDataRow(InLocation, InDepartmnet, InRequestTypeId, InAuthorizationGroupsId);
				if (_DataRow == null)
						_IsPersisted = false;
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
		}

		#endregion
        
        #region Update/Delete methods

		public void Update( )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
					clsAuthorizationRouteHierarchyRow newDataRow;
                    // Existence is checked by loading a fresh object on the three keys, not
                    // through this object's IsPersisted. Location, Department and RequestType must
                    // therefore all be set, or this line throws on null. The group id takes no
                    // part in the check.
                    clsAuthorizationRouteHierarchy cBelowOne = new clsAuthorizationRouteHierarchy(this.Location.LocCode, this.Department.DeptCode, (int)this.RequestType.Value);
                    if (cBelowOne.IsPersisted)
					{						
						//the record already exists so update it
					    newDataRow = odbcdb.AuthorisationRouteHierarchy.Update( DataRow );
					}
					else
					{						
                        newDataRow = odbcdb.AuthorisationRouteHierarchy.Insert(DataRow);
					}
					
					// A null result from the data layer becomes an ApplicationException whose
					// message is the class and method name, e.g.
					// "clsAuthorizationRouteHierarchy.Update". DataRow is replaced only when a row
					// comes back.
					if( null == newDataRow )
						throw new ApplicationException( GetType().Name + "." +
							System.Reflection.MethodBase.GetCurrentMethod().Name );

					// replace in-memory data row
					DataRow = newDataRow;
			}
			catch(Exception Exc)
			{
				throw Exc;
			}			
			finally
			{               
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}            
		}
 		public void Delete( )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
				// Deletes the rows matching location, department and request type, whatever their
				// authorisation group. A false return from the data layer becomes an
				// ApplicationException named after this class and method.
				if( !odbcdb.AuthorisationRouteHierarchy.Delete( "LocCode='" + odbcdb.odbcString(Location.LocCode) +"' AND DeptCode='" +
					                                            odbcdb.odbcString(Department.DeptCode) +"' AND RequestTypeId=" + 
																(int)RequestType.Value) )
					throw new ApplicationException( GetType().Name + "."+
					                                        System.Reflection.MethodBase.GetCurrentMethod().Name );
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
			finally
			{
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}
		}
		#endregion
	}
}
