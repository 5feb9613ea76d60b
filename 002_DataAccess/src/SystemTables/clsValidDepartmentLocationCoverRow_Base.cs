using System;

namespace DataAccess.SystemTables
{
  /// <summary>
  /// Table validDepartmentLocationCover database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// Do NOT edit this class, instead use clsValidDepartmentLocationCoverRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsValidDepartmentLocationCoverRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsValidDepartmentLocationCoverRow_Base()
    {
    }

    /// <summary>
    /// get/set DeptCode
    /// </summary>
    public string DeptCode
    {
      get
      {
         return _deptCode;
      }
      set
      {
        _deptCode = value;
      }
    }
    string _deptCode;

    /// <summary>
    /// get/set LocCode
    /// </summary>
    public string LocCode
    {
      get
      {
         return _locCode;
      }
      set
      {
        _locCode = value;
      }
    }
    string _locCode;

    /// <summary>
    /// get/set Initials
    /// </summary>
    public string Initials
    {
      get
      {
         return _initials;
      }
      set
      {
        _initials = value;
      }
    }
    string _initials;
  }
}
