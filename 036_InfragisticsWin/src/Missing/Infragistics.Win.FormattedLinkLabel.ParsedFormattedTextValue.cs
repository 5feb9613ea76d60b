// Missing piece written from its callers: the members of the class
// Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue that they use and the part's own files do
// not hold, and the types declared with it.
namespace Infragistics.Win.FormattedLinkLabel
{
	public partial class ParsedFormattedTextValue
	{
		public static global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue Parse(string text, global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.ValueType valueType, out global::System.Exception ex) { ex = default(global::System.Exception); return default(global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue); }
		public virtual global::System.Drawing.Size CalcSize(global::System.Windows.Forms.Control ribbonContainer, ref global::Infragistics.Win.AppearanceData appearance, int p2) {  return default(global::System.Drawing.Size); }

		/// <summary>
		/// The kinds of text Parse reads.
		/// </summary>
		public enum ValueType
		{
			/// <summary>Text with the formatted-text markup.</summary>
			FormattedText,

			/// <summary>HTML text.</summary>
			HtmlText,
		}
	}
}
