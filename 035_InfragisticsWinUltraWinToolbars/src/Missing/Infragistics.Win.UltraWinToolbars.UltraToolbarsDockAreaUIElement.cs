// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class UltraToolbarsDockAreaUIElement
	{
		public virtual global::Infragistics.Win.UIElement ElementFromPoint(global::System.Drawing.Point clientPt, bool p1, global::Infragistics.Win.UIElementInputType uiElementInputType) {  return default(global::Infragistics.Win.UIElement); }
		public virtual object childElementsCollection { get; set; }
		public static object ControlElementWithMouseCapture { get; set; }
		public virtual void TerminateCapture() {  }
		public virtual void CaptureMouseForElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement dockAreaToReceiveCapture) {  }
	}
}
