// Stand-in for the Infragistics.Win.Printing library (outside code no registry serves): a print document with
// a header and footer section and a print preview dialog, written from their callers on System.Drawing.Printing
// and the standard print preview dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print document with a page header and footer; PageHeaderPrinting lets the screen fill the header. In their
	/// texts "<#>" stands for the page number, "[Date Printed]" and "[Time Printed]" for when printing began.
	/// </summary>
	public class UltraPrintDocument : PrintDocument
	{
		private HeaderFooterSection header = new HeaderFooterSection();
		private HeaderFooterSection footer = new HeaderFooterSection();
		private int pageNumber;
		private DateTime printed;

		/// <summary>Raised before the page header is printed.</summary>
		public event HeaderFooterPrintingEventHandler PageHeaderPrinting;

		public UltraPrintDocument() { }

		public UltraPrintDocument( IContainer container ) { container.Add( this ); }

		public HeaderFooterSection Header { get { return this.header; } }

		public HeaderFooterSection Footer { get { return this.footer; } }

		/// <summary>
		/// Prints the header and the footer of the next page and returns the area left between them.
		/// </summary>
		protected Rectangle PrintHeaderAndFooter( PrintPageEventArgs e )
		{
			this.pageNumber++;
			Rectangle area = e.MarginBounds;
			if ( this.PageHeaderPrinting != null )
				this.PageHeaderPrinting( this, new HeaderFooterPrintingEventArgs( this.header, area ) );
			int headerHeight = this.header.Print( e.Graphics, area, true, this.pageNumber, this.printed );
			int footerHeight = this.footer.Print( e.Graphics, area, false, this.pageNumber, this.printed );
			return new Rectangle( area.Left, area.Top + headerHeight, area.Width, area.Height - headerHeight - footerHeight );
		}

		protected override void OnBeginPrint( PrintEventArgs e )
		{
			this.pageNumber = 0;
			this.printed = DateTime.Now;
			base.OnBeginPrint( e );
		}

		/// <summary>
		/// Prints the header and footer, then raises PrintPage with the area between them as the margin bounds.
		/// </summary>
		protected override void OnPrintPage( PrintPageEventArgs e )
		{
			PrintPageEventArgs body = new PrintPageEventArgs( e.Graphics, this.PrintHeaderAndFooter( e ), e.PageBounds, e.PageSettings );
			base.OnPrintPage( body );
			e.HasMorePages = body.HasMorePages;
			e.Cancel = body.Cancel;
		}

		/// <summary>
		/// Gives a landscape page its paper turned instead of the landscape mark: Mono's controllers draw a page on its
		/// paper's width and height as they stand, so a landscape page's preview and export images were portrait and cut
		/// off the right part of what the report laid out in its landscape margins.
		/// </summary>
		protected override void OnQueryPageSettings( QueryPageSettingsEventArgs e )
		{
			base.OnQueryPageSettings( e );
			PageSettings page = e.PageSettings;
			if ( page.Landscape )
			{
				page.PaperSize = new PaperSize( page.PaperSize.PaperName, page.PaperSize.Height, page.PaperSize.Width );
				page.Landscape = false;
			}
		}
	}

	/// <summary>
	/// The page header or footer: text on the left, centre and right.
	/// </summary>
	public class HeaderFooterSection
	{
		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

		public string TextLeft { get; set; }
		public string TextCenter { get; set; }
		public string TextRight { get; set; }
		public int Height { get; set; }

		public Infragistics.Win.Appearance Appearance { get { return this.appearance; } set { this.appearance = value; } }

		/// <summary>
		/// Prints the texts at the top (header) or bottom (footer) of the area; returns the height used.
		/// </summary>
		internal int Print( Graphics g, Rectangle area, bool top, int pageNumber, DateTime printed )
		{
			if ( string.IsNullOrEmpty( this.TextLeft ) && string.IsNullOrEmpty( this.TextCenter ) && string.IsNullOrEmpty( this.TextRight ) )
				return this.Height;
			string left = Fill( this.TextLeft, pageNumber, printed );
			string center = Fill( this.TextCenter, pageNumber, printed );
			string right = Fill( this.TextRight, pageNumber, printed );
			Color color = this.appearance.ForeColor.IsEmpty ? Color.Black : this.appearance.ForeColor;
			using ( Font font = new Font( FontFamily.GenericSansSerif, 10f ) )
			using ( SolidBrush brush = new SolidBrush( color ) )
			{
				int height = Math.Max( this.Height, (int)Math.Ceiling( g.MeasureString( ( left ?? "" ) + ( center ?? "" ) + ( right ?? "" ) + "X", font, area.Width ).Height ) );
				RectangleF rect = new RectangleF( area.Left, top ? area.Top : area.Bottom - height, area.Width, height );
				this.Draw( g, left, font, brush, rect, StringAlignment.Near );
				this.Draw( g, center, font, brush, rect, StringAlignment.Center );
				this.Draw( g, right, font, brush, rect, StringAlignment.Far );
				return height;
			}
		}

		/// <summary>The text with the page number and the date and time printing began in place of their tokens.</summary>
		private static string Fill( string text, int pageNumber, DateTime printed )
		{
			if ( string.IsNullOrEmpty( text ) )
				return text;
			return text.Replace( "<#>", pageNumber.ToString() ).Replace( "[Date Printed]", printed.ToShortDateString() ).Replace( "[Time Printed]", printed.ToShortTimeString() );
		}

		private void Draw( Graphics g, string text, Font font, Brush brush, RectangleF rect, StringAlignment alignment )
		{
			if ( string.IsNullOrEmpty( text ) )
				return;
			using ( StringFormat format = new StringFormat() )
			{
				format.Alignment = alignment;
				g.DrawString( text, font, brush, rect, format );
			}
		}
	}

	/// <summary>
	/// The standard print preview dialog with the settings the screens give it.
	/// </summary>
	public class UltraPrintPreviewDialog : PrintPreviewDialog
	{
		private PreviewSettings previewSettings = new PreviewSettings();

		public UltraPrintPreviewDialog()
		{
			foreach ( Control control in this.Controls )
				if ( control is ToolBar )
					( (ToolBar)control ).ButtonClick += this.PrintClicked;
		}

		public UltraPrintPreviewDialog( IContainer container ) : this() { container.Add( this ); }

		public PreviewSettings PreviewSettings { get { return this.previewSettings; } }

		/// <summary>
		/// Renders the document's pages afresh each time the preview opens, through the preview's own controller: the
		/// standard print dialog's OK (on Mono) and an export leave the document a controller that sends its pages to
		/// the printer or to files, which the preview would keep and then show no page.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			if ( this.Document != null )
				this.Document.PrintController = null;
			this.PrintPreviewControl.InvalidatePreview();
			base.OnLoad( e );
		}

		/// <summary>
		/// The toolbar's Print button (its first; the standard dialog only writes a console line for it): prints the
		/// document's pages as the preview draws them, a page picture to a page, on the printer its PrinterSettings
		/// name, the one chosen in the print dialog. Drawn on Mono's PostScript pages themselves, the text fell larger,
		/// lower and further right than the grid lines and bars around it (text in points, the rest in hundredths).
		/// </summary>
		private void PrintClicked( object sender, ToolBarButtonClickEventArgs e )
		{
			if ( this.Document == null || e.Button != ( (ToolBar)sender ).Buttons[ 0 ] )
				return;
			PreviewPrintController preview = new PagePictures();
			this.Document.PrintController = preview;
			this.Document.Print();
			PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
			int next = 0;
			PrintDocument paper = new PrintDocument();
			paper.PrinterSettings = this.Document.PrinterSettings;
			paper.DefaultPageSettings = this.Document.DefaultPageSettings;
			paper.PrintPage += delegate( object s, PrintPageEventArgs page )
			{
				page.Graphics.DrawImage( pages[ next ].Image, new Rectangle( Point.Empty, pages[ next ].PhysicalSize ) );
				page.HasMorePages = ++next < pages.Length;
			};
			paper.Print();
			foreach ( PreviewPageInfo page in pages )
				page.Image.Dispose();
		}

		/// <summary>
		/// The preview's controller, letting each page's Graphics go as the page ends (Mono's leaves it to the
		/// finalizer), before its picture: a picture once printed copies its pixels to the PostScript page's snapshot
		/// as its drawing surface goes, and that surface goes with the last of the two, so it must not be a Graphics
		/// finalized after the picture's pixels were freed.
		/// </summary>
		private class PagePictures : PreviewPrintController
		{
			public override void OnEndPage( PrintDocument document, PrintPageEventArgs e )
			{
				e.Graphics.Dispose();
				base.OnEndPage( document, e );
			}
		}

		/// <summary>
		/// The toolbar style (a value of the toolbars library; kept, not used by the standard dialog).
		/// </summary>
		public object Style { get; set; }
	}

	/// <summary>
	/// How the preview shows page numbers.
	/// </summary>
	public class PreviewSettings
	{
		public PageNumberDisplayStyle PageNumberDisplayStyle { get; set; }
	}

	public class HeaderFooterPrintingEventArgs : EventArgs
	{
		private HeaderFooterSection section;
		private Rectangle rectInsideMargins;

		public HeaderFooterPrintingEventArgs( HeaderFooterSection section, Rectangle rectInsideMargins )
		{
			this.section = section;
			this.rectInsideMargins = rectInsideMargins;
		}

		public HeaderFooterSection Section { get { return this.section; } }

		public Rectangle RectInsideMargins { get { return this.rectInsideMargins; } }
	}

	public delegate void HeaderFooterPrintingEventHandler( object sender, HeaderFooterPrintingEventArgs e );

	public enum PageNumberDisplayStyle
	{
		None, AllEnabled, Dialog, Hide, NofN, NumberOfCurrentPage, NumberOfPageOnly, NumberOfPages, Numeric, OptionsTooltip,
		PageNumberOnly, PageOf, PageOfPages, PageXofY, PreviewAndPrinting, RangeOfTotal, XofN, XofY
	}
}
