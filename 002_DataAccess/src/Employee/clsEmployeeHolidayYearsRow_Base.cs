using System;

namespace DataAccess.Employee
{
  /// <summary>
  /// Table EmployeeHolidayYears database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// Do NOT edit this class, instead use clsEmployeeHolidayYearsRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsEmployeeHolidayYearsRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsEmployeeHolidayYearsRow_Base()
    {
    }

    /// <summary>
    /// get/set Empid
    /// </summary>
    public long Empid
    {
      get
      {
         return _empid;
      }
      set
      {
         _empidNull = false;
        _empid = value;
      }
    }

    /// <summary>
    /// is Empid database value null
    /// </summary>
    public bool IsEmpidNull
    {
      get
      {
         return _empidNull;
      }
      set
      {
         _empidNull = value;
      }
    }
    long _empid;
    bool _empidNull = true;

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
    /// get/set Entitlement
    /// </summary>
    public double Entitlement
    {
      get
      {
         return _entitlement;
      }
      set
      {
         _entitlementNull = false;
        _entitlement = value;
      }
    }

    /// <summary>
    /// is Entitlement database value null
    /// </summary>
    public bool IsEntitlementNull
    {
      get
      {
         return _entitlementNull;
      }
      set
      {
         _entitlementNull = value;
      }
    }
    double _entitlement;
    bool _entitlementNull = true;

    /// <summary>
    /// get/set PrevYear
    /// </summary>
    public double PrevYear
    {
      get
      {
         return _prevYear;
      }
      set
      {
         _prevYearNull = false;
        _prevYear = value;
      }
    }

    /// <summary>
    /// is PrevYear database value null
    /// </summary>
    public bool IsPrevYearNull
    {
      get
      {
         return _prevYearNull;
      }
      set
      {
         _prevYearNull = value;
      }
    }
    double _prevYear;
    bool _prevYearNull = true;

    /// <summary>
    /// get/set Notes
    /// </summary>
    public string Notes
    {
      get
      {
         return _notes;
      }
      set
      {
        _notes = value;
      }
    }
    string _notes;

    /// <summary>
    /// get/set Open
    /// </summary>
    public bool Open
    {
      get
      {
         return _open;
      }
      set
      {
        _open = value;
      }
    }
    bool _open;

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

    /// <summary>
    /// get/set UserDefChar1
    /// </summary>
    public string UserDefChar1
    {
      get
      {
         return _userDefChar1;
      }
      set
      {
        _userDefChar1 = value;
      }
    }
    string _userDefChar1;

    /// <summary>
    /// get/set UserDefChar2
    /// </summary>
    public string UserDefChar2
    {
      get
      {
         return _userDefChar2;
      }
      set
      {
        _userDefChar2 = value;
      }
    }
    string _userDefChar2;

    /// <summary>
    /// get/set UserDefChar3
    /// </summary>
    public string UserDefChar3
    {
      get
      {
         return _userDefChar3;
      }
      set
      {
        _userDefChar3 = value;
      }
    }
    string _userDefChar3;

    /// <summary>
    /// get/set UserDefChar4
    /// </summary>
    public string UserDefChar4
    {
      get
      {
         return _userDefChar4;
      }
      set
      {
        _userDefChar4 = value;
      }
    }
    string _userDefChar4;

    /// <summary>
    /// get/set UserDefChar5
    /// </summary>
    public string UserDefChar5
    {
      get
      {
         return _userDefChar5;
      }
      set
      {
        _userDefChar5 = value;
      }
    }
    string _userDefChar5;

    /// <summary>
    /// get/set UserDefChar6
    /// </summary>
    public string UserDefChar6
    {
      get
      {
         return _userDefChar6;
      }
      set
      {
        _userDefChar6 = value;
      }
    }
    string _userDefChar6;

    /// <summary>
    /// get/set UserDefChar7
    /// </summary>
    public string UserDefChar7
    {
      get
      {
         return _userDefChar7;
      }
      set
      {
        _userDefChar7 = value;
      }
    }
    string _userDefChar7;

