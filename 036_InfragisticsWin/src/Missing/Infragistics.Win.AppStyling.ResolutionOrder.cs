// Missing piece written from its callers: the enum Infragistics.Win.AppStyling.ResolutionOrder with the
// values they name.
namespace Infragistics.Win.AppStyling
{
	public enum ResolutionOrder
	{
		ControlThenApplication = 0,
	}
}
