/*
 * Declares an exception that only forwards its message, and optionally a wrapped cause, to
 * Exception.
 */
using System;

namespace ServerControls.ColoredDropDown
{
    public class HtmlColorDropDownException : Exception
    {
        public HtmlColorDropDownException(string message) : base(message) { }
        /// <summary>
        /// The wrapped cause becomes InnerException, so callers can still reach the original error.
        /// </summary>
        public HtmlColorDropDownException(string message, Exception innerException) : base(message, innerException) { }
    }
}
