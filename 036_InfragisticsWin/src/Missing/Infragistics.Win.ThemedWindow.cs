namespace Infragistics.Win
{
	public partial class ThemedWindow
	{
		public enum SystemButtonType
		{
			Close = 0,
			Maximize = 1,
			Minimize = 2,
			Restore = 3,
		}
	}
}
