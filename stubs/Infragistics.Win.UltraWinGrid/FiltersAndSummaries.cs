// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): column filters and
// summaries, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The filters of a band, one per column.
	/// </summary>
	public class ColumnFiltersCollection : IEnumerable
	{
		private UltraGridBand band;
		private Dictionary<UltraGridColumn, ColumnFilter> filters = new Dictionary<UltraGridColumn, ColumnFilter>();

		internal ColumnFiltersCollection( UltraGridBand band ) { this.band = band; }

		private ColumnFilter Get( UltraGridColumn column )
		{
			ColumnFilter filter;
			if ( !this.filters.TryGetValue( column, out filter ) )
			{
				filter = new ColumnFilter( this.band, column );
				this.filters[ column ] = filter;
			}
			return filter;
		}

		public ColumnFilter this[ string key ] { get { return this.Get( this.band.Columns[ key ] ); } }

		public ColumnFilter this[ int index ] { get { return this.Get( this.band.Columns[ index ] ); } }

		public bool Exists( string key ) { return this.band.Columns.Exists( key ); }

		public int Count { get { return this.band.Columns.Count; } }

		internal bool HasConditions
		{
			get
			{
				foreach ( ColumnFilter filter in this.filters.Values )
				{
					if ( filter.FilterConditions.Count > 0 )
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// True when the row meets every column's conditions (a column's conditions are joined by its
		/// logical operator).
		/// </summary>
		internal bool Matches( UltraGridRow row )
		{
			foreach ( ColumnFilter filter in this.filters.Values )
			{
				if ( !filter.Matches( row ) )
					return false;
			}
			return true;
		}

		public IEnumerator GetEnumerator()
		{
			List<ColumnFilter> list = new List<ColumnFilter>();
			foreach ( UltraGridColumn column in this.band.Columns )
				list.Add( this.Get( column ) );
			return list.GetEnumerator();
		}
	}

	/// <summary>
	/// The filter conditions of one column.
	/// </summary>
	public class ColumnFilter
	{
		private UltraGridBand band;
		private UltraGridColumn column;
		private FilterConditionsCollection conditions;

		internal ColumnFilter( UltraGridBand band, UltraGridColumn column )
		{
			this.band = band;
			this.column = column;
			this.conditions = new FilterConditionsCollection( this );
			this.LogicalOperator = FilterLogicalOperator.And;
		}

		public UltraGridColumn Column { get { return this.column; } }
		public FilterConditionsCollection FilterConditions { get { return this.conditions; } }
		public FilterLogicalOperator LogicalOperator { get; set; }

		internal bool Matches( UltraGridRow row )
		{
			if ( this.conditions.Count == 0 )
				return true;
			string text = row.Cells[ this.column ].Text;
			object value = row.Cells[ this.column ].Value;
			bool any = false;
			bool all = true;
			foreach ( FilterCondition condition in this.conditions )
			{
				bool meets = condition.Meets( value, text );
				any |= meets;
				all &= meets;
			}
			return this.LogicalOperator == FilterLogicalOperator.Or ? any : all;
		}

		internal bool Changing()
		{
			UltraGrid grid = this.band.Grid;
			bool cancel = false;
			if ( grid != null )
				grid.OnColumnFilterChanging( this, out cancel );
			return !cancel;
		}

		internal void Changed()
		{
			if ( this.band.Grid != null )
				this.band.Grid.OnColumnFilterChanged( this );
		}
	}

	/// <summary>
	/// The conditions of a column filter.
	/// </summary>
	public class FilterConditionsCollection : IEnumerable
	{
		private ColumnFilter filter;
		private List<FilterCondition> list = new List<FilterCondition>();

		internal FilterConditionsCollection( ColumnFilter filter ) { this.filter = filter; }

		public int Count { get { return this.list.Count; } }

		public FilterCondition this[ int index ] { get { return this.list[ index ]; } }

		public FilterCondition Add( FilterComparisionOperator comparisionOperator, object compareValue )
		{
			FilterCondition condition = new FilterCondition( comparisionOperator, compareValue );
			if ( this.filter.Changing() )
			{
				this.list.Add( condition );
				this.filter.Changed();
			}
			return condition;
		}

		public void Clear()
		{
			if ( this.list.Count == 0 || !this.filter.Changing() )
				return;
			this.list.Clear();
			this.filter.Changed();
		}

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// One condition: the cell compared with a value.
	/// </summary>
	public class FilterCondition
	{
		public FilterCondition( FilterComparisionOperator comparisionOperator, object compareValue )
		{
			this.ComparisionOperator = comparisionOperator;
			this.CompareValue = compareValue;
		}

		public FilterComparisionOperator ComparisionOperator { get; set; }
		public object CompareValue { get; set; }

		internal bool Meets( object value, string text )
		{
			string compareText = Convert.ToString( this.CompareValue, CultureInfo.CurrentCulture );
			switch ( this.ComparisionOperator )
			{
				case FilterComparisionOperator.NotEquals:
					return !string.Equals( text, compareText, StringComparison.CurrentCultureIgnoreCase );
				case FilterComparisionOperator.Like:
				case FilterComparisionOperator.Contains:
					return text.IndexOf( compareText.Replace( "*", "" ), StringComparison.CurrentCultureIgnoreCase ) >= 0;
				case FilterComparisionOperator.StartsWith:
					return text.StartsWith( compareText, StringComparison.CurrentCultureIgnoreCase );
				case FilterComparisionOperator.GreaterThan:
				case FilterComparisionOperator.GreaterThanOrEqualTo:
				case FilterComparisionOperator.LessThan:
				case FilterComparisionOperator.LessThanOrEqualTo:
					int compared = Compare( value, this.CompareValue );
					if ( this.ComparisionOperator == FilterComparisionOperator.GreaterThan )
						return compared > 0;
					if ( this.ComparisionOperator == FilterComparisionOperator.GreaterThanOrEqualTo )
						return compared >= 0;
					if ( this.ComparisionOperator == FilterComparisionOperator.LessThan )
						return compared < 0;
					return compared <= 0;
				default:
					return string.Equals( text, compareText, StringComparison.CurrentCultureIgnoreCase );
			}
		}

		private static int Compare( object value, object compareValue )
		{
			try
			{
				if ( value is IComparable && value != null && !( value is DBNull ) )
					return ( (IComparable)value ).CompareTo( Convert.ChangeType( compareValue, value.GetType(), CultureInfo.CurrentCulture ) );
			}
			catch ( FormatException )
			{
			}
			catch ( InvalidCastException )
			{
			}
			return string.Compare( Convert.ToString( value, CultureInfo.CurrentCulture ), Convert.ToString( compareValue, CultureInfo.CurrentCulture ), StringComparison.CurrentCulture );
		}
	}

	/// <summary>
	/// The summaries of a band.
	/// </summary>
	public class SummarySettingsCollection : IEnumerable
	{
		private List<SummarySettings> list = new List<SummarySettings>();

		public int Count { get { return this.list.Count; } }

		public SummarySettings this[ int index ] { get { return this.list[ index ]; } }

		/// <summary>
		/// Adds a summary of the column's values.
		/// </summary>
		public SummarySettings Add( string key, SummaryType summaryType, UltraGridColumn sourceColumn )
		{
			SummarySettings settings = new SummarySettings( key, summaryType, sourceColumn );
			this.list.Add( settings );
			return settings;
		}

		public void Clear() { this.list.Clear(); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A summary: its kind, the column it sums and the format of its text.
	/// </summary>
	public class SummarySettings
	{
		internal SummarySettings( string key, SummaryType summaryType, UltraGridColumn sourceColumn )
		{
			this.Key = key;
			this.SummaryType = summaryType;
			this.SourceColumn = sourceColumn;
			this.DisplayFormat = summaryType == SummaryType.Average ? "Average = {0}" : "Sum = {0}";
			this.Appearance = new Infragistics.Win.Appearance();
		}

		public string Key { get; set; }
		public SummaryType SummaryType { get; set; }
		public UltraGridColumn SourceColumn { get; set; }
		public string DisplayFormat { get; set; }
		public Infragistics.Win.Appearance Appearance { get; set; }
	}

	/// <summary>
	/// The summaries worked out over a grid's rows.
	/// </summary>
	public class SummaryValuesCollection : IEnumerable
	{
		private List<SummaryValue> list = new List<SummaryValue>();

		internal void Add( SummaryValue value ) { this.list.Add( value ); }

		public int Count { get { return this.list.Count; } }

		public SummaryValue this[ int index ] { get { return this.list[ index ]; } }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A summary's value (sum or average of the column over the rows not filtered out) and its text.
	/// </summary>
	public class SummaryValue
	{
		private SummarySettings settings;
		private RowsCollection rows;

		internal SummaryValue( SummarySettings settings, RowsCollection rows )
		{
			this.settings = settings;
			this.rows = rows;
		}

		public SummarySettings SummarySettings { get { return this.settings; } }

		public object Value
		{
			get
			{
				decimal total = 0m;
				int count = 0;
				foreach ( UltraGridRow row in this.rows )
				{
					if ( row.IsFilteredOut )
						continue;
					object value = row.Cells[ this.settings.SourceColumn ].Value;
					if ( value == null || value is DBNull )
						continue;
					total += Convert.ToDecimal( value, CultureInfo.CurrentCulture );
					count++;
				}
				if ( this.settings.SummaryType == SummaryType.Average )
					return count == 0 ? 0m : total / count;
				return total;
			}
		}

		public string SummaryText
		{
			get { return string.Format( CultureInfo.CurrentCulture, this.settings.DisplayFormat, this.Value ); }
		}
	}
}
