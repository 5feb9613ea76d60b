#region Using directives

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using Infragistics.Web;
using System.Windows.Forms;
using EnvDTE;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Reflection.Emit;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using Infragistics.Web.UI.GridControls;

#endregion // Using directives

namespace Infragistics.Web.UI.DesignerFx 
{
#region ConfirmMethod Delegate

	/// <summary>
	/// Signature for the destination path verification.
	/// </summary>
	public delegate bool ConfirmMethod(string destPath);

#endregion // ConfirmMethod Delegate

#region ConfirmAllDialogResult Enum

	/// <summary>
	/// The possible results of a confirmation that can apply to all items.
	/// </summary>
	public enum ConfirmAllDialogResult
	{
		/// <summary>
		/// Numeric values are fixed explicitly, so the order and numbers must stay as they are if
		/// results are stored or compared as integers. None (0) is the default value of an unset
		/// field of this type.
		/// </summary>
		None = 0,
		/// <summary>
		/// Yes and No answer only the current item; YesToAll and NoToAll are meant to answer the
		/// remaining items too.
		/// </summary>
		Yes = 1,
		YesToAll = 2,
		No = 3,
		NoToAll = 4,
		/// <summary>
		/// Cancel (5) is a separate result from NoToAll, so code that reads the result must handle
		/// it on its own.
		/// </summary>
		Cancel = 5
	}

#endregion // ConfirmAllDialogResult Enum
}
