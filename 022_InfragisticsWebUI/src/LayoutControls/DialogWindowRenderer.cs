using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;

using UIFramework = Infragistics.Web.UI.Framework;
using AppStyling = Infragistics.Web.UI.Framework.AppStyling;



namespace Infragistics.Web.UI.LayoutControls {
	
	/// <summary>
	/// Renders the dialog as one div holding the header table and the content pane. In the
	/// designer, a hidden or design-minimized window draws a labeled box instead.
	/// </summary>
	public class DialogWindowRenderer : Infragistics.Web.UI.Framework.RendererBase {

		#region Members and Accessors

		private WebDialogWindow _dialogWindow;
		private bool _minimized;

		#endregion // Members and Accessors

		#region Methods

		protected internal override void RenderContents(HtmlTextWriter writer) 
		{
			_dialogWindow = this.Control as WebDialogWindow;
			
			// If we are in Design time then render nothing visual
			if(this.DesignMode == true) 
			{
				// In the designer, these two cases skip all normal output and return early.
				if(_dialogWindow.DesignTimeMinimize || _dialogWindow.WindowState == DialogWindowState.Hidden) 
				{
					this.RenderNonVisualDesignTime(writer);
					return;
				}
			}

			// In async mode the base output is skipped, and only this window's markup is written.
			if ( false == _dialogWindow.IsAsyncMode )
			{
				base.RenderContents( writer );
			}

			DialogWindowHeader header = _dialogWindow.Header;

			_minimized = (_dialogWindow.WindowState == DialogWindowState.Minimized);

			bool moveToZero = false;
			bool maximize = false;
			bool hidden = _dialogWindow.WindowState == DialogWindowState.Hidden;
			bool desigtime	= this.DesignMode;

			// if we are dragging or we're just re-rendering and we are currently repositioning we need to move ourselves.
			if (false == desigtime)
			{
				// At runtime the window is always absolutely positioned. Left and Top are written
				// only when they are not empty.
				moveToZero = true;

				// if we are maximized we need to maximize ourselves.
				maximize = (_dialogWindow.WindowState == DialogWindowState.Maximized);
			}

			// Allow subclasses to define their own additional attributes
			this.AddStyleAttributeToRender( writer );

			// Allow subclasses to define their own additional attributes
			this.AddStandardAttributesToRender(writer);

			string accessKey = string.Empty;

			if (false == this.DesignMode)
			{
				int tabIndex = _dialogWindow.TabIndex;

				if (tabIndex != 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, tabIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));

				accessKey = _dialogWindow.AccessKey;

				// The access key goes on the outer element only for Internet Explorer. Clearing
				// the local variable stops it from being passed on.
				if (accessKey.Length > 0 && this.RunBot.UserAgent.IsWinIE)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, accessKey);

					// We don't want to pass this down but instead want our script to interact with the anchor instead.
					accessKey = string.Empty;
				}

				string toolTip = _dialogWindow.ToolTip;

				if (toolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
			}


			RunBot.AddMainCssClassAttribute(
				writer, _dialogWindow.CssClass, 0,ClientAttributeMain, ClientValueForLayoutAttributeMain);

