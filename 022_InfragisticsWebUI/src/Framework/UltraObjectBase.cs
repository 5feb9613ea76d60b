/*
 * Declares integer property id enumerations for the framework's objects, plus the licensing types.
 * The id enums hold no logic; their numbers are the contract, and several sets begin above zero,
 * which leaves the lower ids unnamed in that enum.
 */
#region using directives

using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;

using AppStyling =  Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Data;
using System.Security.Policy;

#endregion // using directives

namespace Infragistics.Web.UI.Framework
{
	#region Property Id Enumerations

	/// <summary>
	/// Where an id enum here names ids, Count is one past the highest of them: DialogWindowProps
	/// names 1 to 11 and has Count 12. Adding an id means giving it Count's old value and raising
	/// Count by one.
	/// </summary>
	public enum ObjectBaseProps
	{
		Count = 0
	}

	public enum ControlObjectProps
	{
		Flags = 0,
		Count = 1
	}

	public enum ControlMainProps
	{
		Count = 1
	}

	public enum CaptionAreaProps
	{
		Text = 1,
		Count = 2
	}

	public enum ContentPaneProps
	{
		ContentUrl = 4,
		Count = 5
	}

	public enum DataObjectProps
	{
		/// <summary>
		/// Ids start at 1, the value of ControlObjectProps.Count; id 0 is not named in this enum.
		/// </summary>
		DataPath = 1,
		Populated = 2,
		IsEmptyParent = 3,
		Count = 4
	}

	public enum DialogWindowHeaderProps
	{
		MinimizedWidth = 3,
		Count = 4
	}

	public enum DialogWindowProps
	{
		WindowState = 1,
		Left = 2,
		Top = 3,
		Width = 4,
		Height = 5,
		InitialLocation = 6,
		Moveable = 7,
		MaintainLocationOnScroll = 8,
		Modal = 9,
		AsyncUpdate = 10,
		LastWindowState = 11,
		Count = 12
	}

	public enum DockablePaneProps
	{
		Movable = 5,
		Dock = 6,
		Count = 7
	}

	public enum FishEyeProps
	{
		Count = 4
	}

	public enum LayoutControlProps
	{
		Count = 1
	}

	public enum LayoutHeaderProps
	{
		CaptionText = 1,
		ImageUrl = 2,
		Count = 3
	}

	public enum LayoutManagerProps
	{
		ResizeWithBrowser = 1,
		Count = 2
	}

	public enum LayoutPaneProps
	{
		ScrollLeft = 1,
		ScrollTop = 2,
		ScrollBars = 3,
		Count = 4
	}

	public enum ListItemProps
	{
		Key = 1,
		NavigateUrl = 2,
		Target = 3,
		Tooltip = 4,
		Count = 5
	}

	public enum ListViewProps
	{
		DataValueField = 1,
		SelectedClass = 2,
		HoverClass = 3,
		Count = 4
	}

	public enum MenuProps
	{
		SelectedClass = 1,
		HoverClass = 2,
		Orientation = 3,
		Count = 4
	}

	public enum NavControlProps
	{
		Count = 1
	}

	public enum NavItemProps
	{
		Text = 4,
		Value = 5,
		Key = 6,
		Count = 7
	}

	public enum RibbonBarProps
	{
		Orientation = 1,
		SelectedClass = 2,
		HoverClass = 3,
		Count = 4
	}

	public enum SplitterPaneProps
	{
		Collapsed = 5,
		CollapseDirection = 6,
		Locked = 7,
		MaxSize = 8,
		MinSize = 9,
		Size = 10,
		Count = 11
	}

	public enum SplitterProps
	{
		DynamicResize = 1,
		ClientStates = 2,
		Count = 3
	}

	public enum TreeViewProps
	{
		Sort = 4,
		Count = 5
	}

	#endregion // Property Id Enumerations

	#region Licensing

	/// <summary>
	/// EditorBrowsableState.Never hides the interface from IntelliSense in editors that honour the
	/// attribute; it stays public and usable.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>
	/// Values run from 0 to 12 with no gaps, and Unchecked is 0, so it is what an unassigned field
	/// holds.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum LicenseStatus
	{
		Unchecked = 0,
		UnableToLocateLicenseAssembly = 1,
		InsufficientSecurityPermissions = 2,
		RegKeyNotFound = 3,
		CDKeyInvalid = 4,
		BetaExpired = 5,
		BetaValid = 6,
		TrialExpired = 7,
		ActivationGracePeriodExpired = 8,
		CDKeyValid = 9,
		TrialValid = 10,
		ActivationGracePeriodValid = 11,
		Licensed = 12
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum ProductType
	{
		WinFormsComponent = 0,
		WebFormsComponent = 1
	}

	#endregion // Licensing
}
