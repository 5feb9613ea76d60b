using System;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{

	/// <summary>
	/// Summary description for NullDateException.
	/// </summary>
	public class NullDateException : System.Exception
	{
		/// <summary>
		/// Message returns this string unchanged, so it is null if null was passed in.
		/// </summary>
		private string strError;

		/// <summary>
		/// Initializes a NullDateException with property defaults.
		/// </summary>
		public NullDateException():this(SR.GetString("NullDateExceptionMessage"))		{}
		/// <summary>
		/// Initializes a NulDateException with a default message.
		/// </summary>
		/// <param name="strErrorMsg"></param>
		public NullDateException(string strErrorMsg)
		{
			this.strError = strErrorMsg;
		}

		/// <summary>
		/// The NullDateException message.
		/// </summary>
		public override string Message
		{
			get
			{
				return strError;
			}
		}
	}
}
