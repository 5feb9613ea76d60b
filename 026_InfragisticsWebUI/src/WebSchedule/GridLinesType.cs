/*
 * Lists grid-line choices; the value 3 for Both equals Vertical plus Horizontal.
 */
namespace Infragistics.WebUI.WebSchedule
{
	public enum GridLinesType
	{
		None = 0, 
		Vertical = 1, 
		Horizontal = 2, 
		Both = 3
	}
}
