/*
 * Names the style info slots by control. Length (11) is one past WebDataGrid (10), and NotSet (-1)
 * lies below that range.
 */
using System;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	#region StyleInfoNames Enum

	public enum StyleInfoNames
	{
		NotSet = -1,
		Shared = 0,
		TreeView = 1,
		WebDialogWindow = 2,
		ListView = 3,
		WebSplitter = 4,
		RibbonBar = 5,
		ImageViewer = 6,
		Menu = 7,
		FishEye = 8,
		LayoutManager = 9,
		WebDataGrid = 10,
		Length = 11
	}

	#endregion // StyleInfoNames Enum
}
