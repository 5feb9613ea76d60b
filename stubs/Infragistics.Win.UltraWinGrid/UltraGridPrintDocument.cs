// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): the print document
// of a grid, written from its callers: it prints the grid's visible columns and rows as a table, page by page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.Printing;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridPrintDocument : UltraPrintDocument
	{
		private UltraGrid grid;
		private PrintDocument settingsFrom;
		private int nextRow;

		public UltraGridPrintDocument() { }

		public UltraGridPrintDocument( System.ComponentModel.IContainer container ) { container.Add( this ); }

		internal UltraGridPrintDocument( UltraGrid grid, PrintDocument settingsFrom )
		{
			this.grid = grid;
			this.settingsFrom = settingsFrom;
			if ( settingsFrom != null )
			{
				this.PrinterSettings = settingsFrom.PrinterSettings;
				this.DefaultPageSettings = settingsFrom.DefaultPageSettings;
				this.DocumentName = settingsFrom.DocumentName;
			}
		}

		/// <summary>
		/// The grid whose rows are printed.
		/// </summary>
		public UltraGrid Grid { get { return this.grid; } set { this.grid = value; } }

		protected override void OnBeginPrint( PrintEventArgs e )
		{
			this.nextRow = 0;
			base.OnBeginPrint( e );
		}

		/// <summary>
		/// Prints the header and footer, then the column captions and as many rows as fit.
		/// </summary>
		protected override void OnPrintPage( PrintPageEventArgs e )
		{
			Rectangle area = this.PrintHeaderAndFooter( e );
			if ( this.grid == null )
			{
				e.HasMorePages = false;
				return;
			}
			List<UltraGridColumn> columns = new List<UltraGridColumn>();
			int totalWidth = 0;
			foreach ( UltraGridColumn column in this.grid.DisplayLayout.Bands[ 0 ].Columns )
			{
				if ( column.Hidden )
					continue;
				columns.Add( column );
				totalWidth += Math.Max( column.Width, 1 );
			}
			using ( Font font = new Font( FontFamily.GenericSansSerif, 9f ) )
			using ( Font bold = new Font( font, FontStyle.Bold ) )
			{
				float lineHeight = font.GetHeight( e.Graphics ) + 4;
				float y = area.Top;
				this.PrintLine( e.Graphics, bold, area, y, columns, totalWidth, null );
				y += lineHeight;
				RowsCollection rows = this.grid.Rows;
				while ( this.nextRow < rows.Count && y + lineHeight <= area.Bottom )
				{
					UltraGridRow row = rows[ this.nextRow++ ];
					if ( row.IsFilteredOut || row.Hidden )
						continue;
					this.PrintLine( e.Graphics, font, area, y, columns, totalWidth, row );
					y += lineHeight;
				}
				e.HasMorePages = this.nextRow < rows.Count;
			}
		}

		private void PrintLine( Graphics g, Font font, Rectangle area, float y, List<UltraGridColumn> columns, int totalWidth, UltraGridRow row )
		{
			float x = area.Left;
			foreach ( UltraGridColumn column in columns )
			{
				float width = area.Width * Math.Max( column.Width, 1 ) / (float)totalWidth;
				string text = row == null ? column.Header.Caption : row.Cells[ column ].Text;
				g.DrawString( text, font, Brushes.Black, new RectangleF( x, y, width, font.GetHeight( g ) + 2 ) );
				x += width;
			}
		}
	}
}
