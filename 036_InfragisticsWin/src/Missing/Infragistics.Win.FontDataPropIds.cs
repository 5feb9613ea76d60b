// Missing piece written from its callers: the enum Infragistics.Win.FontDataPropIds with the values they
// name.
namespace Infragistics.Win
{
	public enum FontDataPropIds
	{
	}
}
