// Missing piece written from its callers: the enum Infragistics.Win.UIElementButtonStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum UIElementButtonStyle
	{
		OfficeXPToolbarButton = 0,
		Office2003ToolbarButton = 1,
		VisualStudio2005Button = 2,
		Office2007RibbonButton = 3,
		Flat = 4,
		WindowsXPCommandButton = 5,
		SystemMenuTool = 6,
		Default = 7,
		Win9XCommandButton = 8,
		OfficeXPCommandButton = 9,
		Office2007CommandButton = 10,
		Borderless = 11,
	}
}
