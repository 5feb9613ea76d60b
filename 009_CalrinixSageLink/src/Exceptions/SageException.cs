using System;
using System.Runtime.Serialization;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Base of the exceptions raised by the payroll link, so callers can catch any payroll
    /// failure in one place.
    /// </summary>
    [Serializable]
    public class SageException : ApplicationException
    {
        public SageException()
            : base()
        {
        }

        public SageException(string message)
            : base(message)
        {
        }

        public SageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected SageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
