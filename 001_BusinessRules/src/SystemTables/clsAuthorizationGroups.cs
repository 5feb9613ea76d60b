/*
 * Wraps one stored authorization group row, exposing its name, email and linked employee, and
 * saves or deletes it. An object is created empty, or loaded by Id or by exact Name. A lookup that
 * finds nothing leaves the row null and sets IsPersisted to false, and the getters then return 0,
 * empty strings or null. Update inserts when Id is 0 and otherwise updates, then keeps the row the
 * data layer returns; Delete removes by Id; LoadDDL fills a drop-down. Every database call uses
 * its own clsBaseDB, closed and disposed in a finally block.
 */
using System;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccess;
using DataAccess.Common;
using DataAccess.Authorization;
using BusinessRules;
using BusinessRules.Common;

namespace BusinessRules.SystemTables
{
    public class clsAuthorizationGroups : clsBusinessBase
    {
        #region Private Variables

        // The instance variables...
        private clsAuthorizationGroupsRow _DataRow;
        /// <summary>
        /// Null when a loading constructor found no row. The getters handle that, while the setters
        /// and Update write through it and need a row.
        /// </summary>
        private clsAuthorizationGroupsRow DataRow
        {
            get
            {
                if (this._DataRow != null)
                {
                    return this._DataRow;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this._DataRow = value;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads 0 without a row or for a DBNull Id; Update uses 0 to pick the insert path.
        /// </summary>
        public long Id
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (!Convert.IsDBNull(this.DataRow.Id))
                    {
                        return this.DataRow.Id;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    this.DataRow.Id = value;
                }
                else
                {
                    this.DataRow.Id = 0;
                }
            }
        }
        /// <summary>
        /// Name and Email read as empty strings, never null, when the row or the field is missing.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (this.DataRow.Name != null)
                    {
                        return this.DataRow.Name;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.DataRow.Name = value;
            }
        }
        /// <summary>
        /// Creates a new clsEmployee from EmployeeId on every read, or returns null without a row.
        /// The setter stores value.Id and needs a non-null employee.
        /// </summary>
        public BusinessRules.Employee.clsEmployee Employee
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (!Convert.IsDBNull(this.DataRow.EmployeeId))
                    {
                        return new BusinessRules.Employee.clsEmployee(this.DataRow.EmployeeId);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DataRow.EmployeeId = value.Id;
            }
        }
        public string Email
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (this.DataRow.Email != null)
                    {
                        return this.DataRow.Email;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.DataRow.Email = value;
            }
        }

        /// <summary>
        /// Starts true and is cleared only when a loading constructor's lookup returns null.
        /// </summary>
        private bool _IsPersisted = true;

        /// <summary>
        /// 'IsPersisted' flag. True if exists.
        /// </summary>		
        public bool IsPersisted
        {
            get
            {
                return _IsPersisted;
            }
            set
            {
                this._IsPersisted = value;
            }
        }

        /// <summary>
        /// Looks up by Id through a filter string; the connection is closed and disposed in finally
        /// whether the lookup returns or throws.
        /// </summary>
        private clsAuthorizationGroupsRow LoadDataRow(long InId)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                return MyDB.AuthorizationGroups.GetRow("Id=" + InId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }
        }

        private clsAuthorizationGroupsRow LoadDataRow(string InName)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                // The name passes through MyDB.odbcString before it is placed between single
                // quotes in the filter.
                return MyDB.AuthorizationGroups.GetRow("Name='" + MyDB.odbcString(InName) + "'");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }
        }

        #endregion

        #region " Public Methods "
        public clsAuthorizationGroups()
        {
            try
            {
                // A fresh empty row lets setters work at once, and Update inserts it while Id
                // reads 0.
                this._DataRow = new clsAuthorizationGroupsRow();
            }
            catch (ApplicationException ex)
            {
                throw ex;
            }
        }

        public clsAuthorizationGroups(long InId)
        {
            try
            {
                // A missing row leaves the row null and IsPersisted false, so callers check
                // IsPersisted before setting fields or saving.
                this._DataRow = LoadDataRow(InId);
                if (this._DataRow == null)
                {
                    _IsPersisted = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public clsAuthorizationGroups(string InName)
        {
            try
            {
                // Same as the Id constructor, but matches on Name.
                this._DataRow = LoadDataRow(InName);
                if (this._DataRow == null)
                {
                    _IsPersisted = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update()
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                clsAuthorizationGroupsRow outDataRow;
                // A row with Id 0 is new: it gets an Id from the SelfServiceAuthorizationGroups
                // counter and is inserted; any other row is updated.
                if (this.DataRow.Id == 0)
                {
                    // The shared clsBaseDB.synchObj lock keeps two inserts in this process from
                    // drawing the same next Id.
                    lock (clsBaseDB.synchObj)
                    {
                        this.DataRow.Id = MyDB.GetNextId("SelfServiceAuthorizationGroups");
                    }
                    outDataRow = MyDB.AuthorizationGroups.Insert(this.DataRow);

                }
                else
                {
                    outDataRow = MyDB.AuthorizationGroups.Update(this.DataRow);
                }
                // A null result means nothing was saved; the exception message is the type and
                // method name, such as clsAuthorizationGroups.Update.
                if (outDataRow == null)
                {
                    throw new ApplicationException(GetType().Name + "." +
MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    // Replacing the row with the returned one keeps later reads in step with the
                    // stored data.
                    this.DataRow = outDataRow;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }
        }

        public void Delete()
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                // Deletes by the current Id, which is 0 when no row is loaded; a false result
                // raises an ApplicationException named after this method.
                if (MyDB.AuthorizationGroups.Delete("Id=" + this.Id) == false)
                {
                    throw new ApplicationException(GetType().Name + "." +
MethodBase.GetCurrentMethod().Name);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }
        }
        /// <summary>
        /// Refills a drop-down with the groups matching InWhere, sorted by Name, with Name as the
        /// text and Id as the value. An optional N/A item with value 0 goes first.
        /// </summary>
        public static void LoadDDL(DropDownList DDL, long InDefault, string InWhere, bool InAddEmpty)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                DDL.Items.Clear();
                if (InAddEmpty == true)
                {
                    DDL.Items.Add(new ListItem("-     N/A     -", "0"));
                }
                foreach (clsAuthorizationGroupsRow i in MyDB.AuthorizationGroups.GetAsArray(InWhere, "Name"))
                {
                    DDL.Items.Add(new ListItem(i.Name, i.Id.ToString()));
                    // Ids are compared as strings. Example: with no N/A item and groups with Ids 4
                    // and 7, InDefault 7 selects index 1. With no match, the selection is not set
                    // here.
                    if (i.Id.ToString() == InDefault.ToString())
                    {
                        DDL.SelectedIndex = DDL.Items.Count - 1;
                    }
                }
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }

        }
        #endregion

    }
}
