namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>When the scroll buttons are shown.</summary>
	public enum ScrollButtonsVisibility { None = 0, OnLeft = 1, OnRight = 2, Auto = 3 }

	/// <summary>Predefined look of the tabs.</summary>
	public enum StylePreset { NoChange = 0, Default = 1, DefaultRounded = 2, Windows2000 = 3, WindowsXP = 4 }

	/// <summary>css overflow of the content panes.</summary>
	public enum OverflowType { NotSet = 0, Visible = 1, Hidden = 2, Scroll = 3, Auto = 4 }

	/// <summary>How a tab's text runs.</summary>
	public enum TextOrientation { Horizontal = 0, VerticalLeft = 1, VerticalRight = 2 }

	/// <summary>Side and alignment of the tab row.</summary>
	public enum TabOrientation { TopLeft = 0, TopRight = 1, BottomLeft = 2, BottomRight = 3, LeftTop = 4, RightTop = 5 }

	/// <summary>How tabs that do not fit are shown.</summary>
	public enum DisplayMode { SingleRow = 0, MultiRow = 1, Scrollable = 2 }

	/// <summary>Rendering the control aims at.</summary>
	public enum BrowserTarget { Auto = 0, UpLevel = 1, DownLevel = 2 }

	/// <summary>How a tab's content is loaded asynchronously.</summary>
	public enum AsyncMode { NotSet = 0, On = 1, Off = 2 }

	/// <summary>Whether a change raises its server event.</summary>
	public enum PostChange { None = 0, Off = 1, On = 2 }

	/// <summary>How the rounded image fills a tab.</summary>
	public enum RoundedImageStyle { FillLeftToRight = 0, LeftMergedWithTabImage = 1, LeftMergedWithCenter = 2 }

	/// <summary>Handles TabClick.</summary>
	public delegate void TabClickEventHandler(object sender, WebTabEvent e);
}
