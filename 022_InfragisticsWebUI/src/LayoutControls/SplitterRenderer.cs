/*
 * Renders the splitter as a div wrapping a fixed-layout table, with a cell per pane and a
 * split-bar cell between each pair of neighbouring panes; horizontal orientation gives every pane
 * and bar its own row, vertical keeps them all in one row. RenderContents resets per-render
 * fields, sizes unspecified panes through CalculatePaneSize, then alternates RenderPane and
 * RenderSplitBar, which calls RenderCollapseButton for each button. Button images resolve lazily
 * and are tracked in counters that BuildImagesForScript reads before the last pane to build a
 * pipe-delimited image and alt-text list, which is then passed to the SplitterBot.
 */
#region Using directives
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
#endregion // Using directives

namespace Infragistics.Web.UI.LayoutControls
{
	#region SplitterRenderer
	/// <summary>
	/// Splitter control renderer.
	/// </summary>
	public class SplitterRenderer : RendererBase
	{
		// Images.
		private const string CollapseLeftImage      = "CollapseLeft.gif";
		/// <summary>
		/// Default collapse/expand button images for each arrow direction; GetUrl prefixes them
		/// with "igspl_" before resolving, and only uses them when the matching button URL property
		/// is empty.
		/// </summary>
		private const string CollapseRightImage     = "CollapseRight.gif";
		private const string CollapseDownImage      = "CollapseDown.gif";
		private const string CollapseUpImage        = "CollapseUp.gif";
		private const string ExpandLeftImage        = "ExpandLeft.gif";
		private const string ExpandRightImage       = "ExpandRight.gif";
		private const string ExpandDownImage        = "ExpandDown.gif";
		private const string ExpandUpImage          = "ExpandUp.gif";
		/// <summary>
		/// Default hover variants, resolved the same way and only listed in the script string built
		/// by BuildImagesForScript.
		/// </summary>
		private const string CollapseLeftHoverImage = "CollapseLeftHover.gif";
		private const string CollapseRightHoverImage= "CollapseRightHover.gif";
		private const string CollapseDownHoverImage = "CollapseDownHover.gif";
		private const string CollapseUpHoverImage   = "CollapseUpHover.gif";
		private const string ExpandLeftHoverImage   = "ExpandLeftHover.gif";
		private const string ExpandRightHoverImage  = "ExpandRightHover.gif";
		private const string ExpandDownHoverImage   = "ExpandDownHover.gif";
		private const string ExpandUpHoverImage     = "ExpandUpHover.gif";

		// Client attributes and values.
		private const string ClientAttributeCollapseImgPrev      = "0";
		/// <summary>
		/// Keys used both in the pipe-delimited list saved for client script and as suffixes on a
		/// button image's marker attribute; keys 0 to 7 name images, keys 8 to 11 name alt texts.
		/// </summary>
		private const string ClientAttributeExpandImgPrev        = "1";
		private const string ClientAttributeCollapseImgNext      = "2";
		private const string ClientAttributeExpandImgNext        = "3";
		private const string ClientAttributeCollapseImgPrevHover = "4";
		private const string ClientAttributeExpandImgPrevHover   = "5";
		private const string ClientAttributeCollapseImgNextHover = "6";
		private const string ClientAttributeExpandImgNextHover   = "7";
		private const string ClientAttributeCollapseAltPrev      = "8";
		private const string ClientAttributeExpandAltPrev        = "9";
		private const string ClientAttributeCollapseAltNext      = "10";
		private const string ClientAttributeExpandAltNext        = "11";
		
		// Client markers.
		protected const string ClientMarkerFormatContentDIV    = "c{0}";
		/// <summary>
		/// Marker formats take the pane or bar index, so pane 2's content div gets "c2" and the bar
		/// after it gets "b2" on its cell and "d2" on its div.
		/// </summary>
		protected const string ClientMarkerFormatBarTD         = "b{0}";
		protected const string ClientMarkerFormatBarDIV        = "d{0}";
		/// <summary>
		/// Used as the marker of the previous and next collapse button images, not of a div.
		/// </summary>
		protected const string ClientMarkerFormatPrevButtonDIV = "p{0}";
		protected const string ClientMarkerFormatNextButtonDIV = "n{0}";
		protected const string ClientMarkerTable               = "tbl";

