// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.Design.DockWithinContainerConverter that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars.Design
{
	public partial class DockWithinContainerConverter
	{
	}
}
