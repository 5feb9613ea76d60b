namespace Infragistics.Win
{
	public partial class MouseMessageInfo
	{
		public virtual global::System.Windows.Forms.MouseButtons Buttons { get; set; }
		public virtual int X { get; set; }
		public virtual int Y { get; set; }
	}
}
