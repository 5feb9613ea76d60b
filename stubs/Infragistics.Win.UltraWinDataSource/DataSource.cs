// Stand-in for the Infragistics.Win.UltraWinDataSource library (outside code no registry serves), written from
// its callers: the data source keeps its columns and rows in a DataTable and hands its view to a bound grid.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// A data source of rows built in code; a grid bound to it shows its rows.
	/// </summary>
	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		private DataTable table = new DataTable( "Band 0" );
		private UltraDataBand band;
		private UltraDataRowsCollection rows;

		public UltraDataSource()
		{
			this.band = new UltraDataBand( this.table );
			this.rows = new UltraDataRowsCollection( this.table );
		}

		public UltraDataSource( IContainer container ) : this() { container.Add( this ); }

		public UltraDataBand Band { get { return this.band; } }
		public UltraDataRowsCollection Rows { get { return this.rows; } }

		/// <summary>
		/// Removes every row and column.
		/// </summary>
		public void Reset()
		{
			this.table.Rows.Clear();
			this.table.Columns.Clear();
		}

		bool IListSource.ContainsListCollection { get { return false; } }

		IList IListSource.GetList() { return this.table.DefaultView; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}

	/// <summary>
	/// The band of the data source: its columns.
	/// </summary>
	public class UltraDataBand
	{
		private UltraDataColumnsCollection columns;

		internal UltraDataBand( DataTable table ) { this.columns = new UltraDataColumnsCollection( table ); }

		public UltraDataColumnsCollection Columns { get { return this.columns; } }
	}

	/// <summary>
	/// The columns of the data source.
	/// </summary>
	public class UltraDataColumnsCollection
	{
		private DataTable table;

		internal UltraDataColumnsCollection( DataTable table ) { this.table = table; }

		public int Count { get { return this.table.Columns.Count; } }

		/// <summary>
		/// Adds a column of the type.
		/// </summary>
		public void Add( string key, Type dataType )
		{
			this.table.Columns.Add( key, dataType );
		}

		public void RemoveAt( int index ) { this.table.Columns.RemoveAt( index ); }

		public void Clear() { this.table.Columns.Clear(); }
	}

	/// <summary>
	/// The rows of the data source.
	/// </summary>
	public class UltraDataRowsCollection : IEnumerable
	{
		private DataTable table;

		internal UltraDataRowsCollection( DataTable table ) { this.table = table; }

		public int Count { get { return this.table.Rows.Count; } }

		public UltraDataRow this[ int index ] { get { return new UltraDataRow( this.table.Rows[ index ] ); } }

		/// <summary>
		/// Adds an empty row and returns it.
		/// </summary>
		public UltraDataRow Add()
		{
			DataRow row = this.table.NewRow();
			this.table.Rows.Add( row );
			return new UltraDataRow( row );
		}

		/// <summary>
		/// Adds the rows (their values in column order).
		/// </summary>
		public void AddRange( object[] rows )
		{
			foreach ( UltraDataRow row in rows )
				row.AddTo( this.table );
		}

		public void Clear() { this.table.Rows.Clear(); }

		public IEnumerator GetEnumerator()
		{
			foreach ( DataRow row in this.table.Rows )
				yield return new UltraDataRow( row );
		}
	}

	/// <summary>
	/// A row of the data source; its cells are read and written by column index or key.
	/// </summary>
	public class UltraDataRow
	{
		private DataRow row;
		private object[] values;

		public UltraDataRow( object[] values ) { this.values = values; }

		internal UltraDataRow( DataRow row ) { this.row = row; }

		internal void AddTo( DataTable table )
		{
			this.row = table.NewRow();
			for ( int i = 0; i < this.values.Length && i < table.Columns.Count; i++ )
				this.row[ i ] = this.values[ i ] ?? DBNull.Value;
			table.Rows.Add( this.row );
		}

		public object this[ int column ]
		{
			get { return this.row[ column ]; }
			set { this.row[ column ] = value ?? DBNull.Value; }
		}

		public object this[ string column ]
		{
			get { return this.row[ column ]; }
			set { this.row[ column ] = value ?? DBNull.Value; }
		}
	}
}
