/*
 * Declares the shared enumerations the UI controls use for animation, postback mode, client UI
 * state bits, data source kinds, drag and drop, mouse state, rounded corners and sorting. It holds
 * no logic, so the stored numbers are the only contract.
 */
#region using directives

using System;

#endregion using directives

namespace Infragistics.Web.UI
{
	#region AnimationEquationType Enum

	public enum AnimationEquationType
	{
		Linear = 0,
		EaseIn = 1,
		EaseOut = 2,
		EaseInOut = 3,
		Bounce = 4
	}

	#endregion // AnimationEquationType Enum

	#region AutoPostBackFlag Enum

	public enum AutoPostBackFlag
	{
		Off = 0,
		On = 1,
		Async = 2
	}

	#endregion // AutoPostBackFlag Enum

	#region ClientUIFlagType Enum

	public enum ClientUIFlagType
	{
		Boolean = 0,
		DefaultableBoolean = 1
	}

	#endregion // ClientUIFlagType Enum

	#region ClientUIFlags Enum

	/// <summary>
	/// Each value is a single distinct bit, from 2 (bit 1) up to 1048576 (bit 20). States can
	/// therefore be OR-ed into one integer and tested with a mask: Visible | Enabled gives 10, and
	/// 10 &amp; 8 is non-zero.
	/// </summary>
	public enum ClientUIFlags
	{
		Visible = 2,
		Enabled = 8,
		Selectable = 32,
		Selected = 64,
		Hoverable = 256,
		Hovered = 512,
		Editable = 2048,
		Focusable = 8192,
		Focused = 16384,
		Draggable = 65536,
		Droppable = 262144,
		KBNavigable = 1048576
	}

	#endregion // ClientUIFlags Enum

	#region ContentOverflow Enum

	public enum ContentOverflow
	{
		Visible = 0,
		Auto = 1,
		Scroll = 2,
		Hidden = 3
	}

	#endregion // ContentOverflow Enum

	#region DataSourceType Enum

	/// <summary>
	/// Invalid is 0, so an unassigned field of this type reads as Invalid.
	/// </summary>
	public enum DataSourceType
	{
		Invalid = 0,
		DataSourceObject = 1,
		ScalerEnumerable = 2,
		IEnumerable = 3,
		IListSource = 4,
		IDataSource = 5,
		IHierarchicalEnumerable = 6,
		IHierarchicalDataSource = 7,
		INavigateUIData = 8,
		Xml = 9,
		Datable = 10,
		DataView = 11,
		DataReader = 12
	}

	#endregion // DataSourceType Enum

	#region DefaultableBoolean Enum

	/// <summary>
	/// NotSet is 0, so a default-initialized value means that neither True nor False was chosen.
	/// </summary>
	public enum DefaultableBoolean
	{
		NotSet = 0,
		True = 1,
		False = 2
	}

	#endregion // DefaultableBoolean Enum

	#region DragDropEffect Enum

	public enum DragDropEffect
	{
		None = 0,
		Move = 1,
		Copy = 2
	}

	#endregion // DragDropEffect Enum

	#region DragDropPoint Enum

	public enum DragDropPoint
	{
		On = 0,
		Before = 1,
		After = 2
	}

	#endregion // DragDropPoint Enum

	#region HeaderDefaultCssClass Enum

	internal enum HeaderDefaultCssClass
	{
		Button = 0,
		Caption = 1,
		Header = 2,
		Image = 3,
		ButtonArea = 4,
		HeaderInactive = 5,
		HeaderHover = 6,
		HeaderMouseDown = 7
	}

	#endregion // HeaderDefaultCssClass Enum

	#region MouseStates Enum

	/// <summary>
	/// HoverAndDown is 3, the bitwise OR of Hover (1) and Down (2), so both states can be read from
	/// one value with a mask.
	/// </summary>
	public enum MouseStates
	{
		None = 0,
		Hover = 1,
		Down = 2,
		HoverAndDown = 3
	}

	#endregion // MouseStates Enum

	#region RoundedCornersImageID Enum

	public enum RoundedCornersImageID
	{
		Corner = 0,
		LeftRight = 1,
		TopBottom = 2,
		Center = 3
	}

	#endregion // RoundedCornersImageID Enum

	#region RoundedCornersType Enum

	public enum RoundedCornersType
	{
		Horizontal = 0,
		Vertical = 1,
		Full = 2
	}

	#endregion // RoundedCornersType Enum

	#region SortDirection Enum

	public enum SortDirection
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}

	#endregion // SortDirection Enum
}
