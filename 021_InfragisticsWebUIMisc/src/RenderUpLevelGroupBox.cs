/*
 * Renders a WebGroupBox as an HTML fieldset. VisitObjects sets up CSS region mappings, opens the
 * fieldset through the base renderer, writes a legend only when the owner's text is not blank,
 * then hands the inner contents and the closing tag back to the owner control. The style overrides
 * clear the default border style and width, drop the container's attribute list and the "brdr"
 * class, and add the "iggrpbxbrdr" class to the "ctl" region's class name.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Misc.Internal;
using Infragistics.WebUI.Shared.Collections.Specialized;
using Infragistics.WebUI.Misc.RenderUtils;

namespace Infragistics.WebUI.Misc
{
    /// <summary>
    /// The RenderUpLevelGroupBox class renders the grand HTML output that represents the Web Group Box.
    /// </summary>
    public class RenderUpLevelGroupBox : GroupBoxRenderBase
    {
        internal RenderUpLevelGroupBox(WebGroupBox owner, bool isDesignMode) :
            base(owner, isDesignMode)
        {
        }

        internal RenderUpLevelGroupBox(WebGroupBox owner) : this(owner, false)
        {
        }


        /// <summary>
        /// Visitor pattern entry point for writing out the content.  
        /// </summary>
        public override void VisitObjects(System.Web.UI.HtmlTextWriter writer)
        {
			// Runs before any tag is written, so the mappings exist when the begin tag is
			// rendered.
			this.CreateCssRegionMappings();

            this.RenderBeginTag(writer);
            // Text that is only whitespace, such as "   ", trims to length 0 and gets no legend.
            if (this.OwnerGroupBox.Text != null && this.OwnerGroupBox.Text.Trim().Length > 0)
            {
                this.RenderLegendTag(writer);
            }
            this.RenderContents(writer);
            this.RenderEndTag(writer);
        }

        #region [ Style ] Methods

		protected internal override void PrepareStyleDefaults()
		{
			CssStyleClass border = this.Classes["default_brdr"];
			if ( null != border && null != border.Style)
			{
				border.Style.BorderStyle = BorderStyle.NotSet;
				border.Style.BorderWidth = System.Web.UI.WebControls.Unit.Empty;
			}

			CssStyleClass container = this.Classes["ctl"];
			if ( null != container )
			{
				container.AttributeList = null;
			}

			this.Classes.RemoveAt("brdr");

		}

		protected override string GetResolvedClassNameString(string regionKey)
		{
			if( "ctl" == regionKey )
			{
				// If the base resolves to an empty string, "iggrpbxbrdr " trims to just
				// "iggrpbxbrdr".
				string cn = "iggrpbxbrdr " + base.GetResolvedClassNameString(regionKey);
				return cn.Trim();
			}
			else return base.GetResolvedClassNameString(regionKey);
		}
        #endregion [ Style ] Methods

        #region [ Rendering Helper ] Methods

        private void RenderLegendTag(System.Web.UI.HtmlTextWriter writer)
        {
            // The alignment's name is lowercased, so a value named Left becomes "left".
            string align = OwnerGroupBox.TitleAlignment.ToString().ToLower();
            writer.AddAttribute("align", align);
            // Attributes added here attach to the next tag begun, the legend, and no inline color
            // is written while ForeColor is Empty.
            if ( OwnerGroupBox.ForeColor != Color.Empty )
            {
                if ( OwnerGroupBox.ForeColor.IsNamedColor )
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Color, OwnerGroupBox.ForeColor.Name);
                }
                else
                {   // Convert from form 'ff0000ff' to '#0000ff'
                    // The first two hex digits of an unnamed color's Name are alpha, so only the
                    // RGB part reaches the CSS value.
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "#" +  OwnerGroupBox.ForeColor.Name.Remove( 0, 2 ));
                }
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Legend);
            writer.Write(OwnerGroupBox.Text);
            writer.RenderEndTag();
        }

        private void RenderBeginTag(System.Web.UI.HtmlTextWriter writer)
        {
            base.RenderBeginTag(writer, "fieldset");
        }

        private void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            OwnerGroupBox.RenderContentsInternal(writer);
        }

        private void RenderEndTag(System.Web.UI.HtmlTextWriter writer)
        {
            owner.RenderEndTag(writer);
        }
        #endregion [ Rendering Helper ] Methods
    }
}
