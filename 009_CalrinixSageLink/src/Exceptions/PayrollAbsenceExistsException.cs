/*
 * Exception thrown by PayrollAbsence.SaveNew when Sage Payroll reports error value 305.
 */
using System;
using Calrinix.Data.Exceptions;

namespace Calrinix.SageLink.Exceptions
{
  [Serializable()]
  public class PayrollAbsenceExistsException : CalrinixBaseException
  {
    public PayrollAbsenceExistsException()
    {
      this.message = "Absence already exists in Sage Payroll";
    }
  }
}
