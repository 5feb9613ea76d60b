namespace Infragistics.Win
{
	public partial interface IImageListProvider
	{
	}
}
