// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.ResolutionOrderInfo that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling
{
	public partial class ResolutionOrderInfo
	{
		public virtual bool UseControlInfo { get; set; }
		public virtual bool UseStyleBefore { get; set; }
		public virtual bool UseStyleAfter { get; set; }
		public ResolutionOrderInfo(object controlThenApplication) {  }
	}
}
