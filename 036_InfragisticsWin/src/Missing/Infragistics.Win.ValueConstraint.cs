namespace Infragistics.Win
{
	public partial class ValueConstraint
	{
	}
}
