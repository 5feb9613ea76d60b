using System;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when the payroll database cannot be opened or closed.
    /// </summary>
    [Serializable]
    public class PayrollConnectionException : SageException
    {
        public PayrollConnectionException()
            : base()
        {
        }

        public PayrollConnectionException(string message)
            : base(message)
        {
        }
    }
}
