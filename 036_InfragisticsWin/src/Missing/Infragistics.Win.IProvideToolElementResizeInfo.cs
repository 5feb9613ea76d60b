namespace Infragistics.Win
{
	public partial interface IProvideToolElementResizeInfo
	{
		bool CanResizeHeight { get; }
		bool CanResizeWidth { get; }
	}
}
