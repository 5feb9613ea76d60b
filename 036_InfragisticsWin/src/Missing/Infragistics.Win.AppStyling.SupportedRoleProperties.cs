// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppStyling.SupportedRoleProperties that they use and the part's own files do not
// hold.
namespace Infragistics.Win.AppStyling
{
	public partial class SupportedRoleProperties
	{
		public static object None { get; set; }
		public static object BorderStyle { get; set; }
		public static object ButtonStyle { get; set; }
	}
}
