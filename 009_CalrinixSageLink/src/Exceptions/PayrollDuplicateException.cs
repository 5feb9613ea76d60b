using System;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when an employee to be created already exists in payroll.
    /// </summary>
    [Serializable]
    public class PayrollDuplicateException : SageException
    {
        public PayrollDuplicateException()
            : base()
        {
        }

        public PayrollDuplicateException(string message)
            : base(message)
        {
        }
    }
}
