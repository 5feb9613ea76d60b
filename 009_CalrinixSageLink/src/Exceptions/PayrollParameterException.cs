using System;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when a connection setting is missing before connecting.
    /// </summary>
    [Serializable]
    public class PayrollParameterException : SageException
    {
        public PayrollParameterException()
            : base()
        {
        }

        public PayrollParameterException(string message)
            : base(message)
        {
        }
    }
}
