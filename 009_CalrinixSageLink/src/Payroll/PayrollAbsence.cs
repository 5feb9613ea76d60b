/*
 * Holds one absence's values and writes them to Sage Payroll through the PAYSDOLib COM objects:
 * SaveNew looks up the matching Sage employee, fetches its absence object, adds an entry for the
 * start date with a half-day type, sets the code, dates and comment, then saves the employee. A
 * COM failure is read back through the connection's last error and rethrown as
 * PayrollAbsenceExistsException for value 305, or as PayrollSaveException otherwise.
 */
using System;
using Calrinix.Data;
using Calrinix.SageLink.Exceptions;
using PAYSDOLib;

namespace Calrinix.SageLink.Payroll
{
  public class PayrollAbsence
  {
    private EmployeeData _esafeEmployee;
    private bool _wageDeductible;
    private DateTime _absenceStart;
    private DateTime _absenceEnd;
    private HalfDayTypeEnum _halfDayType;
    private double _durationDays;
    private string _notes;

    private AbsenceCodeEnum _absenceCode;

    public EmployeeData EsafeEmployee
    {
      get { return _esafeEmployee; }
      set { _esafeEmployee = value; }
    }

    public DateTime AbsenceStart
    {
      get { return _absenceStart; }
      set { _absenceStart = value; }
    }

    public DateTime AbsenceEnd
    {
      get { return _absenceEnd; }
      set { _absenceEnd = value; }
    }

    public double DurationDays
    {
      get { return _durationDays; }
      set { _durationDays = value; }
    }

    public string Notes
    {
      get { return _notes; }
      set { _notes = value; }
    }

    public HalfDayTypeEnum HalfDayType
    {
      get { return _halfDayType; }
      set { _halfDayType = value; }
    }

    public bool WageDeductible
    {
      get { return _wageDeductible; }
      set { _wageDeductible = value; }
    }

    public AbsenceCodeEnum AbsenceCode
    {
      get { return _absenceCode; }
      set { _absenceCode = value; }
    }


    private Connection sageConnection;
    private EmployeeAbsence sageAbsence;
    private Employee sageEmployee;

    private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

    /// <summary>
    /// sageEmployee is replaced in SaveNew by the looked-up employee and sageAbsence is passed by
    /// ref to GetAbsence, so the connection is what carries over from here.
    /// </summary>
    public PayrollAbsence(Connection connection)
    {
      sageConnection = connection;
      sageAbsence = new EmployeeAbsenceClass();
      sageEmployee = new EmployeeClass();
    }


    /// <summary>
    /// EsafeEmployee must be set first, since the Sage employee is found from it. Add runs before
    /// the code, dates and comment are set, and nothing is written until the employee's Update.
    /// </summary>
    internal void SaveNew()
    {
      eHalfDayType halfDay;
      try
      {
        this.sageEmployee = PayrollEmployee.FindSageEmployee(this._esafeEmployee, this.sageConnection);
        sageEmployee.GetAbsence(ref sageAbsence);

        // Under one day means a half day chosen by start hour: 13:00 gives afternoon, while 12:30
        // has hour 12 and gives morning.
        if (DurationDays < 1)
        {
          if (AbsenceStart.TimeOfDay.Hours > 12)
            halfDay = eHalfDayType.eHTAfternoon;
          else
            halfDay = eHalfDayType.eHTMorning;
        }
        else
        {
          halfDay = eHalfDayType.eHTAllDay;
        }
        sageAbsence.Add(AbsenceStart, halfDay);
        // Several codes share one Sage code: Bereavement and Compassionate become compassionate;
        // Injury, Medical and Stress become illness; any code not listed becomes personal.
        sageAbsence.AbsenceCode = _absenceCode == AbsenceCodeEnum.Authorised ? eAbsenceCode.eACAuthorised :
                              _absenceCode == AbsenceCodeEnum.Bereavement ? eAbsenceCode.eACCompassionate :
                              _absenceCode == AbsenceCodeEnum.Compassionate ? eAbsenceCode.eACCompassionate :
                              _absenceCode == AbsenceCodeEnum.HolidayBooked ? eAbsenceCode.eACHoliday :
                              _absenceCode == AbsenceCodeEnum.Injury ? eAbsenceCode.eACIllness :
                              _absenceCode == AbsenceCodeEnum.Maternity ? eAbsenceCode.eACMaternity :
                              _absenceCode == AbsenceCodeEnum.Medical ? eAbsenceCode.eACIllness :
                              _absenceCode == AbsenceCodeEnum.Paternity ? eAbsenceCode.eACPaternity :
                              _absenceCode == AbsenceCodeEnum.Stress ? eAbsenceCode.eACIllness :
                              _absenceCode == AbsenceCodeEnum.Sick ? eAbsenceCode.eACSick :
                              eAbsenceCode.eACPersonal;
        sageAbsence.AbsenceStartDate = AbsenceStart;
        sageAbsence.AbsenceEndDate = AbsenceEnd;
        sageAbsence.Comment = Notes;
        sageEmployee.Update();
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        // Only COM exceptions are translated, and the error details come from the connection
        // rather than from the exception.
        LastError lastError = new LastErrorClass();
        sageConnection.GetLastError(ref lastError);
        if (lastError.Value == 305)
        { throw new PayrollAbsenceExistsException(); }
        string errorText =
          string.Format("Payroll returned the following error: {0} ({1})", lastError.Text, lastError.Value);
        throw new PayrollSaveException(errorText);
      }
    }
  }
}
