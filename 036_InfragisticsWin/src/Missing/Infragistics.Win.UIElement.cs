// Missing piece written from its callers: the members of the class Infragistics.Win.UIElement that they
// use and the part's own files do not hold.
namespace Infragistics.Win
{
	partial class UIElement
	{
		protected virtual bool ClipChildren { get { return default(bool); } }
		protected virtual void OnMouseLeave() {  }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		protected virtual void PositionChildElements() {  }
		public virtual global::Infragistics.Win.UIElementBorderStyle BorderStyle { get { return default(global::Infragistics.Win.UIElementBorderStyle); } set { } }
		protected virtual bool ClipSelf { get { return default(bool); } }
		protected virtual bool ContinueDescendantSearch(global::System.Type type, object[] contexts) {  return default(bool); }
		protected virtual void OnDispose() {  }
		protected virtual bool OnMouseDown(global::System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref global::Infragistics.Win.UIElement captureMouseForElement) {  return default(bool); }
		protected virtual void OnMouseEnter() {  }
		public virtual global::System.Drawing.Region Region { get { return default(global::System.Drawing.Region); } }
		protected virtual int ChildElementArrayCapacity { get { return default(int); } }
		public virtual global::System.Windows.Forms.Cursor Cursor { get { return default(global::System.Windows.Forms.Cursor); } }
		protected virtual void OnClick() {  }
		protected virtual void OnDoubleClick(bool adjustableArea) {  }
		protected virtual void OnMouseHover() {  }
		protected virtual void OnMouseMove(global::System.Windows.Forms.MouseEventArgs e) {  }
		public virtual bool PointInAdjustableArea(global::System.Drawing.Point point) {  return default(bool); }
		protected virtual bool WantsMouseHoverNotification { get { return default(bool); } }
		public virtual global::Infragistics.Win.UIElement ElementFromPoint(global::System.Drawing.Point p) {  return default(global::Infragistics.Win.UIElement); }
		protected virtual void DrawBorders(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected virtual void OnAfterDraw(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public static global::Infragistics.Win.UIElement ExtractExistingElement(global::Infragistics.Win.UIElementsCollection existingChildren, global::System.Type type, bool remove) { return ExtractExistingElement( existingChildren, type, remove, null ); }
		public virtual object GetContext(global::System.Type p0) {  return default(object); }
		public virtual void DirtyChildElements(bool p0) {  }
		public virtual object GetContext(global::System.Type p0, bool p1) {  return default(object); }
		public virtual void DirtyChildElements() {  }
		public virtual void InitiateTransition(object defaultTransitionSettings, object fade) {  }
		public virtual global::Infragistics.Win.UIElement ControlElement { get; set; }
		public static global::Infragistics.Win.UIElement ExtractExistingElement(global::Infragistics.Win.UIElementsCollection existingChildren, global::System.Type type, bool remove, object context)
		{
			if ( existingChildren == null )
				return null;
			for ( int i = 0; i < existingChildren.Count; i++ )
			{
				global::Infragistics.Win.UIElement element = existingChildren[ i ];
				if ( element != null && element.GetType() == type && ( context == null || object.Equals( element.GetContext(), context ) ) )
				{
					if ( remove )
						existingChildren.RemoveAt( i );
					return element;
				}
			}
			return null;
		}
		public virtual void VerifyChildElements() {  }
		public virtual global::System.Drawing.Rectangle ClipRect { get; set; }
		public virtual object GetContext() {  return default(object); }
		protected virtual void InitAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		protected virtual void DrawBackColor(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected UIElement() { }
		public virtual global::System.Windows.Forms.Border3DSide BorderSides { get; set; }
	}
}
