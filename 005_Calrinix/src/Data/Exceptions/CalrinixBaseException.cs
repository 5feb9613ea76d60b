using System;

namespace Calrinix.Data.Exceptions {
	/// <summary>
	/// Base class for exceptions.
	/// </summary>
	public abstract class CalrinixBaseException:System.ApplicationException {

		/// <summary>
		/// A human readable message explaining what error occurred.
		/// </summary>
		/// <remarks>Allows a source more information than the exception type dictates.</remarks>
		protected string message;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CalrinixBaseException() {
		}

		/// <summary>
		/// Constructor for passing a human readable message.
		/// </summary>
		/// <param name="message">A human readable message explaining what error occurred</param>
		public CalrinixBaseException(string message):base(message) {
		}

		/// <summary>
		/// Constructor for a human readable message and the inner exception being wrapped.
		/// </summary>
		/// <param name="message">A human readable message explaining what error occurred</param>
		/// <param name="innerException">Inner Exception</param>
		public CalrinixBaseException(string message, Exception innerException): base(message, innerException) {
		}

		/// <summary>
		/// Get the human readable exception message or the base exception message in the event of no explicit message being passed in to this thrown exception
		/// </summary>
		/// <returns>The error message that explains the reason for the exception, or an empty string("").</returns>
		public override string Message {
			// The constructors never set the protected message field. Only a subclass that assigns
			// it overrides the text passed to the base constructor.
			get {
				if (!string.IsNullOrEmpty(this.message)) {
					return this.message;
				}
				return base.Message;
			}
		}

	}

}
