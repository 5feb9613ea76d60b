namespace Infragistics.Win
{
	public enum UIElementInputType
	{
		BeginDrag = 0,
		MouseEnter = 1,
		MouseWheel = 2,
		MouseLeave = 3,
	}
}
