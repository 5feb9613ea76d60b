namespace Infragistics.Win.UltraWinToolbars.Design
{
	public partial class DockWithinContainerConverter
	{
	}
}
