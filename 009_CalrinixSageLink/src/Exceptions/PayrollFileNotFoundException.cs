using System;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when the payroll database given does not exist.
    /// </summary>
    [Serializable]
    public class PayrollFileNotFoundException : SageException
    {
        public PayrollFileNotFoundException()
            : base()
        {
        }

        public PayrollFileNotFoundException(string message)
            : base(message)
        {
        }
    }
}
