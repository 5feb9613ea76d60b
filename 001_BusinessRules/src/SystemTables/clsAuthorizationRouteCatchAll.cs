using System;
using System.Data;
using DataAccess.Common;
using System.Web.UI.WebControls;
using DataAccess.Authorization;


namespace BusinessRules.SystemTables
{
  /// <summary>
  /// The wrapped class
  /// </summary>
  public class clsAuthorizationRouteCatchAll : BusinessRules.Common.clsBusinessBase
  {
    

    /// <summary>
    /// Fallback approval route for a request type: which authorization group approves, and whether
    /// the manager or the chain above takes part.
    /// </summary>
    private clsAuthorizationRouteCatchAllRow _DataRow;


    private clsAuthorizationRouteCatchAllRow DataRow
    {
      get {
        if (_DataRow != null)
        {
          return _DataRow;
        }
        
        return null;
      }
    
      set { _DataRow = value; }
    }

    public Common.clsRequestType RequestType
    {
      get { 
        if (DataRow != null && ! Convert.IsDBNull(DataRow.RequestTypeId))
        {
           return new Common.clsRequestType(DataRow.RequestTypeId);
        }
        return null;
      }
      set { 
              // Stored as Int16, so the request type code must fit in a short.
              DataRow.RequestTypeId = (Int16)((int)value.Value);
                
           }
    }

    public clsAuthorizationGroups AuthorizationGroups
    {
      get { 
        if (DataRow != null && ! Convert.IsDBNull(DataRow.AuthorizationGroupsId))
        {
           return new clsAuthorizationGroups(DataRow.AuthorizationGroupsId);
        }
        return null;
      }
      set { 
              DataRow.AuthorizationGroupsId = value.Id;
                
           }
    }

    public bool AuthorizedByManager
    {
       get { 
        if (DataRow != null && ! Convert.IsDBNull(DataRow.AuthorizedByManager))
        {
           return DataRow.AuthorizedByManager;
        }
        return false;
      }
      set { 
               // Writes only when the value changes, which avoids touching the row when nothing
               // differs. It still throws if the row is null.
               if (value!=DataRow.AuthorizedByManager)
               {
                  DataRow.AuthorizedByManager = value;
               }
           }
    }

    public bool GoUpManagerChain
    {
       get { 
        if (DataRow != null && ! Convert.IsDBNull(DataRow.GoUpManagerChain))
        {
           return DataRow.GoUpManagerChain;
        }
        return false;
      }
      set { 
               if (value!=DataRow.GoUpManagerChain)
               {
                  DataRow.GoUpManagerChain = value;
               }
           }
    }


    private bool _IsPersisted = true;

    public bool IsPersisted
    {
      get {
      
        return _IsPersisted;
      }
      set { _IsPersisted = value; }
    }


    /// <summary>
    /// Reads the record for the request type
    /// </summary>
    private clsAuthorizationRouteCatchAllRow LoadDataRow(int InRequestTypeId)
    {
      clsBaseDB db = new clsBaseDB();

      try
      {
        return db.AuthorisationRouteCatchAll.GetRow("RequestTypeId=" + InRequestTypeId);
      }
      finally
      {
        if (db != null)
        {
          db.Close();
          db.Dispose();
        }
      }
    }

    /// <summary>
    /// Reads the record for the request type and authorization group
    /// </summary>
    private clsAuthorizationRouteCatchAllRow LoadDataRow(int InRequestTypeId, long InAuthorizationGroupsId)
    {
      clsBaseDB db = new clsBaseDB();

      try
      {
        return db.AuthorisationRouteCatchAll.GetRow("RequestTypeId=" + InRequestTypeId + " AND AuthorizationGroupsId=" + InAuthorizationGroupsId);
      }
      finally
      {
        if (db != null)
        {
          db.Close();
          db.Dispose();
        }
      }
    }


    /// <summary>
    /// constructor
    /// </summary>
    public clsAuthorizationRouteCatchAll()
    {
      ///Create a new blank one
      try {
          _DataRow = new clsAuthorizationRouteCatchAllRow();
      }
      catch (ApplicationException err) {
        throw(err);
      }

    }

    /// <summary>
    /// Constructor1 key=Keyfield
    /// </summary>
    /// <param name="InRequestTypeId">primary part of the key</param>
    public clsAuthorizationRouteCatchAll(int InRequestTypeId)
    {
      
      // Create the connection
      try {
            // Looks up by request type alone, so the first row returned is used even when several
            // groups share the type.
            _DataRow = LoadDataRow(InRequestTypeId);
        //Check if this record exists
            if (_DataRow == null) {
              _IsPersisted = false;  // we need a create! method to save this for the first time
          }
        }
        catch (Exception err) {
          throw(err);
        }

       
    } // end of constructor 1

    /// <summary>
    /// Constructor2 key=Keyfield
    /// </summary>
    /// <param name="InRequestTypeId">primary part of the key</param>
    /// <param name="InAuthorizationGroupsId">primary part of the key</param>
    public clsAuthorizationRouteCatchAll(int InRequestTypeId, int InAuthorizationGroupsId)
    {
      
      // Create the connection
      try {
            _DataRow = LoadDataRow(InRequestTypeId, InAuthorizationGroupsId);
        //Check if this record exists
            if (_DataRow == null) {
              // A missing record leaves the row null, so setters throw until a blank row is
              // supplied through the default constructor.
              _IsPersisted = false;  // we need a create! method to save this for the first time
          }
        }
      catch (Exception err) {
          throw(err);
      }

       
    } // end of constructor 2

