// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): the UI elements the
// screens ask for under the mouse, worked out from the DataGridView's hit test.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The element of the whole grid: finds the row, header or check box element at a point.
	/// </summary>
	public class UltraGridUIElement : ControlUIElementBase
	{
		private UltraGrid grid;
		private UIElement lastElementEntered;

		internal UltraGridUIElement( UltraGrid grid ) : base( grid ) { this.grid = grid; }

		/// <summary>
		/// The element the mouse last went into.
		/// </summary>
		public UIElement LastElementEntered { get { return this.lastElementEntered; } }

		internal void Entered( int rowIndex, int columnIndex )
		{
			this.lastElementEntered = this.ElementAt( rowIndex, columnIndex );
		}

		/// <summary>
		/// The element at the point (grid coordinates).
		/// </summary>
		public override UIElement ElementFromPoint( Point point )
		{
			DataGridView.HitTestInfo hit = this.grid.View.HitTest( point.X, point.Y );
			return this.ElementAt( hit.RowIndex, hit.ColumnIndex );
		}

		private UIElement ElementAt( int rowIndex, int columnIndex )
		{
			UltraGridColumn column = null;
			if ( columnIndex >= 0 && columnIndex < this.grid.View.Columns.Count )
				column = this.grid.DisplayLayout.Bands[ 0 ].Columns.FromKey( this.grid.View.Columns[ columnIndex ].DataPropertyName );
			if ( rowIndex == -1 && column != null )
				return new CellTextUIElement( new HeaderUIElement( this, column.Header ) );
			UltraGridRow row = this.grid.Rows.RowAt( rowIndex );
			if ( row == null )
				return this;
			RowUIElement rowElement = new RowUIElement( this, row );
			if ( column != null && ( column.Style == ColumnStyle.CheckBox || column.DataType == typeof( bool ) ) )
				return new CheckIndicatorUIElement( rowElement );
			return new CellTextUIElement( rowElement );
		}
	}

	/// <summary>
	/// The element of a row.
	/// </summary>
	public class RowUIElement : UIElement
	{
		private UltraGridRow row;

		public RowUIElement( UIElement parent, UltraGridRow row ) : base( parent ) { this.row = row; }

		public UltraGridRow Row { get { return this.row; } }

		public override object GetContext( Type type )
		{
			if ( type == null || type.IsInstanceOfType( this.row ) )
				return this.row;
			return null;
		}
	}

	/// <summary>
	/// The element of a column header.
	/// </summary>
	public class HeaderUIElement : UIElement
	{
		private HeaderBase header;

		public HeaderUIElement( UIElement parent, HeaderBase header ) : base( parent ) { this.header = header; }

		public HeaderBase Header { get { return this.header; } }
	}

	/// <summary>
	/// The text of a cell or header: the innermost element under the mouse.
	/// </summary>
	internal class CellTextUIElement : UIElement
	{
		internal CellTextUIElement( UIElement parent ) : base( parent ) { }
	}

	/// <summary>
	/// The element of a check box in a cell.
	/// </summary>
	public class CheckIndicatorUIElement : UIElement
	{
		public CheckIndicatorUIElement( UIElement parent ) : base( parent ) { }
	}
}
