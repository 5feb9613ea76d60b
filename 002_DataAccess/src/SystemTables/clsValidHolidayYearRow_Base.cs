using System;

namespace DataAccess.SystemTables
{
  /// <summary>
  /// Table validHolidayYear database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// Do NOT edit this class, instead use clsValidHolidayYearRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsValidHolidayYearRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsValidHolidayYearRow_Base()
    {
    }

    /// <summary>
    /// get/set Profile
    /// </summary>
    public string Profile
    {
      get
      {
         return _profile;
      }
      set
      {
        _profile = value;
      }
    }
    string _profile;

    /// <summary>
    /// get/set YearNo
    /// </summary>
    public string YearNo
    {
      get
      {
         return _yearNo;
      }
      set
      {
        _yearNo = value;
      }
    }
    string _yearNo;

    /// <summary>
    /// get/set StartDate
    /// </summary>
    public DateTime StartDate
    {
      get
      {
         return _startDate;
      }
      set
      {
         _startDateNull = false;
        _startDate = value;
      }
    }

    /// <summary>
    /// is StartDate database value null
    /// </summary>
    public bool IsStartDateNull
    {
      get
      {
         return _startDateNull;
      }
      set
      {
         _startDateNull = value;
      }
    }
    DateTime _startDate;
    bool _startDateNull = true;

    /// <summary>
    /// get/set EndDate
    /// </summary>
    public DateTime EndDate
    {
      get
      {
         return _endDate;
      }
      set
      {
         _endDateNull = false;
        _endDate = value;
      }
    }

    /// <summary>
    /// is EndDate database value null
    /// </summary>
    public bool IsEndDateNull
    {
      get
      {
         return _endDateNull;
      }
      set
      {
         _endDateNull = value;
      }
    }
    DateTime _endDate;
    bool _endDateNull = true;
  }
}