    /// <summary>
    /// Insert or update the record as required. 
    /// </summary>
    /// Must be called !!
    public void Update()
    {
      
      clsBaseDB db = new clsBaseDB();

      try
      {
        clsAuthorizationRouteCatchAllRow x; 
        //The method returns the new record after it is saved
        clsAuthorizationRouteCatchAll Obj = 
            new clsAuthorizationRouteCatchAll((int)this.RequestType.Value);
        if (Obj.IsPersisted)
        {
          x = db.AuthorisationRouteCatchAll.Update(this.DataRow);
        }
        else
        {
          x = db.AuthorisationRouteCatchAll.Insert(this.DataRow);
        }
  
        
        if (x == null)
        {
          //shouldn't come here as an ApplicationException will be thrown earlier
          throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        
        this.DataRow = x;// store it 
        
      }
      catch (Exception err) 
      {
        throw(err);
      }
      finally 
      {
        if (db != null)
        {
          db.Close();
          db.Dispose();
        }
      }
    }  

    /// <summary>
    /// Delete the record
    /// </summary>

    public void Delete()
    {
      clsBaseDB db=new clsBaseDB();
      
      try 
      { 
        
        // Deletes every catch-all row for this request type, whatever its authorization group.
        if(!(db.AuthorisationRouteCatchAll.Delete("RequestTypeId=" + (int)RequestType.Value)))
        {
          //shouldn't come here as an exception will be thrown on an error
          throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
          
        }
      }
      catch (Exception err) 
      {
        throw(err);
      }
      finally 
      {
        if (db != null)
        {
          db.Close();
          db.Dispose();
        }
        
      }
      }
    }

  public class clsAuthorizationRouteCatchAllSet
  {
    private int _RequestTypeId;
    private long _AuthorizationGroupsId;
    private string _OrderBy;


    public int RequestTypeId
    {
      get { return _RequestTypeId; }
      set { _RequestTypeId = value; }
    }

    public long AuthorizationGroupsId
    {
      get { return _AuthorizationGroupsId; }
      set { _AuthorizationGroupsId = value; }
    }



    public string OrderBy
    {
      get { return _OrderBy; }
      set { _OrderBy = value; }
    }


    #region Where
    private string GetOrderBy()
    {
      //Set default if parameter's blank
      string _SQLOrder = String.Empty;

      // A null or empty sort yields "" so the query is left unsorted rather than given an empty
      // ORDER BY.
      if(_OrderBy != String.Empty && _OrderBy != null)
      {
        _SQLOrder += _OrderBy;
      }
      return _SQLOrder;
      
    }

    private string GetWhere()
    {
      //The fields are combined creating a conditional clause for our Where clause.
      string _SQLWhere = String.Empty;
      //Add the conditions and separator which is "AND".
      if(!Convert.IsDBNull(_RequestTypeId) && _RequestTypeId != 0)
      {
        if(_SQLWhere.Length > 0)
        {
           _SQLWhere += " AND ";
        }
        //Add the user defined Id to the Where clause.
        _SQLWhere += "RequestTypeId=" + _RequestTypeId;
      }
      if(!Convert.IsDBNull(_AuthorizationGroupsId) && _AuthorizationGroupsId != 0)
      {
        if(_SQLWhere.Length > 0)
        {
           _SQLWhere += " AND ";
        }
        //Add the user defined Id to the Where clause.
        _SQLWhere += "AuthorizationGroupsId=" + _AuthorizationGroupsId;
      }

      return (_SQLWhere);
    }

    #endregion

    public clsAuthorizationRouteCatchAllSet()
    {
    }

    public DataTable CreateTable()
    {
            clsBaseDB db = new clsBaseDB();

      try 
      {
                DataTable x = db.AuthorisationRouteCatchAll.GetAsDataTable(GetWhere(), GetOrderBy());
                //Add 2 new columns 
                x.Columns.Add("Name", typeof(string));
                x.Columns.Add("RequestTypeColumnName", typeof(string));
                clsAuthorizationGroups groups; 
                Common.clsRequestType r; 
                foreach (DataRow row in x.Rows)
                {
                    // The group id is read through ToInt32, so an id above the Int32 range throws
                    // an overflow error before the cast to long.
                    groups = new clsAuthorizationGroups((long)Convert.ToInt32(row["AuthorizationGroupsId"]));
                    // Rows with a request type other than 1 make ToString throw, which aborts
                    // building the whole table.
                    r = new BusinessRules.Common.clsRequestType(Convert.ToInt32(row["RequestTypeId"]));
                    row["Name"] = groups.Name;
                    // The added columns give display text for the group name and the request type
                    // name, one group load per row.
                    row["RequestTypeColumnName"] = r.ToString();
                }

                return x; 

      }
      finally 
      {
        if (db != null)
        {
          db.Close();
          db.Dispose();
        }
      }

      
    }

  }
}
