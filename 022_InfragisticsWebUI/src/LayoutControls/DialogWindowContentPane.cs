/*
 * Renders the body of a dialog window as a fixed-layout table of two rows. The top row has left
 * and right edge cells around a center cell, which holds a div with the pane's own attributes and
 * child content. The bottom row has three cells for the bottom corners and bottom edge. Each cell
 * carries an "mkr" marker from "10" to "16" and a CSS class set through RoundedCorners, and the
 * body div's class can be resolved through the app-styling index given to SetDefaultCss. The
 * helper members reach the StyleBot through ControlMain; when none is available, markers are not
 * written and classes are passed through unchanged.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A ContentPane for the background of a IG DialogWindow control
	/// </summary>
	public class DialogWindowContentPane : ContentPane
	{
		#region Constructor
		/// <summary>
		/// Creates a new DialogWindowContentPane.
		/// </summary>
        public DialogWindowContentPane()
		{
		}

		#endregion

		/// <summary>
		/// -1 means no app-styling index, so GetCssClassAttribute returns CssClass unchanged.
		/// </summary>
		private int _css = -1;

		internal void SetDefaultCss(int css)
		{
			this._css = css;
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// In design mode a height is written instead of the "obj" marker, and the method
			// returns early.
			if (this.DesignMode)
			{
				string height = "85%";

				Unit actualHeight = ControlMain.Height;
				// A pixel height is reduced by room for the header. Example: 400px with a visible
				// 30px header gives 400 - (30 + 8) = 362px. A visible header without a pixel
				// height gives 368px, and a hidden header gives 388px.
				if (actualHeight.Type.Equals(UnitType.Pixel))
				{
					// The cast drops any fraction, so 400.7px is treated as 400.
					int pixels = (int)actualHeight.Value;
					WebDialogWindow dw = ControlMain as WebDialogWindow;
					if (dw != null && dw.Header.Visible)
					{
						if (dw.Header.Height.IsEmpty == false &&
							dw.Header.Height.Type.Equals(UnitType.Pixel))
							pixels -= (int)dw.Header.Height.Value + 8;
						else
							pixels -= 32;
					}
					else
						pixels -= 12;

					// Results of 2 pixels or less, and heights that are not in pixels, keep the
					// "85%" default.
					if (pixels > 2)
						height = string.Format(CultureInfo.InvariantCulture, "{0}px", pixels);
				}

				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, height);

				return;
			}

			// base.AddAttributesToRender is not called here; it is called in RenderContents, so
			// the pane's own attributes go on the inner body div.
			AddXAttribute(writer, "obj", "body");
		}

		#region RenderContents

		#region Int. Client SCript Marker Constants

		private const string ClientMarkerRoundedLeftTop = "10";
		private const string ClientMarkerRoundedCenterTop = "11";
		private const string ClientMarkerRoundedRightTop = "12";
		private const string ClientMarkerRoundedLeftBottom = "13";
		private const string ClientMarkerRoundedCenterBottom = "14";
		private const string ClientMarkerRoundedRightBottom = "15";
		private const string ClientMarkerRoundedBody = "16";

		#endregion //Int. Client SCript Marker Constants.

		private string _roundedLeftCssClass;
		private string _roundedRightCssClass;
		private string _roundedCenterCssClass;

		private string _roundedBottomLeftCssClass;
		private string _roundedBottomRightCssClass;
		private string _roundedBottomCssClass;

		/// <summary>
		/// Until this is called the six class fields are null, and they are written as-is onto the
		/// corner and edge cells.
		/// </summary>
		internal void RoundedCorners(string leftCss, string centerCss, string rightCss, string bottomLeftCss, string bottomCss, string bottomRightCss)
		{
			this._roundedLeftCssClass = leftCss;
			this._roundedCenterCssClass = centerCss;
			this._roundedRightCssClass = rightCss;
			this._roundedBottomLeftCssClass = bottomLeftCss;
			this._roundedBottomCssClass = bottomCss;
			this._roundedBottomRightCssClass = bottomRightCss;
		}

		/// <summary>
		/// Outputs the body css class of the layout object managed by a layout data item to an HTML output stream (HtmlTextWriter).
		/// </summary>
		/// <param name="writer">An HtmlTextWriter that represents the output stream to render HTML content on the client.</param>
        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.AddStyleAttribute("table-layout", "fixed");
			// A fixed table layout at 100% width and height makes the cells follow the table's set
			// size rather than their content.
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			//...top row...

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			//left corner
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedLeftTop);

			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedLeftCssClass);
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			//center
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedCenterTop);

			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedCenterCssClass);

			// Only in design mode is the top center cell given a 99% height.
			if (this.DesignMode)
				writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Height, "99%");

			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);

			//...body row...
			AddCssClassAttribute(writer, this.CssClass, this._css);
			// Pane attributes are added here so that they apply to the body div rendered next.
			base.AddAttributesToRender(writer);

            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedBody);

			writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Height, "100%");

			if ( this.DesignMode && string.IsNullOrEmpty(this.ContentUrl ) )
			{
				// A hard cast: in design mode without a ContentUrl, ControlMain has to be a
				// WebDialogWindow.
				WebDialogWindow wdw = (WebDialogWindow)this.ControlMain;
				int visibleButtons = 0;
				if (wdw.Header.MinimizeBox.Visible)
					visibleButtons++;

				if (wdw.Header.CloseBox.Visible)
					visibleButtons++;

				// The designer region attribute holds the count of visible minimize and close
				// boxes, from 0 to 2.
				writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, visibleButtons.ToString());
			}

			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Div);

			// The pane's child content is rendered inside the body div.
			base.RenderContents(writer);

			// Closes the body div and then the top center cell.
			writer.RenderEndTag();
			writer.RenderEndTag();

			//right corner
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedRightTop);

			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedRightCssClass);
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			// Closes the top row.
			writer.RenderEndTag();

			//...bottom row...
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Tr);

			//left corner
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedLeftBottom);
    
			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedBottomLeftCssClass);
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			//center
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedCenterBottom);

			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedBottomCssClass);
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			//right corner
            this.AddXAttribute(writer, "mkr", ClientMarkerRoundedRightBottom);

			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, this._roundedBottomRightCssClass);
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			// Closes the bottom row and then the table.
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
		#endregion //RenderContents

		#region FullAddress

		internal protected override string FullAddress
		{
			// The pane always reports an empty full address.
			get { return String.Empty; }
		}
		#endregion //FullAddress

        #region MIGRATE
        private Infragistics.Web.UI.Framework.RunBot RunBot
        {
            get
            {
                // Null when ControlMain is not an IControlMain, which makes StyleBot null as well.
                IControlMain icm = this.ControlMain as IControlMain;
                return null != icm ? icm.RunBot : null;
            }
        }

        private StyleBot StyleBot
        {
            get
            {
                RunBot runBot = this.RunBot;
                return null != runBot ? runBot.StyleBot : null;
            }
        }

        private void AddXAttribute(System.Web.UI.HtmlTextWriter writer, string attribute, string val)
        {
            RunBot runBot = this.RunBot;

            // Without a RunBot the attribute is skipped, so markers such as "mkr" and "obj" are
            // not rendered.
            if (null != runBot)
                runBot.AddXAttribute(writer, attribute, val);
        }

        private void AddCssClassAttribute(System.Web.UI.HtmlTextWriter writer, string cssClass, int appStylingIndex)
        {
            cssClass = GetCssClassAttribute(cssClass, appStylingIndex);

            // An empty resolved class writes no class attribute at all.
            if (cssClass.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            }
        }

        private string GetCssClassAttribute(string cssClass, int appStylingIndex)
        {
            // A negative index skips the StyleBot, so the class is returned unchanged.
            if (appStylingIndex < 0)
            {
                return cssClass;
            }

            Infragistics.Web.UI.Framework.AppStyling.StyleBot bot = this.StyleBot;

            if (null != bot)
            {
                return bot.GetCssClassAttribute(cssClass, appStylingIndex);
            }

            // With no StyleBot, the class is returned as given.
            return cssClass;
        }

        #endregion //MIGRATE
	}
}
