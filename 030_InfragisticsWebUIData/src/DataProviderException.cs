using System;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Represents exceptions that occur during the operation of the bridge between the Schedule UI and the database.
    /// </summary>
    public class DataProviderException : Exception
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProviderException"/> class.
        /// </summary>
        public DataProviderException()
            : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProviderException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public DataProviderException(string message)
            : base(message) { }

		#endregion Constructor
    }
}
