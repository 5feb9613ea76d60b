using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls {

	/// <summary>
	/// Represents the header portion of the WebDialogWindow control.
	/// </summary>
	public class DialogWindowHeader : LayoutHeader {

		#region Private Members

		/// <summary>
		/// Width in pixels for a minimized dialog. It is also the DefaultValue, so the designer
		/// treats 100 as unchanged and does not persist it.
		/// </summary>
		private const int DefaultMinimizedWidth = 100;

		/// <summary>
		/// Slot in the base class property store. It must stay below Index_Count, which PropCount
		/// reports as the size of that store.
		/// </summary>
		private const int Index_MinimizedWidth = 3;
		private const int Index_Count = 4;

		/// <summary>
		/// Attribute name written through AddXAttribute, so client script can find each header cell
		/// by its marker value.
		/// </summary>
		private const string Attribute_Marker = "mkr";

		private const string ClientMarkerContent = "7";
		private const string ClientMarkerRoundedLeft = "8";
		private const string ClientMarkerRoundedRight = "9";
		private const string ClientMarkerModalBackground = "7";

		private string _roundedLeftCssClass;
		private string _roundedRightCssClass;
		private string _roundedCenterCssClass;

		#endregion //Private Members

		#region Public Properties
		/// <summary>
		/// Gets or sets the width of the dialog when it is minimized such as when it is loaded and WindowState = "Minimized". (e.g. "100px")
		/// </summary>
		[LocalizedDescription("LD_DialogWindowHeader_P_MinimizedWidth")]
		[DefaultValue(DefaultMinimizedWidth)]
		[NotifyParentProperty(true)]
		public int MinimizedWidth {
			get { return this.GetValue(Index_MinimizedWidth, DefaultMinimizedWidth); }
			set { this.SetValue(Index_MinimizedWidth, value); }
		}

		#endregion //Public Properties

		#region Base Class Overrides

		#region PropCount

		/// <summary>
		/// Returns the number of properties in the class
		/// </summary>
		protected override int PropCount { get { return Index_Count; } }

		#endregion //PropCount

		#endregion //Base Class Overrides

		#region Methods

		#region Public Methods

		/// <summary>
		/// Stores the class names for the left, center and right cells. They must be set before
		/// RenderContents, which writes them as they stand.
		/// </summary>
		internal void RoundedCorners(string leftCss, string centerCss, string rightCss)
		{
			// RoundedCorners feature generates style rules programatically and
			// passes the resulting class names
			_roundedLeftCssClass = leftCss;
			_roundedCenterCssClass = centerCss;
			_roundedRightCssClass = rightCss;
		}

		#endregion //Public Methods

		#region Protected Methods

		#region RenderContents
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Visible only decides whether the caption, image and buttons render. The table and
			// its two corner cells always render, so the rounded top edge still shows when the
			// header is hidden.
			bool visible = this.Visible;

			writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" );

			if ( visible )
			{
				// Full height and fixed layout apply only to a visible header. This keeps the
				// button cell at its pixel width and clips a long caption instead of widening the
				// table.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
				writer.AddStyleAttribute("table-layout", "fixed");
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// Both the marker and the class attach to the next begin tag, which is the left corner
			// cell.
			AddXAttribute(writer, Attribute_Marker, ClientMarkerRoundedLeft); 
			// Rounded corner on left side (only visible if CSS class is not empty)
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedLeftCssClass);
			
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.Write("&nbsp;"); // avoid <td></td> being treated differently by different browsers
			writer.RenderEndTag(); // End "Td"


			// This marker attaches to whichever cell comes next: the caption cell when visible, or
			// the plain center cell otherwise.
			AddXAttribute(writer, Attribute_Marker, ClientMarkerContent); 
			// Header text/image/buttons (rows are only shown and rendered if visible = true)
			if(this.Visible) 
			{
				this.RenderContentsVisible(writer); // adds opening and closing tags for elements
			} 
			else 
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedCenterCssClass);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;"); // avoid <td></td> being treated differently by different browsers
				writer.RenderEndTag(); // End "Td"
			}


			AddXAttribute(writer, Attribute_Marker, ClientMarkerRoundedRight); 
			// Rounded corner on right side (only visible if CSS class is not empty)
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedRightCssClass);

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.Write("&nbsp;"); // avoid <td></td> being treated differently by different browsers
			writer.RenderEndTag(); // End "Td"


			writer.RenderEndTag(); // End "Tr"
			writer.RenderEndTag(); // End "Table"
		}


		private void RenderContentsVisible(HtmlTextWriter writer)
		{
			// Do text directly in TD
			if ( this.CaptionAlignment != HorizontalAlign.NotSet )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Align, this.CaptionAlignment.ToString() );
			}

			writer.AddAttribute( HtmlTextWriterAttribute.Nowrap, "nowrap" );
			
			string imageUrl = this.ImageUrl;
			string text = this.CaptionText;

			// An empty caption renders no span, only the image if there is one.
			bool hasText = (text.Length > 0);

			// Write main table cell - with text or background padding 
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedCenterCssClass);
			writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );

			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			// Render Image and text with spacing between them if image is first
			// First image, followed by text inclusive of space, and then second image
			if ( imageUrl.Length > 0 )
			{
				imageUrl = ResolveUrlOfImage( imageUrl );

				// If image is displayed on left ...
				if ( this.ImageAlignment != HorizontalAlign.Right )
				{
					WriteImage( writer, imageUrl );

					// After a left image, the url becomes a single space, so the later Length > 1
					// check skips a second image. A right-aligned image keeps its url and renders
					// after the text.
					imageUrl = " "; // space here is for spacing the text
				}
			}


			if ( hasText )
			{ 
				AddXAttribute(writer, Attribute_Marker, "1"); 

				AddCssClassAttribute( writer, this.CaptionTextCssClass, _captionCss ); 
				LayoutHeader.AddTextAttributes( writer, this );

				writer.RenderBeginTag(HtmlTextWriterTag.Span); 
				writer.Write(text); 
				writer.RenderEndTag(); // End "Span"
			}


			// Only a real url from a right-aligned image passes here. The single space left behind
			// by a left image does not.
			if ( imageUrl.Length > 1 ) // 1 == " "
			{
				WriteImage( writer, imageUrl );
			}

			writer.RenderEndTag();

			// Determine width of the dialog window's buttons to set the width of the corresponding "Td" element
			int buttonAreaWidth = (this.CloseBox.Visible ? 15 : 0);
			// Example: a close box alone gives 15px, and all three boxes give 15 + 20 + 20 = 55px.
			if (this.MinimizeBox.Visible) buttonAreaWidth += 20;
			if (this.MaximizeBox.Visible) buttonAreaWidth += 20;
			
			// If all buttons are hidden, then don't show the button area
			if(buttonAreaWidth == 0) return;

			// Write right (bottom) - dialog buttons
			string buttonAreaClass = this.ButtonAreaCssClass;
			// Appends the rounded center class so the button cell shares the header's center
			// background. For example, "btns" and "rc" become "btns rc".
			if(_roundedCenterCssClass.Length > 0) 
			{
				if(buttonAreaClass.Length == 0) 
				{
					buttonAreaClass = _roundedCenterCssClass; 
				} 
				else 
				{
					buttonAreaClass += " " + _roundedCenterCssClass;
				}
			}

			AddCssClassAttribute(writer, buttonAreaClass, _buttonsContainerCss);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, String.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{0}px", buttonAreaWidth));
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "nowrap");


			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			WebDialogWindow dw = this.ControlMain as WebDialogWindow;
			// Designer region indices follow render order. When the minimize box is visible it
			// gets 0 and the close box gets 1; otherwise the close box gets 0.
			int dwButtonNum = 0; // used to uniquely identify dialog buttons (hidden value set on render)

			if(this.MinimizeBox.Visible) 
			{
				if(this.DesignMode)
				{
					writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, dwButtonNum.ToString());
					dwButtonNum++;
				}

				// The flag tells the box to draw its active state when the window is already
				// minimized.
				this.MinimizeBox.Render(writer, dw.WindowState == DialogWindowState.Minimized);
			}

			if(this.MaximizeBox.Visible) 
			{
				this.MaximizeBox.Render(writer, dw.WindowState == DialogWindowState.Maximized);
			}

			if(this.CloseBox.Visible) 
			{
				if(this.DesignMode)
				{
					writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, dwButtonNum.ToString());
				}

				this.CloseBox.Render(writer);
			}

			writer.RenderEndTag(); // Td
		}
		#endregion // RenderContents

		internal string GetButtonScript()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			WebDialogWindow dw = this.ControlMain as WebDialogWindow;

			if (dw != null && dw.Modal)
			{
				// The result is the marker followed by the class list, with spaces turned into
				// &nbsp; so the list stays one token. The result is empty when the window is not
				// modal.
				sb.Append(ClientMarkerModalBackground)
					.Append(GetCssClassAttribute(
						dw.ModalBackgroundCssClass, 7)
						.Replace(" ", "&nbsp;")); // prevents space-delimeter for Family1 code
			}

			return sb.ToString();
		}

		#endregion //Protected Methods

		#endregion //Methods
	}
}
