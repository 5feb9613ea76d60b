using System;

namespace DataAccess.Employee
{
  /// <summary>
  /// Table employeeContactDetails database row class
  /// </summary>
  /// <remarks>
  /// NOTE:-
  /// Do NOT edit this class, instead use clsEmployeeContactRow.cs as this inherit from this class.
  /// </remarks>
  public abstract class clsEmployeeContactRow_Base
  {

    /// <summary>
    /// Class constructor
    /// </summary>
    public clsEmployeeContactRow_Base()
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
    /// get/set ContactType
    /// </summary>
    public string ContactType
    {
      get
      {
         return _contactType;
      }
      set
      {
        _contactType = value;
      }
    }
    string _contactType;

    /// <summary>
    /// get/set Address1
    /// </summary>
    public string Address1
    {
      get
      {
         return _address1;
      }
      set
      {
        _address1 = value;
      }
    }
    string _address1;

    /// <summary>
    /// get/set Address2
    /// </summary>
    public string Address2
    {
      get
      {
         return _address2;
      }
      set
      {
        _address2 = value;
      }
    }
    string _address2;

    /// <summary>
    /// get/set Address3
    /// </summary>
    public string Address3
    {
      get
      {
         return _address3;
      }
      set
      {
        _address3 = value;
      }
    }
    string _address3;

    /// <summary>
    /// get/set Address4
    /// </summary>
    public string Address4
    {
      get
      {
         return _address4;
      }
      set
      {
        _address4 = value;
      }
    }
    string _address4;

    /// <summary>
    /// get/set Postcode
    /// </summary>
    public string Postcode
    {
      get
      {
         return _postcode;
      }
      set
      {
        _postcode = value;
      }
    }
    string _postcode;

    /// <summary>
    /// get/set Telephone
    /// </summary>
    public string Telephone
    {
      get
      {
         return _telephone;
      }
      set
      {
        _telephone = value;
      }
    }
    string _telephone;

    /// <summary>
    /// get/set MobilePhone
    /// </summary>
    public string MobilePhone
    {
      get
      {
         return _mobilePhone;
      }
      set
      {
        _mobilePhone = value;
      }
    }
    string _mobilePhone;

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

    /// <summary>
    /// get/set MainContact
    /// </summary>
    public bool MainContact
    {
      get
      {
         return _mainContact;
      }
      set
      {
        _mainContact = value;
      }
    }
    bool _mainContact;
  }
}
