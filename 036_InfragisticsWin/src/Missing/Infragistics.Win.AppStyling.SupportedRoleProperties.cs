namespace Infragistics.Win.AppStyling
{
	public partial class SupportedRoleProperties
	{
		public static object None { get; set; }
		public static object BorderStyle { get; set; }
		public static object ButtonStyle { get; set; }
	}
}
