using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Xunit;

namespace DesktopControls.Tests
{
	/// <summary>
	/// The grid as the report and maintenance screens use it: a DataTable bound in the constructor, rows added
	/// to the table, a format on a column, the active row set by index, filters from the task screen.
	/// </summary>
	public class GridTests
	{
		private static DataTable Absences()
		{
			DataTable table = new DataTable( "GridDataTable" );
			table.Columns.Add( "Employee", typeof( string ) );
			table.Columns.Add( "Days", typeof( double ) );
			table.Rows.Add( "Smith", 2.5 );
			table.Rows.Add( "Jones", 1.0 );
			table.Rows.Add( "Brown", 4.0 );
			return table;
		}

		[Fact]
		public void GridShowsTheTableAndReportsActiveAndSelectedRows()
		{
			DataTable table = Absences();
			UltraGrid grid = new UltraGrid();
			grid.DataSource = table;
			grid.DisplayLayout.Bands[ 0 ].Columns[ "Days" ].Format = "0.00";
			int activations = 0;
			grid.AfterRowActivate += delegate { activations++; };

			table.Rows.Add( "White", 3.0 );
			grid.ActiveRow = grid.Rows[ 1 ];
			grid.ActiveRow.Selected = true;
			grid.Rows[ 1 ].Tag = "tagged";

			Assert.Equal( 4, grid.Rows.Count );
			Assert.Equal( "2.50", grid.Rows[ 0 ].Cells[ "Days" ].Text );
			Assert.Equal( "White", grid.Rows[ 3 ].Cells[ 0 ].Value );
			Assert.Equal( 1, grid.ActiveRow.Index );
			Assert.Equal( 1, activations );
			Assert.Equal( "Jones", grid.Selected.Rows[ 0 ].Cells[ "Employee" ].Text );
			table.Rows.Add( "Green", 1.0 );
			Assert.Equal( "tagged", grid.Rows[ 1 ].Tag );
		}

		[Fact]
		public void ColumnFilterHidesRowsThatDoNotMatchAndFilterRowCanOverrule()
		{
			UltraGrid grid = new UltraGrid();
			grid.DataSource = Absences();
			grid.FilterRow += delegate( object sender, FilterRowEventArgs e )
			{
				if ( (string)e.Row.Cells[ "Employee" ].Value == "Brown" )
					e.RowFilteredOut = false;
			};

			grid.DisplayLayout.Bands[ 0 ].ColumnFilters[ "Employee" ].FilterConditions.Add( FilterComparisionOperator.Equals, "jones" );

			Assert.True( grid.Rows[ 0 ].IsFilteredOut );
			Assert.False( grid.Rows[ 1 ].IsFilteredOut );
			Assert.Equal( 2, grid.Rows.VisibleRowCount );
			Assert.Equal( "Brown", grid.Rows.GetRowAtVisibleIndex( 1 ).Cells[ 0 ].Text );
		}

		[Fact]
		public void SumSummaryAddsTheColumnOverRowsLeftByTheFilter()
		{
			UltraGrid grid = new UltraGrid();
			grid.DataSource = Absences();
			UltraGridBand band = grid.DisplayLayout.Bands[ 0 ];
			SummarySettings summary = band.Summaries.Add( "sumDays", SummaryType.Sum, band.Columns[ "Days" ] );
			summary.DisplayFormat = "{0:####0.00}";

			band.ColumnFilters[ "Employee" ].FilterConditions.Add( FilterComparisionOperator.NotEquals, "Brown" );

			Assert.Equal( "3.50", grid.Rows.SummaryValues[ 0 ].SummaryText );
		}

