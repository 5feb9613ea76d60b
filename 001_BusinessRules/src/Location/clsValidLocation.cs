/*
 * Wraps one location row from the data layer, keyed by a location code held in the typeid column,
 * with load, insert or update and delete operations, plus a static helper that fills a web
 * drop-down list. The keyed constructor loads the row and marks IsPersisted false when none
 * matched; getters read the held row and default to empty or false when it is missing. Each
 * database call opens, closes and disposes its own clsBaseDB, and a failed write or delete throws
 * an ApplicationException named after the type and method.
 */
using System;
using System.Reflection;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.Location
{
    /// <summary>
    /// Business Rule Class file for ValidLocation. 
    /// </summary>    
	public class clsValidLocation
{
    #region Attributes		
    /// <summary>
    /// Holds the typed row every property reads and writes; it is null after the keyed constructor
    /// finds no match.
    /// </summary>
    private DataAccess.Location.clsValidLocationRow _DataRow;
    #endregion

    #region Properties
    /// <summary>
    /// This property points to a DataRow object that is part of a typed DataSet. 
    /// </summary>
    private DataAccess.Location.clsValidLocationRow DataRow
    {
        get
        {
            if (_DataRow != null)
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
            _DataRow = value;
        }
    }
    /// <summary>
    /// Gets/Sets String LocCode. 
    /// </summary>
    public String LocCode
    {
        get
        {
            // Both a missing row and a null code read as an empty string, so callers never get
            // null here.
            if ((_DataRow != null) && (_DataRow.LocCode != null))
            {
                return _DataRow.LocCode;
            }
            else
            {
                return String.Empty;
            }
        }
        // Setters write straight into the held row and need one to exist; after an unmatched keyed
        // lookup the row is null and this write fails.
        set { _DataRow.LocCode = value; }
    }

    /// <summary>
    /// Gets/Sets String LocDesc. 
    /// </summary>
    public String LocDesc
    {
        get
        {
            if ((_DataRow != null) && (_DataRow.LocDesc != null))
            {
                return _DataRow.LocDesc;
            }
            else
            {
                return String.Empty;
            }
        }
        set { _DataRow.LocDesc = value; }
    }

    /// <summary>
    /// Gets/Sets bool InUse.
    /// </summary>
    public bool InUse
    {
        get
        {
            // True only when a row exists and its flag is set; a missing row reads as false.
            if ((_DataRow != null) && (!System.Convert.IsDBNull(_DataRow.InUse)) && (_DataRow.InUse))
            {
                return _DataRow.InUse;
            }
            else
            {
                return false;
            }
        }
        set { _DataRow.InUse = value; }
    }

    /// <summary>
    /// Gets/Sets IsPersisted.
    /// </summary>
    public bool IsPersisted
    {
        // _IsPersisted starts true and only the keyed constructor sets it false, so an object from
        // the empty constructor reports true until a caller changes it.
        get { return _IsPersisted; }
        set { _IsPersisted = value; }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Loads a DataRow object from the database. 
    /// </summary>
    private DataAccess.Location.clsValidLocationRow LoadDataRow(String InLocCode)
    {
        DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
        try
            {
                // Matches the typeid column against the code after passing it through odbcString;
                // a null return is what the keyed constructor treats as no match.
                return lDBConnection.ValidLocation.GetRow("typeid='" + lDBConnection.odbcString(InLocCode) + "'");
            }
        catch (Exception e)
            {
                throw e;
            }
        finally
            {   
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
    }		
		#endregion

    #region Public Methods
    private bool _IsPersisted = true;

    /// <summary>
    /// Empty constructor. 
    /// </summary>
    public clsValidLocation()
        {
            try
            {
                // Starts with an empty row so the setters can fill it before Update(true) inserts
                // it.
                _DataRow = new DataAccess.Location.clsValidLocationRow();

            }
            catch (ApplicationException e)
            {
                throw e;
            }
        }

    /// <summary>
    /// Create a new object from the given input parameters. 
    /// </summary>
    public clsValidLocation(string InLocCode)
        {
            try
            {
                _DataRow = LoadDataRow(InLocCode);
                if (_DataRow == null)
                {
                    // Only the flag changes and _DataRow stays null here, unlike clsValidTable,
                    // which substitutes an empty row.
                    _IsPersisted = false;
                }
            }
            catch (ApplicationException e)
            {
                throw e;
            }
        }
    
    /// <summary>
    /// Update a record having the given input parameters. 
    /// </summary>
    public void Update(bool IsNew)
        {
            DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
                {
                    DataAccess.Location.clsValidLocationRow lTempDataRow;

                    // IsNew false updates the existing record and true inserts it; either way the
                    // row the data layer returns replaces the held one, so later reads show what
                    // was stored.
                    if (IsNew == false)
                    {
                        lTempDataRow = lDBConnection.ValidLocation.Update(DataRow);
                    }
                    else
                    {
                        lTempDataRow = lDBConnection.ValidLocation.Insert(DataRow);
                    }
                    if (lTempDataRow == null)
                    {
                        throw new ApplicationException(this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                    }
                    else
                    {
                        DataRow = lTempDataRow;
                    }
                }
            catch (Exception e)
                {
                    throw e;
                }
            finally
                {   
                    if (lDBConnection != null)
                    {
                        lDBConnection.Close();
                        lDBConnection.Dispose();
                    }
                }
    }
    /// <summary>
    /// Delete a record having the given input parameters. 
    /// </summary>
    public void Delete()
        {
            DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                // Deletes by the current LocCode, which reads as empty when no row is held; a
                // false result from the data layer is raised as an exception.
                if (!lDBConnection.ValidLocation.Delete("typeid='" + lDBConnection.odbcString(LocCode) + "'"))
                {
                    throw new ApplicationException(this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds DDL from scratch: clears it, optionally adds an "N/A" item valued "0" and an
        /// "ALL" item whose value equals its text, then adds one item per row matching InWhere,
        /// sorted by name, with LocDesc as text and LocCode as value.
        /// </summary>
        public static void LoadDDL(System.Web.UI.WebControls.DropDownList DDL, string InDefault, string InWhere, bool InAddEmpty, bool InAddAll)
        {
         DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
         try
            {
                DDL.Items.Clear();

                if (InAddEmpty)
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));
                }
                if (InAddAll)
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem("-     ALL     -","-     ALL     -"));
                }

                foreach (DataAccess.Location.clsValidLocationRow lType in lDBConnection.ValidLocation.GetAsArray(InWhere, "name"))
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem(lType.LocDesc, lType.LocCode));
                    // Selection moves to each matching item in turn, so with repeated codes the
                    // last one wins; with no match SelectedIndex is not set here.
                    if (lType.LocCode == InDefault)
                    {
                        DDL.SelectedIndex = DDL.Items.Count-1;
                    }
                }
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }
    #endregion
}
}
