// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): rows and cells over
// the items of the grid's data source, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The rows of the grid, one per item of the data source list, in list order. A row keeps its tag,
	/// appearance and cells while its item stays in the list.
	/// </summary>
	public class RowsCollection : IEnumerable
	{
		private UltraGrid grid;
		private List<UltraGridRow> rows = new List<UltraGridRow>();
		private bool dirty = true;

		internal RowsCollection( UltraGrid grid ) { this.grid = grid; }

		internal void Invalidate() { this.dirty = true; }

		/// <summary>
		/// Rebuilds the rows from the list when it has changed, reusing the row of each item still there.
		/// </summary>
		internal void Refresh()
		{
			if ( !this.dirty )
				return;
			this.dirty = false;
			Dictionary<object, UltraGridRow> old = new Dictionary<object, UltraGridRow>();
			foreach ( UltraGridRow row in this.rows )
			{
				if ( !old.ContainsKey( row.Identity ) )
					old[ row.Identity ] = row;
			}
			List<UltraGridRow> fresh = new List<UltraGridRow>();
			IList list = this.grid.List;
			if ( list != null )
			{
				for ( int i = 0; i < list.Count; i++ )
				{
					object item = list[ i ];
					object identity = UltraGridRow.IdentityOf( item );
					UltraGridRow row;
					if ( identity == null || !old.TryGetValue( identity, out row ) )
						row = new UltraGridRow( this.grid );
					else
						old.Remove( identity );
					row.Bind( item, i );
					fresh.Add( row );
				}
			}
			this.rows = fresh;
		}

		internal UltraGridRow RowAt( int index )
		{
			this.Refresh();
			return index >= 0 && index < this.rows.Count ? this.rows[ index ] : null;
		}

		public int Count { get { this.Refresh(); return this.rows.Count; } }

		public UltraGridRow this[ int index ] { get { this.Refresh(); return this.rows[ index ]; } }

		public UltraGridBand Band { get { return this.grid.DisplayLayout.Bands[ 0 ]; } }

		/// <summary>
		/// The number of rows not filtered out or hidden.
		/// </summary>
		public int VisibleRowCount
		{
			get
			{
				int count = 0;
				foreach ( UltraGridRow row in this )
				{
					if ( !row.IsFilteredOut && !row.Hidden )
						count++;
				}
				return count;
			}
		}

		/// <summary>
		/// The row at the position among the visible rows, or null.
		/// </summary>
		public UltraGridRow GetRowAtVisibleIndex( int visibleIndex )
		{
			int count = 0;
			foreach ( UltraGridRow row in this )
			{
				if ( row.IsFilteredOut || row.Hidden )
					continue;
				if ( count == visibleIndex )
					return row;
				count++;
			}
			return null;
		}

		/// <summary>
		/// The band's summaries worked out over the rows not filtered out.
		/// </summary>
		public SummaryValuesCollection SummaryValues
		{
			get
			{
				SummaryValuesCollection values = new SummaryValuesCollection();
				foreach ( SummarySettings settings in this.Band.Summaries )
					values.Add( new SummaryValue( settings, this ) );
				return values;
			}
		}

		public IEnumerator GetEnumerator()
		{
			this.Refresh();
			return this.rows.GetEnumerator();
		}
	}

	/// <summary>
	/// A row of the grid: one item of the data source.
	/// </summary>
	public class UltraGridRow
	{
		private UltraGrid grid;
		private object listObject;
		private int index;
		private bool selected;
		private bool filteredOut;
		private bool hidden;
		private Infragistics.Win.Appearance appearance;
		private CellsCollection cells;

		internal UltraGridRow( UltraGrid grid )
		{
			this.grid = grid;
			this.cells = new CellsCollection( this );
		}

		internal static object IdentityOf( object item )
		{
			DataRowView rowView = item as DataRowView;
			return rowView != null ? rowView.Row : item;
		}

		internal object Identity { get { return IdentityOf( this.listObject ); } }

		internal void Bind( object item, int index )
		{
			this.listObject = item;
			this.index = index;
		}

		internal UltraGrid Grid { get { return this.grid; } }

		internal Infragistics.Win.Appearance AppearanceIfAny { get { return this.appearance; } }

		internal UltraGridCell CellIfAny( UltraGridColumn column ) { return this.cells.IfAny( column ); }

		internal bool SelectedFlag { set { this.selected = value; } }

		internal void SetFilteredOut( bool value )
		{
			this.filteredOut = value;
			this.ShowInView();
		}

		public object ListObject { get { return this.listObject; } }
		public int Index { get { return this.index; } }
		public int ListIndex { get { return this.index; } }
		public object Tag { get; set; }
		public UltraGridBand Band { get { return this.grid.DisplayLayout.Bands[ 0 ]; } }
		public CellsCollection Cells { get { return this.cells; } }
		public bool IsFilteredOut { get { return this.filteredOut; } }
		public bool IsSummaryRow { get { return false; } }

		public bool Hidden
		{
			get { return this.hidden; }
			set { this.hidden = value; this.ShowInView(); }
		}

		public Infragistics.Win.Appearance Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		/// <summary>
		/// Whether the row is selected; selecting a row of a single-select grid clears the others.
		/// </summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if ( value && this.grid.DisplayLayout.Override.SelectTypeRow != SelectType.Extended )
				{
					foreach ( UltraGridRow row in this.grid.Rows )
						row.selected = false;
				}
				this.selected = value;
				DataGridView view = this.grid.View;
				if ( this.index < view.Rows.Count )
				{
					try
					{
						view.Rows[ this.index ].Selected = value;
					}
					catch ( InvalidOperationException )
					{
					}
				}
			}
		}

		/// <summary>
		/// The text shown in the row's cell of the column.
		/// </summary>
		public string GetCellText( UltraGridColumn column )
		{
			return this.cells[ column.Index ].Text;
		}

		/// <summary>
		/// Makes this the active row.
		/// </summary>
		public void Activate()
		{
			this.grid.ActiveRow = this;
		}

		private void ShowInView()
		{
			DataGridView view = this.grid.View;
			if ( this.index >= view.Rows.Count )
				return;
			try
			{
				view.Rows[ this.index ].Visible = !this.hidden && !this.filteredOut;
			}
			catch ( InvalidOperationException )
			{
			}
		}
	}

	/// <summary>
	/// The cells of a row, one per column.
	/// </summary>
	public class CellsCollection : IEnumerable
	{
		private UltraGridRow row;
		private Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

		internal CellsCollection( UltraGridRow row ) { this.row = row; }

		internal UltraGridCell IfAny( UltraGridColumn column )
		{
			UltraGridCell cell;
			return this.cells.TryGetValue( column, out cell ) ? cell : null;
		}

		private UltraGridCell Get( UltraGridColumn column )
		{
			UltraGridCell cell;
			if ( !this.cells.TryGetValue( column, out cell ) )
			{
				cell = new UltraGridCell( this.row, column );
				this.cells[ column ] = cell;
			}
			return cell;
		}

		public int Count { get { return this.row.Band.Columns.Count; } }

		public UltraGridCell this[ int index ] { get { return this.Get( this.row.Band.Columns[ index ] ); } }

		public UltraGridCell this[ string key ] { get { return this.Get( this.row.Band.Columns[ key ] ); } }

		public UltraGridCell this[ UltraGridColumn column ] { get { return this.Get( column ); } }

		public IEnumerator GetEnumerator()
		{
			List<UltraGridCell> list = new List<UltraGridCell>();
			foreach ( UltraGridColumn column in this.row.Band.Columns )
				list.Add( this.Get( column ) );
			return list.GetEnumerator();
		}
	}

	/// <summary>
	/// A cell: the value of a column's property on a row's item.
	/// </summary>
	public class UltraGridCell
	{
		private UltraGridRow row;
		private UltraGridColumn column;
		private Infragistics.Win.Appearance appearance;
		private Infragistics.Win.Appearance buttonAppearance;

		internal UltraGridCell( UltraGridRow row, UltraGridColumn column )
		{
			this.row = row;
			this.column = column;
		}

		internal Infragistics.Win.Appearance AppearanceIfAny { get { return this.appearance; } }

		public UltraGridRow Row { get { return this.row; } }
		public UltraGridColumn Column { get { return this.column; } }
		public object Tag { get; set; }

		/// <summary>
		/// The value in the data source; setting it writes the item.
		/// </summary>
		public object Value
		{
			get
			{
				PropertyDescriptor property = this.column.Property;
				return property == null || this.row.ListObject == null ? null : property.GetValue( this.row.ListObject );
			}
			set
			{
				PropertyDescriptor property = this.column.Property;
				if ( property == null || this.row.ListObject == null )
					return;
				object converted = value;
				if ( value != null && !( value is DBNull ) && !property.PropertyType.IsInstanceOfType( value ) && property.PropertyType != typeof( object ) )
					converted = Convert.ChangeType( value, property.PropertyType, CultureInfo.CurrentCulture );
				property.SetValue( this.row.ListObject, converted );
				this.row.Grid.View.Invalidate();
			}
		}

		/// <summary>
		/// The value as shown: formatted with the column's format, empty for no value.
		/// </summary>
		public string Text
		{
			get
			{
				object value = this.Value;
				if ( value == null || value is DBNull )
					return string.Empty;
				IFormattable formattable = value as IFormattable;
				if ( formattable != null && !string.IsNullOrEmpty( this.column.Format ) )
					return formattable.ToString( this.column.Format, CultureInfo.CurrentCulture );
				return Convert.ToString( value, CultureInfo.CurrentCulture );
			}
		}

		public Infragistics.Win.Appearance Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		public Infragistics.Win.Appearance ButtonAppearance
		{
			get
			{
				if ( this.buttonAppearance == null )
					this.buttonAppearance = new Infragistics.Win.Appearance();
				return this.buttonAppearance;
			}
			set { this.buttonAppearance = value; }
		}

		/// <summary>
		/// Makes this the active cell.
		/// </summary>
		public void Activate()
		{
			this.row.Grid.ActiveCell = this;
		}
	}
}