    /// <summary>
    /// get/set UserDefChar8
    /// </summary>
    public string UserDefChar8
    {
      get
      {
         return _userDefChar8;
      }
      set
      {
        _userDefChar8 = value;
      }
    }
    string _userDefChar8;

    /// <summary>
    /// get/set UserDefChar9
    /// </summary>
    public string UserDefChar9
    {
      get
      {
         return _userDefChar9;
      }
      set
      {
        _userDefChar9 = value;
      }
    }
    string _userDefChar9;

    /// <summary>
    /// get/set UserDefChar10
    /// </summary>
    public string UserDefChar10
    {
      get
      {
         return _userDefChar10;
      }
      set
      {
        _userDefChar10 = value;
      }
    }
    string _userDefChar10;

    /// <summary>
    /// get/set UserDefNumber1
    /// </summary>
    public double UserDefNumber1
    {
      get
      {
         return _userDefNumber1;
      }
      set
      {
         _userDefNumber1Null = false;
        _userDefNumber1 = value;
      }
    }

    /// <summary>
    /// is UserDefNumber1 database value null
    /// </summary>
    public bool IsUserDefNumber1Null
    {
      get
      {
         return _userDefNumber1Null;
      }
      set
      {
         _userDefNumber1Null = value;
      }
    }
    double _userDefNumber1;
    bool _userDefNumber1Null = true;

    /// <summary>
    /// get/set UserDefNumber2
    /// </summary>
    public double UserDefNumber2
    {
      get
      {
         return _userDefNumber2;
      }
      set
      {
         _userDefNumber2Null = false;
        _userDefNumber2 = value;
      }
    }

    /// <summary>
    /// is UserDefNumber2 database value null
    /// </summary>
    public bool IsUserDefNumber2Null
    {
      get
      {
         return _userDefNumber2Null;
      }
      set
      {
         _userDefNumber2Null = value;
      }
    }
    double _userDefNumber2;
    bool _userDefNumber2Null = true;

    /// <summary>
    /// get/set UserDefNumber3
    /// </summary>
    public double UserDefNumber3
    {
      get
      {
         return _userDefNumber3;
      }
      set
      {
         _userDefNumber3Null = false;
        _userDefNumber3 = value;
      }
    }

    /// <summary>
    /// is UserDefNumber3 database value null
    /// </summary>
    public bool IsUserDefNumber3Null
    {
      get
      {
         return _userDefNumber3Null;
      }
      set
      {
         _userDefNumber3Null = value;
      }
    }
    double _userDefNumber3;
    bool _userDefNumber3Null = true;

    /// <summary>
    /// get/set UserDefNumber4
    /// </summary>
    public double UserDefNumber4
    {
      get
      {
         return _userDefNumber4;
      }
      set
      {
         _userDefNumber4Null = false;
        _userDefNumber4 = value;
      }
    }

    /// <summary>
    /// is UserDefNumber4 database value null
    /// </summary>
    public bool IsUserDefNumber4Null
    {
      get
      {
         return _userDefNumber4Null;
      }
      set
      {
         _userDefNumber4Null = value;
      }
    }
    double _userDefNumber4;
    bool _userDefNumber4Null = true;

    /// <summary>
    /// get/set UserDefNumber5
    /// </summary>
    public double UserDefNumber5
    {
      get
      {
         return _userDefNumber5;
      }
      set
      {
         _userDefNumber5Null = false;
        _userDefNumber5 = value;
      }
    }

    /// <summary>
    /// is UserDefNumber5 database value null
    /// </summary>
    public bool IsUserDefNumber5Null
    {
      get
      {
         return _userDefNumber5Null;
      }
      set
      {
         _userDefNumber5Null = value;
      }
    }
    double _userDefNumber5;
    bool _userDefNumber5Null = true;

    /// <summary>
    /// get/set BankHolidayProfile
    /// </summary>
    public string BankHolidayProfile
    {
      get
      {
         return _bankHolidayProfile;
      }
      set
      {
        _bankHolidayProfile = value;
      }
    }
    string _bankHolidayProfile;
  }
}