		// Misc
		private const int SplitterBarWidth = 7;

		// Fields.
		private WebSplitter _splitter;
		/// <summary>
		/// Per-render counters for each button image: 0 means no such button was rendered, 1 means
		/// its URL was resolved, 2 means a rendered button already showed it and carried its key in
		/// its marker.
		/// </summary>
		private int _needsCollapseImgPrev;
		private int _needsExpandImgPrev;
		private int _needsCollapseImgNext;
		private int _needsExpandImgNext;
		/// <summary>
		/// Resolved image URLs, filled on the first button that needs them and cleared at the start
		/// of each RenderContents so a new render resolves them again.
		/// </summary>
		private string _collapseImgPrev;
		private string _expandImgPrev;
		private string _collapseImgNext;
		private string _expandImgNext;
		private bool _horizontal;
		private string _splitBarTDClass;
		private string _splitBarClass;
		private string _splitBarButtonClass;
		/// <summary>
		/// Fallback size for panes without an explicit size, computed by CalculatePaneSize; stays
		/// empty when the container size is unknown or nothing is left to share.
		/// </summary>
		private Unit paneSize = Unit.Empty;
		/// <summary>
		/// Pipe-delimited list produced by BuildImagesForScript and saved to the SplitterBot after
		/// the table is rendered.
		/// </summary>
		private string _collapseImages = string.Empty;
		/// <summary>
		/// Running designer region number shared by pane cells and collapse buttons, so regions are
		/// numbered in rendering order.
		/// </summary>
		private int _region;

		#region Methods

		/// <summary>
		/// Renders the inner html of the control.
		/// </summary>
		/// <param name="writer">HtmlTextWriter object.</param>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			// Caches the splitter in a field because the helper methods read it, so this method
			// must run before them.
			WebSplitter splitter = this._splitter = this.Control as WebSplitter;
			SplitterBar splitterBar = this._splitter.SplitterBar;
			bool designMode = this.DesignMode;
			bool isAsyncMode = splitter.IsAsyncMode;

			// Resets all per-render state; without this a second render would reuse the image URLs
			// and counters from the previous pass.
			this._region =0;
			this._collapseImgNext = this._collapseImgPrev = 
				this._expandImgNext = this._expandImgPrev = null;
			this._needsCollapseImgNext = this._needsCollapseImgPrev = 
				this._needsExpandImgNext = this._needsExpandImgPrev = 0;

			bool horizontal = this._horizontal = splitter.Orientation == Orientation.Horizontal;			
			// Bar and button classes are resolved once here and reused for every bar rendered in
			// this pass.
			this._splitBarTDClass = this.GetCssClassAttribute(splitterBar.ThicknessCssClass, (horizontal ? 14 : 13));
			this._splitBarClass = this.GetCssClassAttribute(splitterBar.CssClass, (horizontal ? 5 : 2));
			this._splitBarButtonClass = this.GetCssClassAttribute(splitterBar.CollapseButtonCssClass, 12);

			// The base contents are written before the splitter's own div and table.
			base.RenderContents(writer);