			if ( ! desigtime )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Id, _dialogWindow.ClientID );
				// The window starts hidden, and client script reveals it once CSS or dimensions
				// have loaded.
				writer.AddStyleAttribute( HtmlTextWriterStyle.Visibility, "hidden" ); // must show only after CSS has been applied or dimensions loaded
			}

			writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");

			if (maximize || moveToZero)
			{
				if (maximize)
				{
					// A maximized window is pinned to the top-left corner, and the stored Left and
					// Top are ignored.
					writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "0px");
					writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "0px");
				}

				// if a move to zero is being executed we need to use the supplied left and top
				else
				{
					Unit uLeft = _dialogWindow.Left, uTop;

					if (!uLeft.IsEmpty)
						writer.AddStyleAttribute(HtmlTextWriterStyle.Left, uLeft.ToString(System.Globalization.CultureInfo.InvariantCulture));

					uTop = _dialogWindow.Top;

					if (!uTop.IsEmpty)
						writer.AddStyleAttribute( HtmlTextWriterStyle.Top, uTop.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}

				writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
			}

			// if the window was minimized then we need to change out values
			String[] minMax = _dialogWindow.MinMaxClientSize;

			// A client-supplied size takes precedence and must hold exactly width then height,
			// e.g. {"300px","200px"}. Otherwise a minimized window gets MinimizedWidth with
			// automatic height.
			if (minMax != null && minMax.Length == 2)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, minMax[0]);
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, minMax[1]);
			}
			else if (_minimized)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width,
					String.Format(System.Globalization.CultureInfo.InvariantCulture,
					"{0}px", _dialogWindow.Header.MinimizedWidth));

				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "auto");
			}

			if ( hidden )
			{
				// only need to do styles since we don't plan on rendering anything besides a place holder.
				// if we are in the designer we want to have a little box that is recognizable.
				if ( desigtime )
				{
					// A hidden window in the designer becomes a small 12px box so it stays
					// recognizable and selectable.
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "12px");
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "12px");

					// can't use smaller font size, it is used during height calculation for IE
					writer.AddStyleAttribute( "font-size", "1px" );

					writer.AddStyleAttribute( "border", "1px solid #506090" );
					writer.AddStyleAttribute( "background", "#D0E0F0" );
				}
				// but during runtime we want either
				else
				{
					// At runtime a hidden window still emits its div, header and body, only with
					// display none.
					writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
				}
			}

			// hey we have to write out our begin tag for the div after we have deal with the styles
			// that we are getting changed.
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			// Only the designer placeholder for a hidden window stays empty inside.
			if ( ! ( desigtime && hidden ))
			{
				this.RenderHeader( writer );
				this.RenderBody( writer );
			}

			writer.RenderEndTag(); // End "Div"
		}

		/// <summary>
		/// Gets called when this element is being rendered and it does not have any of its contents in a visual state.
		/// </summary>
		protected virtual void RenderNonVisualDesignTime(HtmlTextWriter writer) 
		{
			// Designer box showing the ID and the state. Its region 0 line lets a click restore
			// the window.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "200px");

			writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, "Tahoma");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt");

			writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, "solid");
			writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, "1px");
			writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, "black");

			writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "center");
			
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.Write(_dialogWindow.ID);
			writer.RenderEndTag();			

			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.WriteLine("DesignTimeMinimize: " + _dialogWindow.DesignTimeMinimize.ToString());
			writer.RenderEndTag();	

			writer.WriteLine("WindowState: " + _dialogWindow.WindowState.ToString());		

			writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "Blue");
			writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "center");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			if ( _dialogWindow.DesignTimeMinimize )
			{
				writer.Write("Click here to restore.");
			}
			else
			{
				writer.Write("Click here to set WindowState to Normal.");
			}
			writer.RenderEndTag();

			writer.RenderEndTag();
		}
		
		protected virtual void RenderHeader(HtmlTextWriter writer) 
		{
			DialogWindowHeader header = _dialogWindow.Header;

			// Without a visible header, the header still renders, but with the body's top corner
			// classes so the top edge is drawn.
			bool hasCaption = header.Visible;

			DialogWindowRoundedCorners rcs = _dialogWindow.RoundedCorners;

			if (hasCaption) 
			{
				// Pass CSS classes to header: one for container, one for button-use, one for caption-use
				header.SetDefaultCss(HeaderDefaultCssClass.Header, 1);
				header.SetDefaultCss(HeaderDefaultCssClass.Button, 3);
				header.SetDefaultCss(HeaderDefaultCssClass.Caption, 6);
				header.SetDefaultCss(HeaderDefaultCssClass.Image, 5);
				header.SetDefaultCss(HeaderDefaultCssClass.ButtonArea, 4);

				// Rounded corner CSS for the header
				header.RoundedCorners(
					GetCssClassAttribute(rcs.HeaderCornerLeftCssClass, 9),
					GetCssClassAttribute(rcs.HeaderContentCssClass, 10),
					GetCssClassAttribute(rcs.HeaderCornerRightCssClass, 11)
				);
			}
			else
			{
				// Rounded corner CSS for the top edge of the body
				header.RoundedCorners(
					GetCssClassAttribute(rcs.BodyCornerTopLeftCssClass, 18),
					GetCssClassAttribute(rcs.BodyEdgeTopCssClass, 19),
					GetCssClassAttribute(rcs.BodyCornerTopRightCssClass, 20)
				);
			}

			// The header must receive its default and corner classes before this call renders it.
			header.RenderControl(writer);
		}

		protected virtual void RenderBody(HtmlTextWriter writer) 
		{
			DialogWindowRoundedCorners rcs = _dialogWindow.RoundedCorners;

			DialogWindowContentPane containerPane = _dialogWindow.ContentPane;

			if(_dialogWindow.IsAsyncMode) { containerPane.SetAsync(); }

			containerPane.SetDefaultCss(
				2); // Container for dialog window contents

			// When minimized, the designer omits the body entirely. At runtime the body renders
			// but is hidden, so its content stays in the page.
			if (_minimized)
			{
				if (DesignMode)
				{
					// There's no visual representation. We'll minimize it to nothing.
					return;
				}
				else
				{
					// At runtime, minimized windows don't show their contents.
					writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
					writer.AddStyleAttribute( HtmlTextWriterStyle.Visibility, "hidden" );
				}
			}

			// Order is left, content, right, bottom-left, bottom, bottom-right. Each index pairs
			// with its own app-styling slot.
			containerPane.RoundedCorners(
				GetCssClassAttribute(rcs.BodyEdgeLeftCssClass, 12),
				GetCssClassAttribute(rcs.BodyContentAreaCssClass, 15),
				GetCssClassAttribute(rcs.BodyEdgeRightCssClass, 13),
				GetCssClassAttribute(rcs.BodyCornerBottomLeftCssClass, 14),
				GetCssClassAttribute(rcs.BodyEdgeBottomCssClass, 17),
				GetCssClassAttribute(rcs.BodyCornerBottomRightCssClass, 16)
			);

			containerPane.RenderControl(writer);
		}

		/// <summary>
		/// Without a StyleBot the raw class passes through unchanged. Otherwise the index selects
		/// the app-styling slot to merge with it.
		/// </summary>
		private string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			AppStyling.StyleBot sb = this.StyleBot;

			return sb == null ? cssClass : sb.GetCssClassAttribute(cssClass, appStylingIndex);
		}

		#endregion //Methods
		
	}
}
