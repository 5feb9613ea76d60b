/*
 * Represents one authorization route row that ties an employee and a request type to an
 * authorization group, with flags for authorization by the manager and for going up the manager
 * chain. Related objects are not held: the Employee, RequestType and AuthorizationGroups getters
 * build a new object from the stored id on every read, and their setters store only the id.
 * Loading, saving and deleting each create a clsBaseDB, run one filtered call on
 * AuthorisationRouteEmployee and close it in finally. Update chooses between insert and update by
 * loading a second instance for the same employee and request type.
 */
using System;
using System.Data;
using System.Linq;
using DataAccess;
using DataAccess.Authorization;
using DataAccess.Common;

using BusinessRules.Common;
using BusinessRules.Employee;

namespace BusinessRules.SystemTables
{
    public class clsAuthorizationRouteEmployee : clsBusinessBase
    {
        /// <summary>
        /// Starts true; only the two lookup constructors clear it, when no route row matches.
        /// </summary>
        private bool _IsPersisted = true;

        private clsAuthorizationRouteEmployeeRow _DataRow;
        /// <summary>
        /// Null after a lookup finds no row; getters then return null or false, while setters
        /// dereference it and require a row.
        /// </summary>
        private clsAuthorizationRouteEmployeeRow DataRow
        {
            get
            {
                if (_DataRow == null)
                {
                    
                }
                else
                {
                    return this._DataRow;
                }
                return null;
            }
            set
            {
                this._DataRow = value;
            }
        }

        public clsEmployee Employee
        {
            get
            {
                // Every read constructs a clsEmployee by key, which runs its own data access
                // lookup; a stored id with no employee row still yields an instance, whose Id
                // reads 0.
                if (DataRow !=null && !Convert.IsDBNull(DataRow.EmployeeId))
                {
                    return new clsEmployee(DataRow.EmployeeId);
                }
                return null;
            }
            set
            {
                // Only the employee's Id is stored, and value is dereferenced, so a clsEmployee
                // instance is required.
                DataRow.EmployeeId = value.Id;
            }
        }

