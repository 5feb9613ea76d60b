namespace Infragistics.Win
{
	public partial class DrawCache
	{
		public static dynamic PenType { get; set; }
	}
}
