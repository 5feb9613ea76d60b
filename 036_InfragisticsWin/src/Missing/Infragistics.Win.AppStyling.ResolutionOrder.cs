namespace Infragistics.Win.AppStyling
{
	public enum ResolutionOrder
	{
		ControlThenApplication = 0,
	}
}
