namespace Infragistics.Win
{
	public partial class UltraComponentControlManagerBase : System.ComponentModel.Component
	{
	}
}
