using System;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Provides data for DataProvider errors event.
    /// </summary>
    public class DataProviderErrorEventArgs : EventArgs
    {
        #region Private variables
        /// <summary>
        /// Records that no exception was supplied. A placeholder with an empty message is stored so
        /// that Message never dereferences null, while Exception still returns null.
        /// </summary>
        private bool hasNoException = false;
        private Exception exception;
        private ErrorCondition errorCondition;
        private DataContext dataContext;
        private RecoveryStatus recovery;
		#endregion // Private variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DataProviderErrorEventArgs"/> class.
        /// </summary>
        /// <param name="e">An <see cref="System.Exception"/> that represents the error that occurred.</param>
        /// <param name="dc">A <see cref="DataContext"/> that contains additional data about why the exception occurred.</param>
        /// <param name="ec">A <see cref="ErrorCondition"/> that represents what caused the error.</param>
        public DataProviderErrorEventArgs(Exception e, DataContext dc, ErrorCondition ec)
            : base()
        {
            if (e == null)
            {
                hasNoException = true;
                exception = new Exception(string.Empty);
            }
            else
            {
                exception = e;
            }

            this.dataContext = dc;
            this.errorCondition = ec;
            // Abort is the default. A handler has to change Recovery explicitly to continue.
            this.recovery = RecoveryStatus.Abort;
        }
		#endregion // Constructor

        #region Properties (Public)

        #region Message
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string Message
        {
            // Returns an empty string when the args were built without an exception.
            get { return exception.Message; }
        }
		#endregion // Message

        #region DataContext
        /// <summary>
        /// Gets the context that describes why a particular <see cref="ErrorCondition"/> occurred.
        /// </summary>
        /// <value>The context of why an error occurred.</value>
        public DataContext DataContext
        {
            get { return dataContext; }
        }
		#endregion // DataContext

        #region Exception
        /// <summary>
        /// Returns the <see cref="Exception"/> that was thrown.
        /// </summary>
        /// <value>The exception that was thrown, if any.  If no exception was thrown <param name="null"/> is returned.</value>
        public Exception Exception
        {
            get
            {
                if (!hasNoException)
                {
                    return exception;
                }
                else
                {
                    return null;
                }
            }
        }
		#endregion // Exception

        #region Condition
        /// <summary>
        /// Returns the <see cref="ErrorCondition"/>.
        /// </summary>
        /// <value>The condition of the error.</value>
        public ErrorCondition Condition
        {
            get { return errorCondition; }
        }
		#endregion // Condition

        #region Recovery
        internal RecoveryStatus Recovery 
        {
            get { return recovery; }
            set { recovery = value; }
        }
		#endregion // Recovery

        #endregion // Properties (Public)
    }
}
