/*
 * Wraps one stored profile row and exposes its profile type, page name and Allow permission flags
 * as typed properties. An object is built empty, or loaded by row Id or by profile type. When a
 * lookup returns no row, the row stays null and IsPersisted becomes false, and the getters fall
 * back to 0, null, an empty string or false. Update inserts when Id is 0 and otherwise updates,
 * then adopts the row the data layer returns; Delete removes by Id. Each database call opens its
 * own clsBaseDB and closes and disposes it in a finally block.
 */
using System;
using System.Data;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccess;
using DataAccess.Common;
using DataAccess.IProfile;
using BusinessRules.Common;

namespace BusinessRules.IProfile
{
    public class clsIProfile : clsBusinessBase
    {
        #region Private Variables
        /// <summary>
        /// Holds the loaded or newly created row. It is null after a lookup by Id or by profile
        /// type that finds nothing. The getters below check for null, but the property setters and
        /// Update write through it directly, so they need a row.
        /// </summary>
        private clsIProfileRow _DataRow;
        private clsIProfileRow DataRow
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
        /// Reads 0 when there is no row or the stored Id is DBNull; Update treats 0 as a row that
        /// has not been inserted yet.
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
        /// Builds a new clsProfileType from ProfileTypeId on every read and returns null without a
        /// row. The setter stores value.ValueProfileTypes, so it needs a non-null value.
        /// </summary>
        public clsProfileType ProfileType
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (!Convert.IsDBNull(this.DataRow.ProfileTypeId))
                    {
                        return new clsProfileType(this.DataRow.ProfileTypeId);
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
                this.DataRow.ProfileTypeId = value.ValueProfileTypes;
            }
        }
        /// <summary>
        /// Never returns null: a missing row and a null Page both read as an empty string.
        /// </summary>
        public string Page
        {
            get
            {
                if (this.DataRow != null)
                {
                    if (this.DataRow.Page != null)
                    {
                        return this.DataRow.Page;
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
                this.DataRow.Page = value;
            }
        }
        /// <summary>
        /// This and each Allow flag below read true only when a row is loaded, the field is not
        /// DBNull and it holds true; every other case reads false.
        /// </summary>
        public bool AllowDirectUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowDirectUpdate)) && (this.DataRow.AllowDirectUpdate == true);
            }
            set
            {
                this.DataRow.AllowDirectUpdate = value;
            }
        }
        public bool AllowRequest
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowRequest)) && (this.DataRow.AllowRequest == true);
            }
            set
            {
                this.DataRow.AllowRequest = value;
            }
        }
        public bool AllowDelete
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowDelete)) && (this.DataRow.AllowDelete == true);
            }
            set
            {
                this.DataRow.AllowDelete = value;
            }
        }
        public bool AllowPersonalUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowPersonalUpdate)) && (this.DataRow.AllowPersonalUpdate == true);
            }
            set
            {
                this.DataRow.AllowPersonalUpdate = value;
            }
        }
        public bool AllowEmergencyUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowEmergencyUpdate)) && (this.DataRow.AllowEmergencyUpdate == true);
            }
            set
            {
                this.DataRow.AllowEmergencyUpdate = value;
            }
        }
        public bool AllowContactsUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowContactsUpdate)) && (this.DataRow.AllowContactsUpdate == true);
            }
            set
            {
                this.DataRow.AllowContactsUpdate = value;
            }
        }
        public bool AllowAbsencesUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowAbsencesUpdate)) && (this.DataRow.AllowAbsencesUpdate == true);
            }
            set
            {
                this.DataRow.AllowAbsencesUpdate = value;
            }
        }
        public bool AllowHolidaysUpdate
        {
            get
            {
                return (DataRow != null) && (!Convert.IsDBNull(this.DataRow.AllowHolidaysUpdate)) && (this.DataRow.AllowHolidaysUpdate == true);
            }
            set
            {
                this.DataRow.AllowHolidaysUpdate = value;
            }
        }
        /// <summary>
        /// Starts true and is cleared only by the loading constructors when their lookup returns
        /// null; the parameterless constructor leaves it true for a row that has not been stored
        /// yet.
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
        #endregion

        #region Private Methods

        /// <summary>
        /// Looks up the row whose Id matches InId through a filter string; the constructor treats a
        /// null result as not found. The finally block closes and disposes the connection whether
        /// the lookup returns or throws.
        /// </summary>
        private clsIProfileRow LoadDataRow(long InId)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                return MyDB.IProfile.GetRow(" Id=" + InId);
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
        /// Attempts to load the datarow based on the profile type passed in.
        /// </summary>
        /// <param name="InProfileType"></param>
        /// <returns></returns>
        private clsIProfileRow LoadDataRow(clsProfileType InProfileType)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                // Filters on the numeric ValueProfileTypes, so InProfileType must not be null.
                return MyDB.IProfile.GetRow("ProfileTypeId=" + InProfileType.ValueProfileTypes);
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

        /// <summary>
        /// Starts from a new empty row, so setters work at once, and the first Update takes the
        /// insert path as long as Id reads 0.
        /// </summary>
        public clsIProfile()
        {
            try
            {
                this._DataRow = new clsIProfileRow();
            }
            catch (ApplicationException ex)
            {
                throw ex;
            }
        }

        public clsIProfile(long InId)
        {
            // If no row has this Id, the row stays null and IsPersisted is false, so callers check
            // IsPersisted before using setters or Update.
            this._DataRow = LoadDataRow(InId);
            if (this._DataRow == null)
            {
                _IsPersisted = false;
            }
        }

        public clsIProfile(clsProfileType InProfileType)
        {
            try
            {
                // Same as the Id constructor, but selects the row by profile type.
                this._DataRow = LoadDataRow(InProfileType);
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

        #region " Public Methods "
        public void Update()
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                clsIProfileRow outDataRow;
                // A row with Id 0 gets a new Id and is inserted; any other row is updated in
                // place.
                if (this.DataRow.Id == 0)
                {
                    // Drawing the next Id from the SelfServiceIProfile counter under the shared
                    // clsBaseDB.synchObj lock stops two inserts in this process from taking the
                    // same value. The Id stays on the row even if the insert that follows fails.
                    lock (clsBaseDB.synchObj)
                    {
                        this.DataRow.Id = MyDB.GetNextId("SelfServiceIProfile");
                    }
                    outDataRow = MyDB.IProfile.Insert(this.DataRow);

                }
                else
                {
                    outDataRow = MyDB.IProfile.Update(this.DataRow);
                }
                // A null result from Insert or Update means the save did not happen; the exception
                // message is the type and method name, for example clsIProfile.Update.
                if (outDataRow == null)
                {
                    throw new ApplicationException(GetType().Name + "." +
MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    // Adopting the returned row keeps later reads in step with what the data layer
                    // stored.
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
                // Deletes by the current Id; with no row loaded, Id reads 0 and the filter becomes
                // Id=0. A false result raises an ApplicationException named after this method.
                if (MyDB.IProfile.Delete("Id=" + this.Id) == false)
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
        /// Refills a drop-down with one item per profile row matching InWhere, sorted by
        /// ProfileTypeId. Each item shows the profile type's text and carries the row Id as its
        /// value. There is no catch here, so errors propagate after the connection is closed.
        /// </summary>
        public static void LoadDDL(DropDownList DDL, long InDefault, string InWhere, bool InAddEmpty)
        {
            clsBaseDB MyDB = new clsBaseDB();
            try
            {
                DDL.Items.Clear();
                if (InAddEmpty == true)
                {
                    // Optional placeholder with value 0; the selection check below never compares
                    // against it.
                    DDL.Items.Add(new ListItem("-     N/A     -", "0"));
                }
                foreach (clsIProfileRow i in
                    MyDB.IProfile.GetAsArray(InWhere, "ProfileTypeId"))
                {
                    DDL.Items.Add(new ListItem(
                        new clsProfileType(Convert.ToInt32(i.ProfileTypeId)).ToString(),
                        i.Id.ToString()));
                    // Ids are compared as strings. Example: with InAddEmpty true, rows with Ids 5
                    // and 9, and InDefault 9, the items are N/A, then 5, then 9, and SelectedIndex
                    // becomes 2. If no Id matches, SelectedIndex is not set here.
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
