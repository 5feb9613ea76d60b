// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves), written from its
// callers in the desktop programs. The grid shows the rows of its DataSource in a standard DataGridView and
// keeps its own row, column and cell objects (with their tags and appearances) over the same list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A data grid: DataSource gives the rows, DisplayLayout the bands, columns and settings.
	/// </summary>
	public class UltraGrid : UserControl, ISupportInitialize
	{
		private DataGridView view;
		private UltraGridLayout displayLayout;
		private object dataSource;
		private IList list;
		private RowsCollection rows;
		private UltraGridRow activeRow;
		private UltraGridCell activeCell;
		private SelectedRows selected;
		private bool binding;
		private bool initializing;
		// a source bound while the designer code initialises the grid is bound at EndInit
		private bool bindPending;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event EventHandler AfterRowActivate;
		public event CancelEventHandler BeforeRowDeactivate;
		public event CellEventHandler AfterCellUpdate;
		public event CellEventHandler ClickCellButton;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event FilterRowEventHandler FilterRow;
		public event BeforeRowFilterChangedEventHandler BeforeRowFilterChanged;
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
		public event BeforeRowFilterDropDownPopulateEventHandler BeforeRowFilterDropDownPopulate;
		public event SummaryValueChangedEventHandler SummaryValueChanged;

		public UltraGrid()
		{
			this.displayLayout = new UltraGridLayout( this );
			this.rows = new RowsCollection( this );
			this.selected = new SelectedRows( this );
			this.view = new DataGridView();
			this.view.Dock = DockStyle.Fill;
			this.view.AllowUserToAddRows = false;
			this.view.AllowUserToDeleteRows = false;
			this.view.ReadOnly = true;
			this.view.RowHeadersVisible = false;
			this.view.MultiSelect = false;
			this.view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.view.BackgroundColor = SystemColors.Window;
			this.view.BindingContext = new BindingContext();
			this.view.DataBindingComplete += new DataGridViewBindingCompleteEventHandler( this.OnViewBindingComplete );
			this.view.CurrentCellChanged += new EventHandler( this.OnViewCurrentCellChanged );
			this.view.SelectionChanged += new EventHandler( this.OnViewSelectionChanged );
			this.view.CellFormatting += new DataGridViewCellFormattingEventHandler( this.OnViewCellFormatting );
			this.view.CellPainting += new DataGridViewCellPaintingEventHandler( this.OnViewCellPainting );
			this.view.CellValueChanged += new DataGridViewCellEventHandler( this.OnViewCellValueChanged );
			this.view.CellContentClick += new DataGridViewCellEventHandler( this.OnViewCellContentClick );
			this.view.CellDoubleClick += new DataGridViewCellEventHandler( this.OnViewCellDoubleClick );
			this.view.CellMouseEnter += new DataGridViewCellEventHandler( this.OnViewCellMouseEnter );
			this.view.MouseDown += delegate( object s, MouseEventArgs e ) { this.OnMouseDown( e ); };
			this.view.MouseUp += delegate( object s, MouseEventArgs e ) { this.OnMouseUp( e ); };
			this.view.Click += delegate( object s, EventArgs e ) { this.OnClick( e ); };
			this.view.DoubleClick += delegate( object s, EventArgs e ) { this.OnDoubleClick( e ); };
			this.view.KeyDown += delegate( object s, KeyEventArgs e ) { this.OnKeyDown( e ); };
			this.Controls.Add( this.view );
		}

		/// <summary>The DataGridView that shows the rows.</summary>
		internal DataGridView View { get { return this.view; } }

		internal IList List { get { return this.list; } }

		public UltraGridLayout DisplayLayout { get { return this.displayLayout; } }

		/// <summary>
		/// The rows of the data source (a DataTable, DataView, IListSource or IList).
		/// </summary>
		public object DataSource
		{
			get { return this.dataSource; }
			set { this.dataSource = value; this.DataBind(); }
		}

		public RowsCollection Rows { get { this.rows.Refresh(); return this.rows; } }

		public SelectedRows Selected { get { return this.selected; } }

		/// <summary>
		/// The row the user is on; setting it moves the grid's current row there (null leaves none).
		/// </summary>
		public UltraGridRow ActiveRow
		{
			get { return this.activeRow; }
			set
			{
				if ( this.activeRow == value )
					return;
				if ( this.OnBeforeRowDeactivate() )
					return;
				this.activeRow = value;
				this.ShowRow( value );
				this.OnAfterRowActivate();
			}
		}

		/// <summary>Moves the view's current cell to the row (null leaves none).</summary>
		private void ShowRow( UltraGridRow row )
		{
			this.binding = true;
			try
			{
				if ( row == null )
					this.view.CurrentCell = null;
				else if ( row.Index < this.view.Rows.Count )
				{
					foreach ( DataGridViewCell cell in this.view.Rows[ row.Index ].Cells )
					{
						if ( cell.Visible )
						{
							this.view.CurrentCell = cell;
							break;
						}
					}
				}
			}
			catch ( InvalidOperationException )
			{
			}
			finally
			{
				this.binding = false;
			}
		}

		/// <summary>Raises BeforeRowDeactivate for the active row; true when a handler cancels the move.</summary>
		private bool OnBeforeRowDeactivate()
		{
			if ( this.activeRow == null || this.BeforeRowDeactivate == null )
				return false;
			CancelEventArgs e = new CancelEventArgs();
			this.BeforeRowDeactivate( this, e );
			return e.Cancel;
		}

		public UltraGridCell ActiveCell
		{
			get { return this.activeCell; }
			set
			{
				this.activeCell = value;
				if ( value != null )
					this.ActiveRow = value.Row;
			}
		}

		/// <summary>
		/// Reads the data source again: columns, rows, then InitializeLayout.
		/// </summary>
		public void DataBind()
		{
			if ( this.initializing )
			{
				this.bindPending = true;
				return;
			}
			IBindingList oldList = this.list as IBindingList;
			if ( oldList != null )
				oldList.ListChanged -= new ListChangedEventHandler( this.OnListChanged );
			this.list = this.dataSource == null ? null : ListBindingHelper.GetList( this.dataSource, null ) as IList;
			IBindingList newList = this.list as IBindingList;
			if ( newList != null )
				newList.ListChanged += new ListChangedEventHandler( this.OnListChanged );
			this.activeRow = null;
			this.displayLayout.Bands.Band0.BindColumns( this.list );
			this.rows.Invalidate();
			this.BindView();
			if ( this.InitializeLayout != null )
				this.InitializeLayout( this, new InitializeLayoutEventArgs( this.displayLayout ) );
			this.ApplyLayout();
			this.ApplyFilters();
		}

		/// <summary>
		/// Hands the rows one by one to the exporter.
		/// </summary>
		public void Export( IUltraGridExporter exporter )
		{
			exporter.BeginExport( this.displayLayout, this.Rows );
			foreach ( UltraGridRow row in this.Rows )
				exporter.ProcessRow( row, new ProcessRowParams() );
			exporter.EndExport( false );
		}

		/// <summary>
		/// Shows the print preview of the grid's rows in the document given.
		/// </summary>
		public void PrintPreview( UltraGridLayout layout, PrintDocument document )
		{
			UltraGridPrintDocument gridDocument = document as UltraGridPrintDocument;
			if ( gridDocument != null )
				gridDocument.Grid = this;
			using ( Infragistics.Win.Printing.UltraPrintPreviewDialog dialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog() )
			{
				dialog.Document = gridDocument != null ? (PrintDocument)gridDocument : new UltraGridPrintDocument( this, document );
				dialog.ShowDialog( this );
			}
		}

		/// <summary>
		/// Deletes the selected rows from the data source.
		/// </summary>
		public void DeleteSelectedRows( bool displayPrompt )
		{
			if ( this.list == null )
				return;
			if ( displayPrompt && MessageBox.Show( "Delete the selected rows?", Application.ProductName, MessageBoxButtons.YesNo ) != DialogResult.Yes )
				return;
			List<object> items = new List<object>();
			foreach ( UltraGridRow row in this.Selected.Rows )
				items.Add( row.ListObject );
			foreach ( object item in items )
				this.DeleteItem( item );
			this.activeRow = null;
		}

		private void DeleteItem( object item )
		{
			System.Data.DataRowView rowView = item as System.Data.DataRowView;
			if ( rowView != null )
				rowView.Row.Delete();
			else
				this.list.Remove( item );
		}

		/// <summary>
		/// Carries out a keyboard action; EnterEditMode starts editing the active cell.
		/// </summary>
		public void PerformAction( UltraGridAction action, bool shift, bool control )
		{
			if ( action == UltraGridAction.EnterEditMode && this.activeCell != null && this.activeCell.Row.Index < this.view.Rows.Count )
			{
				try
				{
					this.view.CurrentCell = this.view.Rows[ this.activeCell.Row.Index ].Cells[ this.activeCell.Column.Index ];
					this.view.BeginEdit( true );
				}
				catch ( InvalidOperationException )
				{
				}
			}
		}

		void ISupportInitialize.BeginInit()
		{
			this.initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			this.initializing = false;
			if ( this.bindPending )
			{
				this.bindPending = false;
				this.DataBind();
			}
			else
				this.ApplyLayout();
		}

		internal void OnAfterRowActivate()
		{
			if ( this.AfterRowActivate != null )
				this.AfterRowActivate( this, EventArgs.Empty );
		}

		/// <summary>
		/// Applies the filter conditions of band 0 and raises FilterRow for each row.
		/// </summary>
		internal void ApplyFilters()
		{
			UltraGridBand band = this.displayLayout.Bands.Band0;
			foreach ( UltraGridRow row in this.Rows )
			{
				bool filteredOut = !band.ColumnFilters.Matches( row );
				if ( this.FilterRow != null && band.ColumnFilters.HasConditions )
				{
					FilterRowEventArgs e = new FilterRowEventArgs( row, filteredOut );
					this.FilterRow( this, e );
					filteredOut = e.RowFilteredOut;
				}
				row.SetFilteredOut( filteredOut );
			}
			this.RaiseSummaryValueChanged();
		}

		internal void OnColumnFilterChanging( ColumnFilter filter, out bool cancel )
		{
			cancel = false;
			if ( this.BeforeRowFilterChanged != null )
			{
				BeforeRowFilterChangedEventArgs e = new BeforeRowFilterChangedEventArgs( filter );
				this.BeforeRowFilterChanged( this, e );
				cancel = e.Cancel;
			}
		}

		internal void OnColumnFilterChanged( ColumnFilter filter )
		{
			this.ApplyFilters();
			if ( this.AfterRowFilterChanged != null )
				this.AfterRowFilterChanged( this, new AfterRowFilterChangedEventArgs( filter ) );
		}

		internal void OnFilterDropDownPopulate( UltraGridColumn column, ValueList valueList )
		{
			if ( this.BeforeRowFilterDropDownPopulate != null )
				this.BeforeRowFilterDropDownPopulate( this, new BeforeRowFilterDropDownPopulateEventArgs( column, valueList ) );
		}

		private void RaiseSummaryValueChanged()
		{
			if ( this.SummaryValueChanged == null )
				return;
			foreach ( SummaryValue value in this.Rows.SummaryValues )
				this.SummaryValueChanged( this, new SummaryValueChangedEventArgs( value ) );
		}

		/// <summary>
		/// Carries the layout's settings over to the DataGridView's columns.
		/// </summary>
		internal void ApplyLayout()
		{
			UltraGridOverride over = this.displayLayout.Override;
			this.view.ReadOnly = over.AllowUpdate == DefaultableBoolean.False;
			this.view.AllowUserToDeleteRows = over.AllowDelete == DefaultableBoolean.True;
			this.view.MultiSelect = over.SelectTypeRow == SelectType.Extended;
			this.view.ColumnHeadersVisible = true;
			if ( this.displayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns )
				this.view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			else
				this.view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			bool sortable = over.HeaderClickAction == HeaderClickAction.SortMulti || over.HeaderClickAction == HeaderClickAction.SortSingle;
			foreach ( UltraGridColumn column in this.displayLayout.Bands.Band0.Columns )
			{
				DataGridViewColumn viewColumn = this.ViewColumn( column );
				if ( viewColumn == null )
					continue;
				if ( column.Style == ColumnStyle.Button && !( viewColumn is DataGridViewButtonColumn ) )
					viewColumn = this.ReplaceViewColumn( viewColumn, new DataGridViewButtonColumn() );
				viewColumn.HeaderText = column.Header.Caption;
				viewColumn.Visible = !column.Hidden;
				viewColumn.SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
				if ( column.Format != null )
					viewColumn.DefaultCellStyle.Format = column.Format;
				if ( column.MinWidth > 0 )
					viewColumn.MinimumWidth = column.MinWidth;
				if ( column.Width > 0 && this.view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None )
					viewColumn.Width = column.Width;
				viewColumn.ReadOnly = column.CellActivation == Activation.NoEdit;
			}
		}

		/// <summary>
		/// Puts a column of another kind (a button column) in place of the generated one.
		/// </summary>
		private DataGridViewColumn ReplaceViewColumn( DataGridViewColumn old, DataGridViewColumn replacement )
		{
			replacement.DataPropertyName = old.DataPropertyName;
			replacement.Name = old.Name;
			int index = old.Index;
			this.view.Columns.Remove( old );
			this.view.Columns.Insert( index, replacement );
			return replacement;
		}

		internal DataGridViewColumn ViewColumn( UltraGridColumn column )
		{
			foreach ( DataGridViewColumn viewColumn in this.view.Columns )
			{
				if ( string.Equals( viewColumn.DataPropertyName, column.Key, StringComparison.OrdinalIgnoreCase ) )
					return viewColumn;
			}
			return null;
		}

		/// <summary>
		/// Binds the view to the list again: it makes its columns only when bound.
		/// </summary>
		private void BindView()
		{
			this.binding = true;
			try
			{
				this.view.DataSource = null;
				this.view.DataSource = this.list;
			}
			finally
			{
				this.binding = false;
			}
			this.ApplyLayout();
		}

		private void OnListChanged( object sender, ListChangedEventArgs e )
		{
			this.rows.Invalidate();
			if ( e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged )
			{
				// the list's sort goes with the columns it was on (a data view keeps sorting by a removed column)
				IBindingList sorted = this.list as IBindingList;
				if ( sorted != null && sorted.IsSorted )
					sorted.RemoveSort();
				this.displayLayout.Bands.Band0.BindColumns( this.list );
				this.BindView();
			}
		}

		private void OnViewBindingComplete( object sender, DataGridViewBindingCompleteEventArgs e )
		{
			this.ApplyLayout();
		}

		private void OnViewCurrentCellChanged( object sender, EventArgs e )
		{
			if ( this.binding )
				return;
			DataGridViewRow viewRow = this.view.CurrentRow;
			UltraGridRow row = viewRow == null ? null : this.Rows.RowAt( viewRow.Index );
			if ( row != this.activeRow )
			{
				if ( this.OnBeforeRowDeactivate() )
				{
					// the view cannot move its current cell while it reports the move: go back afterwards
					UltraGridRow keep = this.activeRow;
					if ( this.IsHandleCreated )
						this.BeginInvoke( (MethodInvoker)delegate { this.ShowRow( keep ); } );
					return;
				}
				this.activeRow = row;
				this.OnAfterRowActivate();
			}
		}

		private void OnViewSelectionChanged( object sender, EventArgs e )
		{
			if ( this.binding )
				return;
			foreach ( UltraGridRow row in this.Rows )
				row.SelectedFlag = row.Index < this.view.Rows.Count && this.view.Rows[ row.Index ].Selected;
		}

		private void OnViewCellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
		{
			UltraGridRow row = this.Rows.RowAt( e.RowIndex );
			if ( row == null )
				return;
			Infragistics.Win.Appearance appearance = row.AppearanceIfAny;
			UltraGridColumn column = this.displayLayout.Bands.Band0.Columns.FromKey( this.view.Columns[ e.ColumnIndex ].DataPropertyName );
			if ( column != null )
			{
				UltraGridCell cell = row.CellIfAny( column );
				if ( cell != null && cell.AppearanceIfAny != null )
					appearance = cell.AppearanceIfAny;
			}
			if ( appearance == null )
				return;
			if ( !appearance.BackColor.IsEmpty )
				e.CellStyle.BackColor = appearance.BackColor;
			if ( !appearance.ForeColor.IsEmpty )
				e.CellStyle.ForeColor = appearance.ForeColor;
			Font font = appearance.FontData.CreateFont( e.CellStyle.Font ?? this.view.Font );
			if ( font != null )
				e.CellStyle.Font = font;
		}

		/// <summary>
		/// Paints the back of a cell whose appearance blends BackColor into BackColor2 as its gradient style says.
		/// </summary>
		private void OnViewCellPainting( object sender, DataGridViewCellPaintingEventArgs e )
		{
			UltraGridRow row = this.Rows.RowAt( e.RowIndex );
			UltraGridColumn column = row == null || e.ColumnIndex < 0 ? null : this.displayLayout.Bands.Band0.Columns.FromKey( this.view.Columns[ e.ColumnIndex ].DataPropertyName );
			UltraGridCell cell = column == null ? null : row.CellIfAny( column );
			Infragistics.Win.Appearance appearance = cell == null ? null : cell.AppearanceIfAny;
			if ( appearance == null || !appearance.FillGradientBack( e.Graphics, e.CellBounds ) )
				return;
			e.Paint( e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background & ~DataGridViewPaintParts.SelectionBackground );
			e.Handled = true;
		}

		private UltraGridCell ViewCell( int rowIndex, int columnIndex )
		{
			UltraGridRow row = this.Rows.RowAt( rowIndex );
			if ( row == null || columnIndex < 0 )
				return null;
			UltraGridColumn column = this.displayLayout.Bands.Band0.Columns.FromKey( this.view.Columns[ columnIndex ].DataPropertyName );
			return column == null ? null : row.Cells[ column.Index ];
		}

		private void OnViewCellValueChanged( object sender, DataGridViewCellEventArgs e )
		{
			UltraGridCell cell = this.ViewCell( e.RowIndex, e.ColumnIndex );
			if ( cell != null && this.AfterCellUpdate != null )
				this.AfterCellUpdate( this, new CellEventArgs( cell ) );
		}

		private void OnViewCellContentClick( object sender, DataGridViewCellEventArgs e )
		{
			UltraGridCell cell = this.ViewCell( e.RowIndex, e.ColumnIndex );
			if ( cell != null && cell.Column.Style == ColumnStyle.Button && this.ClickCellButton != null )
				this.ClickCellButton( this, new CellEventArgs( cell ) );
			// a tick goes on the row pressed: pressing a row shown in part scrolls it into view, and the view then ticks
			// the row that came under the pointer, which no edit commits
			DataGridViewCheckBoxCell ticked = this.view[ e.ColumnIndex, e.RowIndex ] as DataGridViewCheckBoxCell;
			if ( ticked != null && ticked.EditingCellValueChanged && ticked != this.view.CurrentCell )
			{
				ticked.EditingCellValueChanged = false;
				this.view.InvalidateCell( ticked );
				this.view.EndEdit();
				this.view.CurrentCell.Value = !true.Equals( this.view.CurrentCell.Value );
			}
		}

		private void OnViewCellDoubleClick( object sender, DataGridViewCellEventArgs e )
		{
			UltraGridRow row = this.Rows.RowAt( e.RowIndex );
			if ( row != null && this.DoubleClickRow != null )
				this.DoubleClickRow( this, new DoubleClickRowEventArgs( row ) );
		}

		private void OnViewCellMouseEnter( object sender, DataGridViewCellEventArgs e )
		{
			this.displayLayout.UIElement.Entered( e.RowIndex, e.ColumnIndex );
		}
	}

	/// <summary>
	/// The selected objects of a grid.
	/// </summary>
	public class SelectedRows
	{
		private UltraGrid grid;

		internal SelectedRows( UltraGrid grid ) { this.grid = grid; }

		/// <summary>
		/// The selected rows, in row order.
		/// </summary>
		public SelectedRowsCollection Rows
		{
			get
			{
				SelectedRowsCollection rows = new SelectedRowsCollection();
				foreach ( UltraGridRow row in this.grid.Rows )
				{
					if ( row.Selected )
						rows.Add( row );
				}
				return rows;
			}
		}
	}

	/// <summary>
	/// A list of selected rows.
	/// </summary>
	public class SelectedRowsCollection : IEnumerable
	{
		private List<UltraGridRow> list = new List<UltraGridRow>();

		internal void Add( UltraGridRow row ) { this.list.Add( row ); }

		public int Count { get { return this.list.Count; } }

		public UltraGridRow this[ int index ] { get { return this.list[ index ]; } }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
