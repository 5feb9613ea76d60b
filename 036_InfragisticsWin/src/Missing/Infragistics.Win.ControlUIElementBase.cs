// Missing piece written from its callers: the members of the class Infragistics.Win.ControlUIElementBase
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	partial class ControlUIElementBase
	{
		protected virtual global::System.Drawing.Point AdjustMousePosition(global::System.Drawing.Point clientPt) {  return default(global::System.Drawing.Point); }
		protected virtual global::Infragistics.Win.ToolTipDisplayStyle DefaultToolTipDisplayStyle { get { return default(global::Infragistics.Win.ToolTipDisplayStyle); } }
		protected virtual void OnCaptureAborted() {  }
		protected virtual bool OnMouseUp(global::System.Windows.Forms.MouseEventArgs e) {  return default(bool); }
		public ControlUIElementBase(global::System.Windows.Forms.Control control, object component) : this( control ) { this.component = component; }
		private object component;
		/// <summary>The component (manager) the control belongs to.</summary>
		public object Component { get { return this.component; } }
		protected override void DrawBackColor(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected virtual bool OnPreMouseDown(ref global::Infragistics.Win.MouseMessageInfo msgInfo) {  return default(bool); }
	}
}
