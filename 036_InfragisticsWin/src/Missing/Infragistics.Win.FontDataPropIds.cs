namespace Infragistics.Win
{
	public enum FontDataPropIds
	{
	}
}
