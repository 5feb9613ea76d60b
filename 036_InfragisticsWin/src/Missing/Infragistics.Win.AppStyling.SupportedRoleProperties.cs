// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.SupportedRoleProperties that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling
{
	public partial class SupportedRoleProperties
	{
		public static object None { get; set; }
		public static object BorderStyle { get; set; }
		public static object ButtonStyle { get; set; }
	}
}
