namespace Infragistics.Win.FormattedLinkLabel
{
	public partial class ParsedFormattedTextValue
	{
		public static dynamic ValueType { get; set; }
		public static global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue Parse(string text, object formattedText, out global::System.Exception ex) { ex = default(global::System.Exception); return default(global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue); }
		public virtual global::System.Drawing.Size CalcSize(global::System.Windows.Forms.Control ribbonContainer, ref global::Infragistics.Win.AppearanceData appearance, int p2) {  return default(global::System.Drawing.Size); }
	}
}
