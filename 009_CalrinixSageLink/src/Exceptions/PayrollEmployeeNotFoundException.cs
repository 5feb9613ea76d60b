using System;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when an employee cannot be found in payroll.
    /// </summary>
    [Serializable]
    public class PayrollEmployeeNotFoundException : SageException
    {
        public PayrollEmployeeNotFoundException()
            : base()
        {
        }

        public PayrollEmployeeNotFoundException(string message)
            : base(message)
        {
        }
    }
}
