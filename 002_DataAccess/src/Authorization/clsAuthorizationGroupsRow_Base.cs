using System;

namespace DataAccess.Authorization
{
  /// <summary>
  /// Table SelfServiceAuthorizationGroups database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// Do NOT edit this class, instead use clsAuthorizationGroupsRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsAuthorizationGroupsRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsAuthorizationGroupsRow_Base()
    {
    }

    /// <summary>
    /// get/set Id
    /// </summary>
    public long Id
    {
      get
      {
         return _id;
      }
      set
      {
        _id = value;
      }
    }
    long _id;

    /// <summary>
    /// get/set Name
    /// </summary>
    public string Name
    {
      get
      {
         return _name;
      }
      set
      {
        _name = value;
      }
    }
    string _name;

    /// <summary>
    /// get/set EmployeeId
    /// </summary>
    public long EmployeeId
    {
      get
      {
         return _employeeId;
      }
      set
      {
        _employeeId = value;
      }
    }
    long _employeeId;

    /// <summary>
    /// get/set Email
    /// </summary>
    public string Email
    {
      get
      {
         return _email;
      }
      set
      {
        _email = value;
      }
    }
    string _email;
  }
}
