// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ButtonToolUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class ButtonToolUIElement
	{
		public virtual global::System.Drawing.Image Image { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase PrimaryContext { get; set; }
		public virtual bool IsMouseOver { get; set; }
		public virtual bool IsMouseDownAndOver { get; set; }
		public virtual object parentElement { get; set; }
		public virtual bool IsMouseDown { get; set; }
		public virtual bool IsPressed { get; set; }
		public virtual bool IsStateButtonDown { get; set; }
		public virtual global::Infragistics.Win.UIElementButtonType ButtonType { get; set; }
		public virtual bool IsDrawing { get; set; }
		public virtual bool UseTextPlacement { get; set; }
		public virtual string Text { get; set; }
		public virtual void ResetButtonState() {  }
		public virtual bool leftButtonDown { get; set; }
		public virtual global::Infragistics.Win.UIElementButtonStyle Style { get; set; }
		public virtual void InitializeCheckState(object @checked) {  }
		public virtual global::Infragistics.Win.TextPlacement TextPlacement { get; set; }
		public virtual global::System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; }
		public virtual bool Vertical { get; set; }
		public virtual object RotateText { get; set; }
		public virtual global::System.Drawing.Size ImagePadding { get; set; }
		public virtual global::Infragistics.Win.ScaleImage ScaleImage { get; set; }
		public virtual global::System.Drawing.Size ScaledImageSize { get; set; }
		public virtual bool ReserveShadowSpace { get; set; }
		public virtual bool ShadowImage { get; set; }
	}
}
