// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.MouseMessageInfo that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class MouseMessageInfo
	{
		public virtual global::System.Windows.Forms.MouseButtons Buttons { get; set; }
		public virtual int X { get; set; }
		public virtual int Y { get; set; }
	}
}
