// Stand-in for the Infragistics.Win.UltraWinGrid.ExcelExport library (outside code no registry serves), written
// from its callers: it writes the grid's visible columns and rows to the file given as a SpreadsheetML workbook
// (the XML spreadsheet format that Excel and LibreOffice open).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Exports a grid to a spreadsheet file.
	/// </summary>
	public class UltraGridExcelExporter : Component
	{
		public UltraGridExcelExporter() { }

		public UltraGridExcelExporter( IContainer container ) { container.Add( this ); }

		/// <summary>
		/// Writes one worksheet: the captions of the visible columns, then one line per row not filtered
		/// out or hidden; numbers stay numbers.
		/// </summary>
		public void Export( UltraGrid grid, string fileName )
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding( false );
			using ( XmlWriter writer = XmlWriter.Create( fileName, settings ) )
			{
				const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
				writer.WriteStartDocument();
				writer.WriteProcessingInstruction( "mso-application", "progid=\"Excel.Sheet\"" );
				writer.WriteStartElement( "Workbook", ss );
				writer.WriteAttributeString( "xmlns", "ss", null, ss );
				writer.WriteStartElement( "Worksheet", ss );
				writer.WriteAttributeString( "Name", ss, "Sheet1" );
				writer.WriteStartElement( "Table", ss );

				writer.WriteStartElement( "Row", ss );
				foreach ( UltraGridColumn column in grid.DisplayLayout.Bands[ 0 ].Columns )
				{
					if ( !column.Hidden )
						WriteCell( writer, ss, column.Header.Caption );
				}
				writer.WriteEndElement();

				foreach ( UltraGridRow row in grid.Rows )
				{
					if ( row.Hidden || row.IsFilteredOut )
						continue;
					writer.WriteStartElement( "Row", ss );
					foreach ( UltraGridColumn column in grid.DisplayLayout.Bands[ 0 ].Columns )
					{
						if ( column.Hidden )
							continue;
						UltraGridCell cell = row.Cells[ column ];
						object value = cell.Value;
						if ( value is int || value is long || value is short || value is decimal || value is double || value is float )
							WriteCell( writer, ss, Convert.ToString( value, CultureInfo.InvariantCulture ), "Number" );
						else
							WriteCell( writer, ss, cell.Text );
					}
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
		}

		private static void WriteCell( XmlWriter writer, string ss, string text )
		{
			WriteCell( writer, ss, text, "String" );
		}

		private static void WriteCell( XmlWriter writer, string ss, string text, string type )
		{
			writer.WriteStartElement( "Cell", ss );
			writer.WriteStartElement( "Data", ss );
			writer.WriteAttributeString( "Type", ss, type );
			writer.WriteString( text ?? string.Empty );
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
	}
}

namespace Infragistics.Excel
{
	/// <summary>
	/// The spreadsheet object model's namespace; the programs import it but use none of its types.
	/// </summary>
	internal class NamespaceDoc { }
}
