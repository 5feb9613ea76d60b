/*
 * Turns a WebImageViewer into nested HTML: an outer div that carries the control's id, styles and
 * classes, a positioned inner div, and a fixed-layout table with three rows (top, body, bottom).
 * RenderContents stores the control and its orientation in fields. Every other method then
 * branches on that stored orientation to choose horizontal or vertical style roles. Each helper
 * queues attributes on the HtmlTextWriter before it opens a tag, so the queued class and styles
 * land on the very next tag. A helper must close every tag it opens, because the closing calls in
 * its callers count on matched nesting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// The virtual Render methods let a subclass replace single regions of the markup. They all
	/// read _imageViewer and _orientation, which are set only when RenderContents starts, so
	/// calling them outside it finds the fields unset or still holding the previous render's
	/// values.
	/// </summary>
	public class ImageViewerRenderer : RendererBase
	{
		/// <summary>
		/// Set from Control at the start of each RenderContents call and read by every helper.
		/// </summary>
		private WebImageViewer						_imageViewer; 
		/// <summary>
		/// Copy of the viewer's Orientation, taken once per render and tested by all the branches
		/// below.
		/// </summary>
		private System.Web.UI.WebControls.Orientation	_orientation;


        /// <summary>
        /// Gives subclasses the same cached viewer; it is null until RenderContents has run.
        /// </summary>
        protected WebImageViewer ImageViewer
        {
            get
            {
                return _imageViewer;
            }
        }

		
		/// <summary>
		/// Emits the whole control in a fixed order: base output, then the outer div with id and
		/// composed classes, the inner div, the table, and the top, body and bottom rows. Each row
		/// is chosen by orientation.
		/// </summary>
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			// The cast uses as, so a control that is not a WebImageViewer yields null and the
			// Orientation read on the next line throws.
			this._imageViewer		= (this.Control as WebImageViewer);
			_orientation			= _imageViewer.Orientation;

			// Runs before any attribute is queued here, so whatever the base writes comes ahead of
			// the outer div.
			base.RenderContents(writer);

			// Saved before it is blanked, so it can be folded into the composed class list below
			// and put back afterwards.
			string webimageviewerClassname = _imageViewer.CssClass;
			_imageViewer.CssClass = ""; //don't render the classname for the base element
			


			// Runs while CssClass is blank, which keeps the viewer's own class out of whatever
			// this queues; that class reaches the div only through AddClass below.
			this.AddStyleAttributeToRender(writer);
			// Queued and not yet written: the id, like the styles and the class, attaches to the
			// outer div opened after the orientation branch.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, _imageViewer.ClientID);
			
			// Builds the user class plus the header-area and footer-area role classes. Example:
			// CssClass "box" with the header shown and the footer hidden gives "box " +
			// headerClass + " ", which trims to "box headerClass". AddClass then puts the Control
			// role class in front.
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				string controlCssClass = "";

				if (webimageviewerClassname.Length > 0)
				{
					controlCssClass = webimageviewerClassname + " ";
				}
				
				if (_imageViewer.Header.Visible)
				{
					controlCssClass += this.StyleBot.GetStyleClassString((int) ImageViewerRoles.HeaderArea) + " ";
				}
				
				if (_imageViewer.Footer.Visible)
				{
					controlCssClass += this.StyleBot.GetStyleClassString((int) ImageViewerRoles.FooterArea);
				}
				// Trim removes the trailing space left when the footer is hidden or when only the
				// user class is present.
				controlCssClass = controlCssClass.Trim();
	
				this.AddClass( writer, ImageViewerRoles.Control, controlCssClass );

			}
			else
			{
				// Builds the same list from the vertical roles and passes it on without trimming.
				string controlCssClass = "";

				if (webimageviewerClassname.Length > 0)
				{
					controlCssClass = webimageviewerClassname + " ";
				}
				if (_imageViewer.Header.Visible)
				{
					controlCssClass += this.StyleBot.GetStyleClassString((int) ImageViewerRoles.HeaderArea_Vert) + " ";
				}
				
				if (_imageViewer.Footer.Visible)
				{
					controlCssClass += this.StyleBot.GetStyleClassString((int) ImageViewerRoles.FooterArea_Vert);
				}
				
				this.AddClass( writer, ImageViewerRoles.Control_Vert, controlCssClass );
			}
			
			// Restored before the div opens, so the control property ends up as the caller set it;
			// the class is already in the queued attribute.
			_imageViewer.CssClass = webimageviewerClassname; //rerender the classname for the base element	
			// The outer div takes the id, styles and class queued above.
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Position,  "relative" );
			// position: relative makes absolutely positioned descendants place themselves against
			// this div instead of the page.
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
			// Fixed table layout sizes columns from the table and first-row widths, not from cell
			// content, so large images cannot stretch the grid.
			writer.AddStyleAttribute( "table-layout", "fixed" );

			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			// These styles are queued for the tbody that opens next.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );

			writer.RenderBeginTag( HtmlTextWriterTag.Tbody );


			// The first row holds the header. In vertical mode the previous button
			// is rendered below the header inside the same row.
			
			if (_orientation == System.Web.UI.WebControls.Orientation.Vertical)
			{
				RenderVerticalTopRow( writer ); 
			}
			else
			{
				RenderHorizontalTopRow( writer );
			}
			
			// Now we create the next row in the table which has our images in it.

			if ( _orientation == System.Web.UI.WebControls.Orientation.Vertical)
			{
				RenderVerticalBody( writer );
			}
			else
			{
				RenderHorizontalBody( writer );
			}

			
			// Now we create the next row in the table which has our footer in it.
			// Also like the header we need to start and end it regardless of whether there is a footer.
			
			if ( _orientation == System.Web.UI.WebControls.Orientation.Vertical)
			{
				RenderVerticalBottomRow( writer );
			}
			else
			{
				RenderHorizontalBottomRow( writer );
			}
			

			// Closes tags in the reverse order of opening; each row helper must have closed its
			// own tags, or these calls would close the wrong elements.
			writer.RenderEndTag(); //tbody
			writer.RenderEndTag(); //table

			writer.RenderEndTag(); //div with position
			writer.RenderEndTag(); //outer div
		}



		/// <summary>
		/// Horizontal top row with three cells: a corner, an EdgeTop cell holding the header, and a
		/// corner. The middle cell stays empty when the header is hidden, because RenderHeader then
		/// writes nothing. The HeaderArea class goes on the tr.
		/// </summary>
		protected virtual void RenderHorizontalTopRow(HtmlTextWriter writer)
		{
			this.AddClass( writer, ImageViewerRoles.HeaderArea );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			RenderTopLeft( writer );

			// Now we have the middle. This is the row with the header.
			this.AddClass( writer, ImageViewerRoles.EdgeTop );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			
			RenderHeader(writer);
			
			writer.RenderEndTag( );

			RenderTopRight( writer );
			writer.RenderEndTag( );//tr
		}

		/// <summary>
		/// Same three cells as the horizontal row, but the middle cell wraps a full-size div that
		/// holds the header followed by the previous button. The div repeats the HeaderArea_Vert
		/// class that is also set on the tr.
		/// </summary>
		protected virtual void RenderVerticalTopRow( HtmlTextWriter writer)
		{
			this.AddClass( writer, ImageViewerRoles.HeaderArea_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			RenderTopLeft( writer );

			this.AddClass( writer, ImageViewerRoles.EdgeTop_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
						
			AddClass( writer, ImageViewerRoles.HeaderArea_Vert );
			
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
					
			RenderHeader( writer );
			RenderVerticalNavigationButton(writer, "prev");

			writer.RenderEndTag( );
			writer.RenderEndTag( );

			RenderTopRight( writer );
			writer.RenderEndTag( );//tr
		}

		/// <summary>
		/// Writes nothing when the header is hidden. Otherwise writes a div tagged "header" through
		/// RunBot.AddXAttribute. The div holds a one-row table with an empty left cell, a content
		/// cell and an empty right cell, and every class is picked by orientation.
		/// </summary>
		protected virtual void RenderHeader(HtmlTextWriter writer)
		{
			if (_imageViewer.Header.Visible)
			{
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentArea );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentArea_Vert );
				}
			
				RunBot.AddXAttribute( writer, ClientAttributeObject, "header" );			
				writer.RenderBeginTag( HtmlTextWriterTag.Div );
						
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContent );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContent_Vert );
				}

				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
				// The inline background-image none overrides any background the content role class
				// would give the inner table.
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "none");
				writer.RenderBeginTag( HtmlTextWriterTag.Table );

				
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
					
				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentLeft );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentLeft_Vert );
				}

				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				writer.RenderEndTag();


				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContent );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContent_Vert );
				}

				// Marks the content cell "headerContent" and gives ClientAttributeNoWalk the value
				// "y", both passed as one name/value array.
				RunBot.AddXAttribute( writer, new string[] { ClientAttributeMarker, "headerContent", ClientAttributeNoWalk, "y" } );			
				writer.RenderBeginTag( HtmlTextWriterTag.Td );


				// Now we render the subtemplate, whatever the user has put in.
				if ( _imageViewer.Header.HasTemplate )
				{
					_imageViewer.Header.TemplateContainer.RenderControl( writer );
				}
				else 
				{
					// In design mode, a null or empty text writes a fixed placeholder so the
					// header area can be seen. Otherwise the text is written directly, and a null
					// text writes nothing.
					if ( (this.DesignMode && 
						  (_imageViewer.Header.Text == null || _imageViewer.Header.Text.Length == 0) ) )
					{
						writer.Write( "WebImageViewer Header" );
					}
					else
					{
						writer.Write( _imageViewer.Header.Text );
					}
				}
				

				writer.RenderEndTag(); // td


				// the right side
				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentRight );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.HeaderContentRight_Vert );
				}

				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				writer.RenderEndTag();

				writer.RenderEndTag(); //tr
				writer.RenderEndTag(); //table

				// END Header HTML

				writer.RenderEndTag(); // div
			}
		}
		
		/// <summary>
		/// Each corner is an empty cell whose only content is its role class, chosen by
		/// orientation. The other three corner methods follow the same pattern.
		/// </summary>
		protected virtual void RenderTopLeft(HtmlTextWriter writer)
		{
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				this.AddClass( writer, ImageViewerRoles.CornerTopLeft );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.CornerTopLeft_Vert );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();
		}

		protected virtual void RenderTopRight(HtmlTextWriter writer)
		{
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				this.AddClass( writer, ImageViewerRoles.CornerTopRight );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.CornerTopRight_Vert );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();
		}
		
		/// <summary>
		/// Bottom corners mirror the top ones, using the bottom role classes.
		/// </summary>
		protected virtual void RenderBottomLeft(HtmlTextWriter writer)
		{
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				this.AddClass( writer, ImageViewerRoles.CornerBottomLeft );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.CornerBottomLeft_Vert );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();
		}

		protected virtual void RenderBottomRight(HtmlTextWriter writer)
		{
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				this.AddClass( writer, ImageViewerRoles.CornerBottomRight );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.CornerBottomRight_Vert );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();
		}
		
		/// <summary>
		/// Horizontal body row: a previous-button cell, the image cell and a next-button cell,
		/// lining up with the three-cell top and bottom rows.
		/// </summary>
		protected virtual void RenderHorizontalBody( HtmlTextWriter writer)
		{
			// Render the navigation buttons on both sides of the images.
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			

			// left buttons
			this.RenderHorizontalNavigationButton(writer, "prev");

			RenderImages( writer ); 

			// right buttons
			this.RenderHorizontalNavigationButton(writer, "next");


			writer.RenderEndTag();

		}

		/// <summary>
		/// The vertical body keeps the three-column grid by using empty edge cells, because in this
		/// mode the buttons sit in the top and bottom rows.
		/// </summary>
		protected virtual void RenderVerticalBody( HtmlTextWriter writer )
		{
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			
			// empty edge cell on the left of the images.
			this.AddClass( writer, ImageViewerRoles.EdgeLeft_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();

			RenderImages( writer ); 

			// empty edge cell on the right of the images.
			this.AddClass( writer, ImageViewerRoles.EdgeRight_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.RenderEndTag();
			 

			writer.RenderEndTag(); //tr
		}
		
		/// <summary>
		/// Mirror of RenderHorizontalTopRow: a corner, an EdgeBottom cell holding the footer, and a
		/// corner.
		/// </summary>
		protected virtual void RenderHorizontalBottomRow(HtmlTextWriter writer)
		{
			
			this.AddClass( writer, ImageViewerRoles.FooterArea );			
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			RenderBottomLeft(writer);

			// Now we have the middle. This is the row with the footer.
			this.AddClass( writer, ImageViewerRoles.EdgeBottom );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			
			RenderFooter(writer);
			
			writer.RenderEndTag( );

			RenderBottomRight(writer);
		
			writer.RenderEndTag(); //tr
		}

		/// <summary>
		/// The middle cell puts the next button above the footer, the reverse of the top row's
		/// header-then-button order, so in vertical mode both buttons sit next to the image row.
		/// </summary>
		protected virtual void RenderVerticalBottomRow(HtmlTextWriter writer)
		{
			this.AddClass( writer, ImageViewerRoles.FooterArea_Vert );			
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );


			RenderBottomLeft(writer);

			this.AddClass( writer, ImageViewerRoles.EdgeBottom_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );

			this.AddClass( writer, ImageViewerRoles.FooterArea_Vert );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			RenderVerticalNavigationButton(writer, "next");
			RenderFooter(writer);
			
			writer.RenderEndTag();
			writer.RenderEndTag();


			RenderBottomRight(writer);

			writer.RenderEndTag(); //tr
		}

		/// <summary>
		/// Same structure as RenderHeader, with footer roles and the "footer" and "footerContent"
		/// markers. There is no design-mode placeholder, so an empty footer text leaves the content
		/// cell empty.
		/// </summary>
		protected virtual void RenderFooter(HtmlTextWriter writer)
		{
			if (_imageViewer.Footer.Visible)
			{
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentArea );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentArea_Vert );
				}
				RunBot.AddXAttribute( writer, ClientAttributeObject, "footer" );			
				writer.RenderBeginTag( HtmlTextWriterTag.Div );
				
				
				// Render the footer table
					
				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "none");
				writer.RenderBeginTag( HtmlTextWriterTag.Table );

				writer.RenderBeginTag( HtmlTextWriterTag.Tr );

				// left side
				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentLeft );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentLeft_Vert );
				}

				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				writer.RenderEndTag();


				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.FooterContent );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.FooterContent_Vert );
				}

				RunBot.AddXAttribute( writer, new string[] { ClientAttributeMarker, "footerContent", ClientAttributeNoWalk, "y" } );	
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
				// Now we render the subtemplate, whatever the user has put in.
				if ( _imageViewer.Footer.HasTemplate )
				{
					_imageViewer.Footer.TemplateContainer.RenderControl( writer );
				}
				else 
				{
					writer.Write( _imageViewer.Footer.Text );
				}

				writer.RenderEndTag(); //td

				
				// the right side
				
				if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentRight );
				}
				else
				{
					this.AddClass( writer, ImageViewerRoles.FooterContentRight_Vert );
				}

				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				writer.RenderEndTag();

				
				writer.RenderEndTag(); //tr
				writer.RenderEndTag(); //table


				// END Footer HTML
				writer.RenderEndTag(); //div
			}
		}
		
		/// <summary>
		/// The type "next" renders the right edge cell, and any other string, not only "prev",
		/// renders the left one. Both branches open td, table, tr and td, which the four shared
		/// closing calls after the branch end in reverse. The button cell is written even when the
		/// button is hidden, so the column keeps its place.
		/// </summary>
		protected virtual void RenderHorizontalNavigationButton(HtmlTextWriter writer, string type)
		{
			// Queued before the branch, so the height applies to the outer edge td together with
			// its role class.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			
			if (type == "next")
			{
				this.AddClass( writer, ImageViewerRoles.EdgeRight );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
				writer.RenderBeginTag( HtmlTextWriterTag.Table );
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				
				this.AddClass( writer, ImageViewerRoles.NextButtonArea );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
				if (_imageViewer.NextButton.Visible)
				{
					// Queued just before Render, so the class lands on the next tag begun on this
					// writer.
					this.AddClass( writer, ImageViewerRoles.NextButton );
					_imageViewer.NextButton.Render(writer);
				}
			}
			else // prev
			{
				this.AddClass( writer, ImageViewerRoles.EdgeLeft );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );

				writer.RenderBeginTag( HtmlTextWriterTag.Table );
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				
				this.AddClass( writer, ImageViewerRoles.PrevButtonArea );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
				if (_imageViewer.PreviousButton.Visible)
				{
					this.AddClass( writer, ImageViewerRoles.PrevButton );
					_imageViewer.PreviousButton.Render(writer);
				}				
			}

			writer.RenderEndTag();//td

			writer.RenderEndTag();//tr
			writer.RenderEndTag();//table

			writer.RenderEndTag(); //td
		}

		/// <summary>
		/// Writes nothing when the requested button is hidden or when the type is neither "next"
		/// nor "prev". Otherwise it writes a full-width one-cell table with the button-area role
		/// around the rendered button.
		/// </summary>
		protected virtual void RenderVerticalNavigationButton(HtmlTextWriter writer, string type)
		{	
			// NEXT BUTTON
			if (type == "next" && this.ImageViewer.NextButton.Visible)
			{
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
				writer.RenderBeginTag( HtmlTextWriterTag.Table );
				
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				
				this.AddClass( writer, ImageViewerRoles.NextButtonArea_Vert );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
				if (_imageViewer.NextButton.Visible)
				{
					this.AddClass( writer, ImageViewerRoles.NextButton_Vert );
					_imageViewer.NextButton.Render(writer);
				}

				writer.RenderEndTag();//td
				writer.RenderEndTag();//tr
				writer.RenderEndTag();//table
			}
			
			// PREV BUTTON
			else if (type == "prev" && this.ImageViewer.PreviousButton.Visible)
			{
				
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
				writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );

				writer.RenderBeginTag( HtmlTextWriterTag.Table );
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				
				this.AddClass( writer, ImageViewerRoles.PrevButtonArea_Vert );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
				if (_imageViewer.PreviousButton.Visible)
				{
					this.AddClass( writer, ImageViewerRoles.PrevButton_Vert );
					_imageViewer.PreviousButton.Render(writer);
				}

				writer.RenderEndTag();//td
				writer.RenderEndTag();//tr
				writer.RenderEndTag();//table

			}

		}

		/// <summary>
		/// Writes one cell holding a clipping div tagged "imageArea", with an a/img pair inside for
		/// every item in Items, whether shown or hidden. With no items the div is left empty.
		/// </summary>
		protected virtual void RenderImages(HtmlTextWriter writer)
		{
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
			if (this._orientation == System.Web.UI.WebControls.Orientation.Vertical)
			{
				this.AddClass( writer, ImageViewerRoles.ImageAreaContainer_Vert );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.ImageAreaContainer );
			}
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
				
			
			// This is the main DIV we use to show all the images.
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				this.AddClass( writer, ImageViewerRoles.ImageArea );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.ImageArea_Vert );
			}
			
			this.AddXAttribute( writer, ClientAttributeMarker, "imageArea" );

			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				// nowrap keeps the inline images on one line in horizontal mode, so they run off
				// sideways and are clipped by the hidden overflow instead of wrapping.
				writer.AddStyleAttribute( HtmlTextWriterStyle.WhiteSpace, "nowrap" );
			}

			writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
	
			
			foreach (ImageItem imageitem in _imageViewer.Items)
			{
				RenderImage(imageitem, writer);
			}
	
			writer.RenderEndTag(); //div
			writer.RenderEndTag(); //td
		}
		
		
		/// <summary>
		/// An item with no NavigateUrl still gets an a element, just without href, so every item
		/// has the same two-element shape. The real image address goes in the
		/// ClientAttributeAddress value, and src carries only ".".
		/// </summary>
		protected virtual void RenderImage(ImageItem image, HtmlTextWriter writer)
		{
			// write the link. This covers the <a> part of an image, we still need an <img> in it.
			if (image.NavigateUrl != null && image.NavigateUrl.Length > 0 )
			{ 
				writer.AddAttribute( HtmlTextWriterAttribute.Href, image.NavigateUrl );
			}
			if (image.Target != null && image.Target.Length > 0)
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Target, image.Target );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.A );
			
			// Called after the a tag is already open, so whatever it queues on the writer lands on
			// the img and not on the link.
			AddStandardAttributesToRender( writer, image.Attributes);
			
			// Now the <img> part.
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			AddXAttribute( writer, ClientAttributeAddress, image.FullAddress ); 
		
			
			// Start setting the individual image attributes.
			if (_orientation == System.Web.UI.WebControls.Orientation.Horizontal)
			{
				// Horizontal images fill the strip's height and vertical ones its width; the
				// browser keeps the other dimension in proportion.
				this.AddClass( writer, ImageViewerRoles.Image, image.CssClass );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			}
			else
			{
				this.AddClass( writer, ImageViewerRoles.Image_Vert, image.CssClass );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width,  "100%" );
			}
			
			//	we start by hiding the images. The JavaScript will unhide the visible ones.
			writer.AddAttribute( HtmlTextWriterAttribute.Src, ".");
			writer.AddAttribute( HtmlTextWriterAttribute.Alt, image.AltText );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Visibility, "hidden" );

			// Images with visible=false are not displayed at all.
			if (image.Visible == false)
			{
				writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none");
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Img );
			writer.RenderEndTag();

			writer.RenderEndTag( ); // a
		}

		/// <summary>
		/// Shorthand with no extra classes; the resulting attribute ends in a trailing space, for
		/// example "roleClass ".
		/// </summary>
		protected void AddClass(HtmlTextWriter writer, ImageViewerRoles role)
		{
			this.AddClass( writer, role, "" );
		}

		/// <summary>
		/// Puts the role's style class from StyleBot in front of the given names, so role class "a"
		/// with names "b c" gives "a b c". It only queues the attribute, so it must be called right
		/// before the RenderBeginTag it belongs to.
		/// </summary>
		protected void AddClass(HtmlTextWriter writer, ImageViewerRoles role, string classNames)
		{
			string renderCssClass	= this.StyleBot.GetStyleClassString((int) role) + " " + classNames;
			writer.AddAttribute( HtmlTextWriterAttribute.Class, renderCssClass );
		}
	}
}
