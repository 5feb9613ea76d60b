using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The color schemes of the Office 2007 look. The value is the index into every color array of
	/// the Office2007ColorTable.
	/// </summary>
	public enum Office2007ColorScheme
	{
		/// <summary>Blue scheme</summary>
		Blue = 0,
		/// <summary>Black scheme</summary>
		Black = 1,
		/// <summary>Silver scheme</summary>
		Silver = 2,
	}

	/// <summary>
	/// Color scheme index used by the color tables; None is the default (first) scheme.
	/// </summary>
	public enum UltraColorScheme
	{
		/// <summary>No scheme chosen: the first scheme is used</summary>
		None = 0,
	}

	/// <summary>
	/// Where a drop down is shown relative to its exclusion rectangle.
	/// </summary>
	public enum DropDownPosition
	{
		/// <summary>Below the exclusion rectangle</summary>
		BelowExclusionRect,
		/// <summary>Above the exclusion rectangle</summary>
		AboveExclusionRect,
		/// <summary>Right of the exclusion rectangle</summary>
		RightOfExclusionRect,
		/// <summary>Left of the exclusion rectangle</summary>
		LeftOfExclusionRect,
	}

	/// <summary>
	/// Corners of a rectangle.
	/// </summary>
	[Flags]
	public enum Corners
	{
		/// <summary>No corner</summary>
		None = 0,
		/// <summary>Top left</summary>
		TopLeft = 1,
		/// <summary>Top right</summary>
		TopRight = 2,
		/// <summary>Bottom left</summary>
		BottomLeft = 4,
		/// <summary>Bottom right</summary>
		BottomRight = 8,
		/// <summary>All corners</summary>
		All = 15,
	}

	/// <summary>
	/// What a drop down does when it would span two monitors.
	/// </summary>
	public enum SplitMonitorAction
	{
		/// <summary>Leave it where it is</summary>
		None,
		/// <summary>Move it onto the monitor that holds most of it</summary>
		MoveToMonitorWithMostArea,
	}
}
