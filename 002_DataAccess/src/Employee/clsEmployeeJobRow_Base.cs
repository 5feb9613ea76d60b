using System;
using System.Data.SqlClient;
using System.Linq;
using DataAccess.Common;
using DataAccess.Employee;

namespace DataAccess.Employee
{
  /// <summary>
  /// Table clsEmployeeJob database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// This file is auto generated, do NOT edit it, instead use clsEmployeeJobRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsEmployeeJobRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsEmployeeJobRow_Base()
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
         _idNull = false;
        _id = value;
      }
    }

    /// <summary>
    /// is Id database value null
    /// </summary>
    public bool IsIdNull
    {
      get
      {
         return _idNull;
      }
      set
      {
         _idNull = value;
      }
    }
    long _id;
    bool _idNull = true;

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
        _empid = value;
      }
    }
    long _empid;

    /// <summary>
    /// get/set Datefrom
    /// </summary>
    public DateTime Datefrom
    {
      get
      {
         return _datefrom;
      }
      set
      {
         _datefromNull = false;
        _datefrom = value;
      }
    }

    /// <summary>
    /// is Datefrom database value null
    /// </summary>
    public bool IsDatefromNull
    {
      get
      {
         return _datefromNull;
      }
      set
      {
         _datefromNull = value;
      }
    }
    DateTime _datefrom;
    bool _datefromNull = true;

    /// <summary>
    /// get/set Dateto
    /// </summary>
    public DateTime Dateto
    {
      get
      {
         return _dateto;
      }
      set
      {
         _datetoNull = false;
        _dateto = value;
      }
    }

    /// <summary>
    /// is Dateto database value null
    /// </summary>
    public bool IsDatetoNull
    {
      get
      {
         return _datetoNull;
      }
      set
      {
         _datetoNull = value;
      }
    }
    DateTime _dateto;
    bool _datetoNull = true;

    /// <summary>
    /// get/set Position
    /// </summary>
    public string Position
    {
      get
      {
         return _position;
      }
      set
      {
        _position = value;
      }
    }
    string _position;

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
    /// get/set Changereason
    /// </summary>
    public string Changereason
    {
      get
      {
         return _changereason;
      }
      set
      {
        _changereason = value;
      }
    }
    string _changereason;

    /// <summary>
    /// get/set SalaryBand
    /// </summary>
    public string SalaryBand
    {
      get
      {
         return _salaryBand;
      }
      set
      {
        _salaryBand = value;
      }
    }
    string _salaryBand;

    /// <summary>
    /// get/set Shift
    /// </summary>
    public string Shift
    {
      get
      {
         return _shift;
      }
      set
      {
        _shift = value;
      }
    }
    string _shift;

    /// <summary>
    /// get/set HoursPerWeek
    /// </summary>
    public double HoursPerWeek
    {
      get
      {
         return _hoursPerWeek;
      }
      set
      {
         _hoursPerWeekNull = false;
        _hoursPerWeek = value;
      }
    }

    /// <summary>
    /// is HoursPerWeek database value null
    /// </summary>
    public bool IsHoursPerWeekNull
    {
      get
      {
         return _hoursPerWeekNull;
      }
      set
      {
         _hoursPerWeekNull = value;
      }
    }
    double _hoursPerWeek;
    bool _hoursPerWeekNull = true;

    /// <summary>
    /// get/set Department
    /// </summary>
    public string Department
    {
      get
      {
         return _department;
      }
      set
      {
        _department = value;
      }
    }
    string _department;

    /// <summary>
    /// get/set Location
    /// </summary>
    public string Location
    {
      get
      {
         return _location;
      }
      set
      {
        _location = value;
      }
    }
    string _location;

    /// <summary>
    /// get/set ReportsTo
    /// </summary>
    public long ReportsTo
    {
      get
      {
         return _reportsTo;
      }
      set
      {
        _reportsTo = value;
      }
    }
    long _reportsTo;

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
    /// get/set FTEValue
    /// </summary>
    public double FTEValue
    {
      get
      {
         return _FTEValue;
      }
      set
      {
        _FTEValue = value;
      }
    }
    double _FTEValue;

    /// <summary>
    /// get/set Division
    /// </summary>
    public string Division
    {
      get
      {
         return _Division;
      }
      set
      {
        _Division = value;
      }
    }
    string _Division;

  }

}