        public clsRequestType RequestType
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.RequestTypeId))
                {
                    return new clsRequestType((int )DataRow.RequestTypeId);
                }
                return null;
            }
            set
            {
                // value.Value is cast to short for the row, so it must fit short's range; the
                // getter widens it back to int.
                DataRow.RequestTypeId = (short) value.Value;
            }
        }


        public clsAuthorizationGroups AuthorizationGroups
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.AuthorizationGroupsId ))
                {
                    return new clsAuthorizationGroups(DataRow.AuthorizationGroupsId );
                }
                return null;
            }
            set
            {
                // Only the group's Id is stored.
                DataRow.AuthorizationGroupsId = value.Id;
            }
        }

        public Boolean AuthorizedByManager
        {
            get
            {
                // True only when a row exists and the flag is set; GoUpManagerChain reads the same
                // way, and both setters write only on change.
                if (DataRow != null && !Convert.IsDBNull(DataRow.AuthorizedByManager) && DataRow.AuthorizedByManager==true)
                {
                    return true;
                }
                return false;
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
                if (DataRow != null && !Convert.IsDBNull(DataRow.GoUpManagerChain) && DataRow.GoUpManagerChain == true)
                {
                    return true;
                }
                return false;
            }

            set
            {
                if (value != DataRow.GoUpManagerChain)
                {
                    DataRow.GoUpManagerChain = value;
                }

            }
        }

        public Boolean IsPersisted
        {
            get { return _IsPersisted; }
            set { _IsPersisted = value; }
        }

        private clsAuthorizationRouteEmployeeRow LoadDataRow(Int64 InEmployeeId, int InRequestTypeId)
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                // The filter joins both keys, for example employee 12 and request type 3 give
                // "EmployeeId=12 AND RequestTypeId=3"; the group is not part of it.
                return DAL .AuthorisationRouteEmployee.GetRow("EmployeeId="+ InEmployeeId +" AND RequestTypeId="+ InRequestTypeId);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }

        private clsAuthorizationRouteEmployeeRow LoadDataRow(Int64 InEmployeeId, int InRequestTypeId, Int64 InAuthorizationGroupsId)
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                // Appends the group, for example " AND AuthorizationGroupsId=7", narrowing the
                // lookup to one group for the pair.
                return DAL.AuthorisationRouteEmployee.GetRow("EmployeeId=" + InEmployeeId + " AND RequestTypeId=" + InRequestTypeId +" AND AuthorizationGroupsId="+ InAuthorizationGroupsId );
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }



        /// <summary>
        /// Create new (with just default values)
        /// </summary>
        public clsAuthorizationRouteEmployee()
        {
            try
            {
                // A blank row lets setters run at once, and IsPersisted stays true.
                _DataRow = new clsAuthorizationRouteEmployeeRow();
            }
            catch (ApplicationException aex)
            {
                throw(aex);
            }
        }

        /// <summary>
        /// Get by EmployeeId and requesttypeid.  
        /// </summary>
        public clsAuthorizationRouteEmployee(Int64  InEmployeeId,int InRequestTypeId)
        {
            try
            {
                // No matching route leaves _DataRow null and IsPersisted false.
                _DataRow = LoadDataRow(InEmployeeId, InRequestTypeId);
                if (_DataRow == null)
                {
                    _IsPersisted = false;
                }            
            }
            catch(Exception ex)
            {
                throw(ex);
            }
        }

        public clsAuthorizationRouteEmployee(Int64  InEmployeeId,int InRequestTypeId,int InAuthorizationGroupsId )
        {
            try
            {
                _DataRow = LoadDataRow(InEmployeeId, InRequestTypeId, InAuthorizationGroupsId );
                if (_DataRow == null)
                {
                    _IsPersisted = false;
                }            
            }
            catch(Exception ex)
            {
                throw(ex);
            }
        }

#region Public Methods

        /// <summary>
        /// Writes the current clsAuthorizationRouteEmployee to the database.  If no route exists yet
        /// for the employee and request type then an insert is done otherwise an update is done.
        /// </summary>
        public void Update()
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                // The existence check uses employee and request type only, so the Update branch is
                // chosen for an existing pair even when this instance carries a different group.
                // Employee.Id comes from a freshly loaded clsEmployee and reads 0 when no such
                // employee exists.
                clsAuthorizationRouteEmployee    clsAuthorizationRouteEmployeeCheck = new clsAuthorizationRouteEmployee (Employee.Id  , (int ) RequestType.Value);
                
                clsAuthorizationRouteEmployeeRow     RetRow;

                if(clsAuthorizationRouteEmployeeCheck.IsPersisted)
                {
                    
                      RetRow= DAL.AuthorisationRouteEmployee .Update(DataRow);
                }
                else
                {
                      RetRow= DAL.AuthorisationRouteEmployee .Insert (DataRow);
                }
            
                // A null result raises an ApplicationException named after type and method, for
                // example "clsAuthorizationRouteEmployee.Update"; otherwise the returned row
                // replaces DataRow.
                if (RetRow==null)
                    throw(new ApplicationException(GetType().Name +"."+System.Reflection.MethodInfo.GetCurrentMethod().Name ));

                DataRow = RetRow; 
            }
            catch(Exception ex)
            {
                throw(ex);
            }
            finally
            {
                if (DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }
                

        /// <summary>
        /// Deletes the route of the current employee and request type from the database.
        /// </summary>
        public void Delete()
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {

                // The filter holds only employee and request type, so it matches every route row
                // for that pair regardless of group; a false result from Delete becomes an
                // ApplicationException.
                if (! DAL.AuthorisationRouteEmployee .Delete("EmployeeId=" + this.Employee.Id +  " AND RequestTypeId="+ (int ) RequestType.Value))
                    throw (new ApplicationException(GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name));
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }





        #endregion
    }

}
