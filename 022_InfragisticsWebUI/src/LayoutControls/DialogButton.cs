using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Image button for a layout pane dialog; renders with an align attribute and always sends its
    /// alt text to the client.
    /// </summary>
    public class DialogButton : ImageButton
    {
        public DialogButton(RunBot runBot, string name, string defaultAltText)
            : base(runBot, name, defaultAltText) 
        {
        }

        public override void Render(HtmlTextWriter writer)
        {
            // Browsers are still adding extra space beneath the button even after
            // making it display block and give it no margins.  Add the align middle attribute
            // which seems to take care of this problem.
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
            base.Render(writer);
        }

        protected override void SaveClientOnlyProperties()
        {
            // Base client-only properties are written first, then the alt text under the key "a".
            base.SaveClientOnlyProperties();

            // We will always save the Alt Text, even if null or empty.
            WriteClientOnlyProperty("a", GetRenderAltText());
        }
    }
}
