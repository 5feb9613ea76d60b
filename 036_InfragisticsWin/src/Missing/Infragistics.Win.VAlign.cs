// Missing piece written from its callers: the enum Infragistics.Win.VAlign with the values they name.
namespace Infragistics.Win
{
	public enum VAlign
	{
		Middle = 0,
		Top = 1,
		Bottom = 2,
		Default = 3,
	}
}