			this.AddStyleAttributeToRender(writer);
			this.AddStandardAttributesToRender(writer);
			// On Windows IE the access key is written as an attribute and the local is cleared;
			// other browsers get no accesskey attribute here.
			string accessKeyForIEOnly = string.Empty;
			if (!designMode)
			{
				int tabIndex = splitter.TabIndex;
				if (tabIndex != 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, tabIndex.ToString(CultureInfo.InvariantCulture));
				accessKeyForIEOnly = splitter.AccessKey;
				if (accessKeyForIEOnly.Length > 0 && RunBot.UserAgent.IsWinIE)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, accessKeyForIEOnly);
					accessKeyForIEOnly = string.Empty;
				}
				string titleText = splitter.ToolTip;
				if (titleText.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, titleText);
			}
			else if (splitter.HeightOfControl.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "98%");

			// The outer div takes the style, standard attributes, class and ClientID collected
			// above; outside design mode it starts with visibility hidden.
			RunBot.AddMainCssClassAttribute(writer, splitter.CssClass, 0, ClientAttributeMain, ClientValueForLayoutAttributeMain);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, splitter.ClientID);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden"); // Hiding (some) scrollbars.
			if (!this.DesignMode)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");

			writer.RenderBeginTag(HtmlTextWriterTag.Div); // The whole splitter.
			// The table fills the div (99% at design time) and uses fixed layout with no spacing
			// or padding, so cell sizes follow the styles written on the panes.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, (designMode ? "99%" : "100%"));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, (designMode ? "99%" : "100%")); // Safari fix and additional support for design-time developer.
			writer.AddStyleAttribute("table-layout", "fixed");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			this.AddXAttribute(writer, ClientAttributeMarker, ClientMarkerTable);
			writer.RenderBeginTag(HtmlTextWriterTag.Table); // The whole splitter.

			// Must run before any pane is rendered because RenderPane falls back to the paneSize
			// field it sets.
			this.CalculatePaneSize(horizontal);

			// Put split bars in horizontal split panes between panes.
			if (!horizontal)
				writer.RenderBeginTag(HtmlTextWriterTag.Tr); // Pane and splitter row (only one row for horizontal orientation).

			// Panes are visited in order; a split bar is rendered after every pane except the
			// last, so n panes produce n-1 bars.
			int iPane = -1;
			int iLastPane = splitter.Panes.Count - 1;

			// Reset here so a splitter with no buttons saves an empty list to the bot.
			this._collapseImages = string.Empty;
			if (iLastPane >= 0) {
				for (iPane = 0; iPane <= iLastPane; iPane ++)
				{
					SplitterPane pane = splitter.Panes[iPane];

					if (horizontal)
						writer.RenderBeginTag(HtmlTextWriterTag.Tr); // Pane and splitter row (one row for vertical orientation).

					// Called just before the last pane, when every split bar (and so every
					// collapse button) has already been rendered, so the need counters are final.
					if (iPane == iLastPane)
						this.BuildImagesForScript();

					// In async mode each pane is switched to async before it renders.
					if (isAsyncMode)
						pane.SetAsync();

					// Render pane.
					this.RenderPane(writer, pane, iPane, horizontal);

					if (horizontal)
						writer.RenderEndTag(); // Pane and splitter row (one row for vertical orientation).

					// Chooses the buttons for the bar between this pane and the next.
					// DefaultableBoolean.False means no button, NotSet means a button for an
					// expanded pane, True means a button for a collapsed pane.
					if (iPane < iLastPane)
					{
						SplitterPane nextPane = splitter.Panes[iPane+1];
						// A pane collapsing toward the previous pane puts a previous-pane button
						// on the bar after it, and a next pane collapsing toward the next pane
						// puts a next-pane button on the same bar.
						CollapseDirection collapseDirCurr = pane.CollapsedDirection;
						CollapseDirection collapseDirNext = nextPane.CollapsedDirection;
						DefaultableBoolean collapsePrev = DefaultableBoolean.False;
						DefaultableBoolean collapseNext = DefaultableBoolean.False;

						// Default.
						if (collapseDirCurr == CollapseDirection.PreviousPane)
							collapsePrev = pane.Collapsed ? DefaultableBoolean.True : DefaultableBoolean.NotSet;
						if (collapseDirNext == CollapseDirection.NextPane)
							collapseNext = nextPane.Collapsed ? DefaultableBoolean.True : DefaultableBoolean.NotSet;

						// Splitter has exception for 1st and nextLast pane. They force direction.
						if (iPane == 0 && collapseDirCurr == CollapseDirection.NextPane)
							collapsePrev = pane.Collapsed ? DefaultableBoolean.True : DefaultableBoolean.NotSet;
						if (iPane == iLastPane-1 && collapseDirNext == CollapseDirection.PreviousPane)
							collapseNext = nextPane.Collapsed ? DefaultableBoolean.True : DefaultableBoolean.NotSet;

						if (horizontal)
							writer.RenderBeginTag(HtmlTextWriterTag.Tr); // Splitter row (one row for vertical orientation).
						this.RenderSplitBar(writer, pane, iPane, horizontal, collapsePrev, collapseNext);
						if (horizontal)
							writer.RenderEndTag(); // Splitter row (one row for vertical orientation).
					}
				}
			} else {
				// No panes.
				if (horizontal)
					writer.RenderBeginTag(HtmlTextWriterTag.Tr); // Empty pane row (one row for vertical orientation).

				// Empty pane size.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");

				// Handle no panes
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.RenderEndTag();

				if (horizontal)
					writer.RenderEndTag();// Pane and splitter row (one row for vertical orientation).
			}

			if (!horizontal)
				writer.RenderEndTag(); // Pane and splitter row (only one row for horizontal orientation).

			writer.RenderEndTag(); // Table.
			writer.RenderEndTag(); // Div.

			// The image list is only saved when the run bot is a SplitterBot; otherwise it is
			// dropped.
			SplitterBot bot = base.RunBot as SplitterBot;
			if (bot != null)
				bot.SaveExtraValues(this._collapseImages);
		}

		/// <summary>
		/// Builds the pipe-delimited key|value list of button images and alt texts for client script.
		/// </summary>
		private void BuildImagesForScript()
		{
			// Returns when no collapse button was rendered in either direction, leaving the list
			// empty.
			if (this._needsCollapseImgPrev == 0 && this._needsCollapseImgNext == 0)
				return;

			StringBuilder sb = new StringBuilder();

			// Images whose counter is still 1 were resolved but no rendered button showed them, so
			// their URL and alt text are written out. Example: a single expanded previous-pane
			// button raises the collapse counter to 2, so only the expand image and its alt go in,
			// as "1|url|9|alt".
			if (this._needsCollapseImgPrev == 1) {
				sb
					.Append(ClientAttributeCollapseImgPrev).Append('|').Append(this._collapseImgPrev);
				sb
					.Append('|')
					.Append(ClientAttributeCollapseAltPrev).Append('|').Append(this.GetAlt(true/*prev*/, false/*collapsed*/, true/*script*/));
			}

			if (this._needsExpandImgPrev == 1) {
				if (sb.Length > 1)
					sb.Append('|');
				sb
					.Append(ClientAttributeExpandImgPrev).Append('|').Append(this._expandImgPrev);
				sb
					.Append('|')
					.Append(ClientAttributeExpandAltPrev).Append('|').Append(this.GetAlt(true/*prev*/, true/*collapsed*/, true/*script*/));
			}
			
			if (this._needsCollapseImgNext == 1) {
				if (sb.Length > 1)
					sb.Append('|');
				sb
					.Append(ClientAttributeCollapseImgNext).Append('|').Append(this._collapseImgNext);
				sb
					.Append('|')
					.Append(ClientAttributeCollapseAltNext).Append('|').Append(this.GetAlt(false/*prev*/, false/*collapsed*/, true/*script*/));
			}

			if (this._needsExpandImgNext == 1) {
				if (sb.Length > 1)
					sb.Append('|');
				sb
					.Append(ClientAttributeExpandImgNext).Append('|').Append(this._expandImgNext);
				sb
					.Append('|')
					.Append(ClientAttributeExpandAltNext).Append('|').Append(this.GetAlt(false/*prev*/, true/*collapsed*/, true/*script*/));
			}
				
			bool appStyling;
			string url;

			// Hover URLs are written whenever a button of that direction exists (counter above 0),
			// taking the button's hover URL property or the default image for the orientation.
			if (this._needsCollapseImgPrev > 0) {
				if (sb.Length > 1)
					sb.Append('|');
				url = this._splitter.SplitterBar.CollapsePreviousPaneButton.CollapseImageHoverUrl;
				appStyling = url.Length == 0;
				if (appStyling)
					url = this._horizontal ? CollapseUpHoverImage : CollapseLeftHoverImage;
				url = this.GetUrl(url, appStyling);
				sb.Append(ClientAttributeCollapseImgPrevHover).Append('|').Append(url);

				url = this._splitter.SplitterBar.CollapsePreviousPaneButton.ExpandImageHoverUrl;
				appStyling = url.Length == 0;
				if (appStyling)
					url = this._horizontal ? ExpandDownHoverImage : ExpandRightHoverImage;
				url = this.GetUrl(url, appStyling);
				sb.Append('|').Append(ClientAttributeExpandImgPrevHover).Append('|').Append(url);
			}

			if (this._needsCollapseImgNext > 0) {
				if (sb.Length > 1)
					sb.Append('|');
				url = this._splitter.SplitterBar.CollapseNextPaneButton.CollapseImageHoverUrl;
				appStyling = url.Length == 0;
				if (appStyling)
					url = this._horizontal ? CollapseDownHoverImage : CollapseRightHoverImage;
				url = this.GetUrl(url, appStyling);
				sb.Append(ClientAttributeCollapseImgNextHover).Append('|').Append(url);

				url = this._splitter.SplitterBar.CollapseNextPaneButton.ExpandImageHoverUrl;
				appStyling = url.Length == 0;
				if (appStyling)
					url = this._horizontal ? ExpandUpHoverImage : ExpandLeftHoverImage;
				url = this.GetUrl(url, appStyling);
				sb.Append('|').Append(ClientAttributeExpandImgNextHover).Append('|').Append(url);
			}

			// The field keeps its reset empty value when nothing was appended.
			if (sb.Length > 0)
				this._collapseImages = sb.ToString();

		}

		// Only for defined container size and percentage pane.
		private void CalculatePaneSize(bool horizontal)
		{
			int paneCount = this._splitter.Panes.Count;
			Unit paneContainerSize = horizontal ? this._splitter.HeightOfControl : this._splitter.WidthOfControl;
			this.paneSize = Unit.Empty;

			if (paneContainerSize.IsEmpty || paneCount <1)
				return;

			if (paneContainerSize.Type.Equals(UnitType.Percentage))
			{
				// Estimated value for pane size.
				int paneSize = 100/paneCount - 3;
				if (paneSize < 2) paneSize = 2;
				this.paneSize = Unit.Percentage(paneSize);
			}
			else // Pixel - Pane size has been calculated - get rest of pixels and divde to all small panes.
			{
				// Example: a 500px container with panes of 100px, empty and empty starts at 496,
				// then subtracts 100, 7 and 7, leaving 382, so each empty pane gets 191px.
				int restContainerSize = (int)paneContainerSize.Value - 4;
				int emptyPanes = 0;
				for (int i =0; i < paneCount; i++)
				{
					SplitterPane pane = this._splitter.Panes[i];
					// A collapsed pane at design time only reserves 6px and does not count a
					// separator or a size.
					if (pane.Collapsed && this.DesignMode)
						restContainerSize -= 6; // Space for design-time hide/show buttons.
					else
					{
						Unit tmpSize = pane.Size;
						if (tmpSize.IsEmpty)
							tmpSize = horizontal ? pane.Height : pane.Width;
						if (i>0) // Pane separator
							restContainerSize -= SplitterRenderer.SplitterBarWidth;
						if (tmpSize.IsEmpty)
							emptyPanes ++;
						else if (tmpSize.Type.Equals(UnitType.Pixel))
							restContainerSize -= (int)tmpSize.Value;
						// Ignore percents.
					}
				}
				// When every pane has a size, or the sizes use up the container, paneSize stays
				// empty and no fallback is written.
				if (emptyPanes > 0 && restContainerSize > 0)
					this.paneSize = Unit.Pixel(restContainerSize/emptyPanes);
			}
		}

		/// <summary>
		/// Renders pane.
		/// </summary>
		protected virtual void RenderPane(HtmlTextWriter writer, SplitterPane pane, int index, bool horizontal)
		{
			bool designMode = this.DesignMode;
			bool isCollapsed = pane.Collapsed;

			// The pane index is the cell's address, which matches the index used in the content
			// and bar markers.
			this.AddXAttribute(writer, ClientAttributeAddress, index.ToString(CultureInfo.InvariantCulture));

			string originalStyleValue = string.Empty;
			if (horizontal)
			{
				Unit paneSize;
				paneSize = pane.Size;
				if (designMode) // Collapsed pane gets zero size at design time.
					if (isCollapsed)
						paneSize = Unit.Pixel(0);
				if (paneSize.IsEmpty)
					paneSize = pane.Height;
				if (paneSize.IsEmpty) // Pane size has not been defined at all - prevent detection of ceil max size.
					paneSize = this.paneSize;
				else if (paneSize.Type.Equals(UnitType.Percentage) || paneSize.Type.Equals(UnitType.Pixel))
					originalStyleValue = paneSize.ToString(CultureInfo.InvariantCulture);
				if (!paneSize.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, paneSize.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				Unit paneSize;
				paneSize = pane.Size;
				if (designMode) // Collapsed pane gets zero size at design time.
					if (isCollapsed)
						paneSize = Unit.Pixel(0);
				if (paneSize.IsEmpty)
					paneSize = pane.Width;
				if (paneSize.IsEmpty) // Pane size has not been defined at all - prevent detection of ceil max size.
					paneSize = this.paneSize;
				else if (paneSize.Type.Equals(UnitType.Percentage) || paneSize.Type.Equals(UnitType.Pixel))
					originalStyleValue = paneSize.ToString(CultureInfo.InvariantCulture);
				if (!paneSize.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, paneSize.ToString(CultureInfo.InvariantCulture));
				// In vertical orientation panes sit side by side, so each cell also fills the
				// row's height.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			}

			// Align content to the top at design time.
			if (designMode)
				writer.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "top");

			// Pane initial size.
			if (!designMode && originalStyleValue.Length > 0)
				pane.InitialSize = originalStyleValue;

			// At runtime a collapsed pane is rendered visible on a first, non-async request and
			// only hidden on a postback or in async mode; at design time, or with no page, it
			// stays hidden.
			if (isCollapsed)
			{
				if (!designMode && this._splitter.Page != null)
					isCollapsed = this._splitter.Page.IsPostBack || this._splitter.IsAsyncMode;
			}

			if (isCollapsed)
			{
				// Smooth start for collapsed splitter pane.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
			}

			writer.RenderBeginTag(HtmlTextWriterTag.Td); // Pane.

			this.AddXAttribute(writer, ClientAttributeMarker, string.Format(CultureInfo.InvariantCulture, ClientMarkerFormatContentDIV, index));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, (designMode ? "98%" : "100%")); // Safari fix and additional support for design-time developer.

			// The splitter-wide pane class and the pane's own class are joined with a space,
			// either one alone being used when the other is empty.
			string paneCssClass = this._splitter.PaneCssClass;
			string tmpPaneCssClass = pane.CssClass;
			if (tmpPaneCssClass.Length> 0)
				if (paneCssClass.Length > 0)
					paneCssClass = paneCssClass + " " + tmpPaneCssClass;
				else
					paneCssClass = tmpPaneCssClass;
			paneCssClass = this.GetCssClassAttribute(paneCssClass, 1);
			if (paneCssClass.Length >0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, paneCssClass);

			// Regions
			if (designMode)
			{
				writer.AddAttribute(DesignerRegion.DesignerRegionAttributeName, this._region.ToString(CultureInfo.InvariantCulture));
				this._region++;
			}

			// Pane content is rendered inside the content div, so the div carries the pane's
			// marker and classes.
			pane.RenderControl(writer);
			
			writer.RenderEndTag(); // Pane.

		}

		/// <summary>
		/// Renders pane splitBar with collapse buttons.
		/// </summary>
		protected virtual void RenderSplitBar(HtmlTextWriter writer, SplitterPane pane, int index, bool horizontal, DefaultableBoolean collapsePrev, DefaultableBoolean collapseNext)
		{
			this.AddXAttribute(writer, ClientAttributeMarker, string.Format(CultureInfo.InvariantCulture, ClientMarkerFormatBarTD, index));

			if (!horizontal)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
				// In vertical orientation at runtime the pane's MarginFlag records which buttons
				// this bar carries: 1 for previous only, 2 for both, 3 for next only; it is left
				// unchanged when there are none.
				if (!this.DesignMode)
				{
					if (collapsePrev != DefaultableBoolean.False)
						pane.MarginFlag = collapseNext == DefaultableBoolean.False ? 1/*left*/ : 2/*both*/;
					else if (collapseNext != DefaultableBoolean.False)
						pane.MarginFlag = 3/*right*/;
				}
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Class, this._splitBarTDClass);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "1px"); // Safari and Chrome fix / no need for normal size when collapse buttons visible.
			writer.RenderBeginTag(HtmlTextWriterTag.Td); // split bar.

			this.AddXAttribute(writer, ClientAttributeMarker, string.Format(CultureInfo.InvariantCulture, ClientMarkerFormatBarDIV, index));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			if (this._splitBarClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this._splitBarClass);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "1px"); // Safari and Chrome fix / no need for normal size when collapse buttons visible.
			// The div is centered with hidden overflow only when at least one button will be
			// rendered in it.
			if (collapsePrev != DefaultableBoolean.False || collapseNext != DefaultableBoolean.False)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden"); // Safari fix for expanded panes.
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Div); // split bar.

			if (collapsePrev != DefaultableBoolean.False)
				this.RenderCollapseButton(writer, index, horizontal, true/*prev*/, collapsePrev == DefaultableBoolean.True);
			if (collapseNext != DefaultableBoolean.False)
				this.RenderCollapseButton(writer, index, horizontal, false/*prev*/, collapseNext == DefaultableBoolean.True);

			writer.RenderEndTag(); // split bar.
			writer.RenderEndTag(); // split bar.
		}

		/// <summary>  
		/// RenderCollapseButton. 
		/// </summary>  
		protected virtual void RenderCollapseButton(HtmlTextWriter writer, int index, bool horizontal, bool collapsePrev, bool collapsed)
		{
			string image; bool appStyling;
			if (!collapsePrev && this._collapseImgNext == null)
			{
				image = this._splitter.SplitterBar.CollapseNextPaneButton.CollapseImageUrl;
				appStyling = image.Length == 0;
				if (appStyling)
					image = horizontal ? CollapseDownImage : CollapseRightImage;
				this._collapseImgNext = this.GetUrl(image, appStyling);
				image = this._splitter.SplitterBar.CollapseNextPaneButton.ExpandImageUrl;
				appStyling = image.Length == 0;
				if (appStyling)
					image = horizontal ? ExpandUpImage : ExpandLeftImage;
				this._expandImgNext = this.GetUrl(image, appStyling);

				this._needsCollapseImgNext = this._needsExpandImgNext = 1;
			}

			if (collapsePrev && this._expandImgPrev == null)
			{
				image = this._splitter.SplitterBar.CollapsePreviousPaneButton.CollapseImageUrl;
				appStyling = image.Length == 0;
				if (appStyling)
					image = horizontal ? CollapseUpImage : CollapseLeftImage;
				this._collapseImgPrev = this.GetUrl(image, appStyling);
				image = this._splitter.SplitterBar.CollapsePreviousPaneButton.ExpandImageUrl;
				appStyling = image.Length == 0;
				if (appStyling)
					image = horizontal ? ExpandDownImage : ExpandRightImage;
				this._expandImgPrev = this.GetUrl(image, appStyling);

				this._needsCollapseImgPrev = this._needsExpandImgPrev = 1;
			}

			bool designMode = this.DesignMode;
			// At runtime the marker is "p" or "n" plus the bar index; at design time no marker is
			// written and a designer region is used instead.
			string imgAttributeValue = designMode ? string.Empty : string.Format(CultureInfo.InvariantCulture, collapsePrev ? ClientMarkerFormatPrevButtonDIV : ClientMarkerFormatNextButtonDIV, index);

			// Img attributes.
			if (collapsePrev)
			{
				// Example: the first next-pane button on an expanded pane raises the collapse
				// counter from 1 to 2 and gets marker "n0|2"; later buttons showing the same image
				// get plain "n1", "n2".
				if (collapsed)
				{
					if (this._needsExpandImgPrev == 1)
					{
						this._needsExpandImgPrev ++;
						imgAttributeValue += String.Concat('|', SplitterRenderer.ClientAttributeExpandImgPrev);
					}
				}
				else
				{
					if (this._needsCollapseImgPrev == 1)
					{
						this._needsCollapseImgPrev ++;
						imgAttributeValue += String.Concat('|', SplitterRenderer.ClientAttributeCollapseImgPrev);
					}
				}
			}
			else
			{
				if (collapsed)
				{
					if (this._needsExpandImgNext == 1)
					{
						this._needsExpandImgNext ++;
						imgAttributeValue += String.Concat('|', SplitterRenderer.ClientAttributeExpandImgNext);
					}
				}
				else
				{
					if (this._needsCollapseImgNext == 1)
					{
						this._needsCollapseImgNext ++;
						imgAttributeValue += String.Concat('|', SplitterRenderer.ClientAttributeCollapseImgNext);
					}
				}
			}

			// Regions
			if (designMode)
			{
				writer.AddAttribute(DesignerRegion.DesignerRegionAttributeName, this._region.ToString());
				this._region++;
			}
			else
				// Script attributes.
				this.AddXAttribute(writer, ClientAttributeMarker, imgAttributeValue);

			// Attributes
			if (!horizontal)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block"); // Firefox
			if (this._splitBarButtonClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this._splitBarButtonClass);
			// A collapsed pane shows the expand image and an expanded pane the collapse image,
			// with matching alt text.
			writer.AddAttribute(HtmlTextWriterAttribute.Src, collapsePrev ? (collapsed ? this._expandImgPrev : this._collapseImgPrev) : (collapsed ? this._expandImgNext : this._collapseImgNext));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.GetAlt(collapsePrev, collapsed, false));
			writer.RenderBeginTag(HtmlTextWriterTag.Img); 
			writer.RenderEndTag(); 
		}

		/// <summary>
		/// A button URL set by the user is resolved as given; a default image name is prefixed with
		/// "igspl_" first. Both are resolved for client script.
		/// </summary>
		private string GetUrl(string url, bool appStyling)
		{
			if (appStyling)
				url = string.Format(CultureInfo.InvariantCulture, "igspl_{0}", url);

			return this.ResolveUrlOfImage(url);
		}

		/// <summary>
		/// Alt text comes from the button's expand or collapse alt property; the value "[Default]"
		/// is replaced by a localized string for the orientation and direction, falling back to
		/// English when the resource is missing or empty.
		/// </summary>
		private string GetAlt(bool prev, bool collapsed, bool script)
		{
			SplitterButton button = prev ? this._splitter.SplitterBar.CollapsePreviousPaneButton : this._splitter.SplitterBar.CollapseNextPaneButton;
			string alt = collapsed ? button.ExpandAltText : button.CollapseAltText;

			if (alt.Equals("[Default]"))
			{
				if (this._horizontal)
				{
					if (prev)
					{
						 alt = SR.GetString(collapsed ? "LD_WebSplitter_Alt_ExpandUpperPane" : "LD_WebSplitter_Alt_CollapseUpperPane");
						 if (alt == null || alt.Length == 0) alt = collapsed ? "Expand Upper Pane" : "Collapse Upper Pane";
					}
					else
					{
						alt = SR.GetString(collapsed ? "LD_WebSplitter_Alt_ExpandLowerPane" : "LD_WebSplitter_Alt_CollapseLowerPane");
						 if (alt == null || alt.Length == 0) alt = collapsed ? "Expand Lower Pane" : "Collapse Lower Pane";
					}
				}
				else
				{
					if (prev)
					{
						alt = SR.GetString(collapsed ? "LD_WebSplitter_Alt_ExpandLeftPane" : "LD_WebSplitter_Alt_CollapseLeftPane");
						 if (alt == null || alt.Length == 0) alt = collapsed ? "Expand Left Pane" : "Collapse Left Pane";
					}
					else
					{
						alt = SR.GetString(collapsed ? "LD_WebSplitter_Alt_ExpandRightPane" : "LD_WebSplitter_Alt_CollapseRightPane");
						 if (alt == null || alt.Length == 0) alt = collapsed ? "Expand Right Pane" : "Collapse Right Pane";
					}
				}
			}

			// Quotes and pipes are escaped only for the script list, where an unescaped pipe would
			// split a value; alt attributes get the plain text.
			if (!script)
				return alt;
			else
			{
				// "|" is a title attribute client script Splitter's bar tokenizer char
				return alt.Replace("\"", "&quot;").Replace("|", "&pipe;");
			}
		}

		/// <summary>
		/// Adds a class attribute only when the resolved class is not empty.
		/// </summary>
		private void AddCssClassAttribute(HtmlTextWriter writer, string cssClass, int appStylingIndex)
		{
			cssClass = this.GetCssClassAttribute(cssClass, appStylingIndex);
			if (cssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
		}

		/// <summary>
		/// Class resolution, with its styling index, is delegated to StyleBot.
		/// </summary>
		private string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			return StyleBot.GetCssClassAttribute(cssClass, appStylingIndex);
		}

		private string ResolveUrlOfImage(string url)
		{
			return StyleBot.ResolveImageUrl(url, true/*forClientScript*/);
		}

		/// <summary>
		/// True when StyleBot reports resolved app styling or compatibility mode.
		/// </summary>
		private bool IsAppStyling
		{
			get { return StyleBot.EnableAppStylingResolved || StyleBot.CompatibilityMode; }
		}
		#endregion // Methods

	}
	#endregion // SplitterRenderer
}
