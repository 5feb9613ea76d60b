using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security;

namespace Calrinix.SageLink.Exceptions
{
    /// <summary>
    /// Raised when payroll data fails to save. Serializable with the protected (info, context)
    /// constructor so it survives deserialization; it adds no fields, so any field added later must
    /// be stored in GetObjectData and restored in that constructor.
    /// </summary>
    [Serializable]
    public class PayrollSaveException : SageException
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="PayrollSaveException"/> class.
        /// </summary>
        public PayrollSaveException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PayrollSaveException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public PayrollSaveException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PayrollSaveException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public PayrollSaveException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The constructor used during deserialization.
        /// </summary>
        protected PayrollSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

    }
}