		[Fact]
		public void ExcelExporterWritesCaptionsAndVisibleRowsToTheFile()
		{
			UltraGrid grid = new UltraGrid();
			grid.DataSource = Absences();
			grid.DisplayLayout.Bands[ 0 ].Columns[ "Employee" ].Header.Caption = "Name";
			grid.Rows[ 2 ].Hidden = true;
			string file = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) + ".xls" );
			try
			{
				new UltraGridExcelExporter().Export( grid, file );

				string text = File.ReadAllText( file );
				Assert.Contains( "<Workbook", text );
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml( text );
				System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager( doc.NameTable );
				ns.AddNamespace( "ss", "urn:schemas-microsoft-com:office:spreadsheet" );
				System.Xml.XmlNodeList rows = doc.SelectNodes( "//ss:Row", ns );
				Assert.Equal( 3, rows.Count );
				Assert.Equal( "Name", rows[ 0 ].SelectSingleNode( "ss:Cell/ss:Data", ns ).InnerText );
				System.Xml.XmlNode days = rows[ 1 ].SelectNodes( "ss:Cell/ss:Data", ns )[ 1 ];
				Assert.Equal( "2.5", days.InnerText );
				Assert.Equal( "Number", days.Attributes[ "ss:Type" ].Value );
			}
			finally
			{
				File.Delete( file );
			}
		}

		[Fact]
		public void ExportHandsEveryRowToTheExporter()
		{
			UltraGrid grid = new UltraGrid();
			grid.DataSource = Absences();
			CountingExporter exporter = new CountingExporter();

			grid.Export( exporter );

			Assert.Equal( "begin,Smith,Jones,Brown,end", exporter.Log );
		}

		/// <summary>
		/// The query tool's results: columns and rows added to an UltraDataSource after the grid is bound to it.
		/// </summary>
		[Fact]
		public void GridShowsRowsAddedToItsUltraDataSource()
		{
			Infragistics.Win.UltraWinDataSource.UltraDataSource gridData = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			UltraGrid grid = new UltraGrid();
			grid.DataSource = gridData;

			gridData.Band.Columns.Add( "surname", typeof( string ) );
			gridData.Band.Columns.Add( "pay", typeof( decimal ) );
			gridData.Rows.Add();
			Infragistics.Win.UltraWinDataSource.UltraDataRow rdr = gridData.Rows[ 0 ];
			rdr[ 0 ] = "Smith";
			rdr[ 1 ] = 0m;

			Assert.Equal( 2, grid.DisplayLayout.Bands[ 0 ].Columns.Count );
			Assert.Equal( 1, grid.Rows.Count );
			Assert.Equal( "Smith", grid.Rows[ 0 ].Cells[ "surname" ].Text );
		}

		/// <summary>
		/// The grid's print document prints as many rows as fit on a page and asks for another page for the rest.
		/// </summary>
		[Fact]
		public void GridPrintDocumentPrintsTheRowsPageByPage()
		{
			DataTable table = Absences();
			for ( int i = 0; i < 200; i++ )
				table.Rows.Add( "Employee " + i, i );
			UltraGrid grid = new UltraGrid();
			grid.DataSource = table;
			PageProbe document = new PageProbe();
			document.Grid = grid;

			int pages = document.PrintAll();

			Assert.True( pages > 1 && pages < 20, "pages: " + pages );
		}

		private class PageProbe : UltraGridPrintDocument
		{
			public int PrintAll()
			{
				this.OnBeginPrint( new System.Drawing.Printing.PrintEventArgs() );
				int pages = 0;
				using ( System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap( 850, 1100 ) )
				using ( System.Drawing.Graphics g = System.Drawing.Graphics.FromImage( bitmap ) )
				{
					System.Drawing.Printing.PrintPageEventArgs e;
					do
					{
						e = new System.Drawing.Printing.PrintPageEventArgs( g, new System.Drawing.Rectangle( 50, 50, 750, 1000 ), new System.Drawing.Rectangle( 0, 0, 850, 1100 ), null );
						this.OnPrintPage( e );
						pages++;
					}
					while ( e.HasMorePages && pages < 100 );
				}
				return pages;
			}
		}

		private class CountingExporter : IUltraGridExporter
		{
			public string Log = "";
			public void BeginExport( UltraGridLayout exportLayout, RowsCollection rows ) { this.Log += "begin"; }
			public void ProcessRow( UltraGridRow row, ProcessRowParams processRowParams ) { this.Log += "," + row.Cells[ 0 ].Text; }
			public void EndExport( bool canceled ) { this.Log += ",end"; }
		}
	}
}
