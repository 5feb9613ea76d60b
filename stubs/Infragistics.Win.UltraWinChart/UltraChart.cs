// Stand-in for the Infragistics.Win.UltraWinChart library (outside code no registry serves), written from its
// callers: the chart reads its DataSource (a DataTable, DataView or list of rows) and draws it as a line, column,
// pie or doughnut chart; a line chart draws a line per row through its columns, a column chart a group per row with a
// bar per plotted column, a pie a slice per row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
	/// <summary>
	/// A chart of the DataSource's numbers.
	/// </summary>
	public class UltraChart : Control, ISupportInitialize
	{
		private static readonly Color[] DefaultColors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkOrange, Color.Teal, Color.SlateGray };

		private object dataSource;
		private DataTable table;
		private ChartType chartType = ChartType.ColumnChart;
		private AxisAppearance axis = new AxisAppearance();
		private BorderAppearance border = new BorderAppearance();
		private ColorAppearance colorModel = new ColorAppearance();
		private DataAppearance data = new DataAppearance();
		private DrillAppearance drill = new DrillAppearance();
		private LegendAppearance legend = new LegendAppearance();
		private LineChartAppearance lineChart = new LineChartAppearance();
		private PieChartAppearance pieChart = new PieChartAppearance();
		private TooltipsAppearance tooltips = new TooltipsAppearance();
		private TitleAppearance titleTop = new TitleAppearance(), titleBottom = new TitleAppearance(), titleLeft = new TitleAppearance();
		private AnnotationsAppearance annotations = new AnnotationsAppearance();
		private List<KeyValuePair<RectangleF, ChartDataEventArgs>> items = new List<KeyValuePair<RectangleF, ChartDataEventArgs>>();
		private ChartDataEventArgs itemOver;

		public event DataItemOverEventHandler DataItemOver;
		public event ChartDataClickedEventHandler ChartDataDoubleClicked;

		public UltraChart()
		{
			this.drill.Chart = this;
			this.pieChart.Changed += delegate( object sender, EventArgs e ) { this.Invalidate(); };
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
			this.BackColor = Color.White;
		}

		public object DataSource { get { return this.dataSource; } set { this.dataSource = value; } }
		public ChartType ChartType { get { return this.chartType; } set { this.chartType = value; this.Invalidate(); } }
		public AxisAppearance Axis { get { return this.axis; } }
		public BorderAppearance Border { get { return this.border; } }
		public ColorAppearance ColorModel { get { return this.colorModel; } }
		public DataAppearance Data { get { return this.data; } }
		public DrillAppearance Drill { get { return this.drill; } }
		public LegendAppearance Legend { get { return this.legend; } }
		public LineChartAppearance LineChart { get { return this.lineChart; } set { this.lineChart = value; } }

		public PieChartAppearance PieChart
		{
			get { return this.pieChart; }
			set
			{
				this.pieChart = value;
				this.pieChart.Changed += delegate( object sender, EventArgs e ) { this.Invalidate(); };
			}
		}
		public TooltipsAppearance Tooltips { get { return this.tooltips; } }
		public TitleAppearance TitleTop { get { return this.titleTop; } }
		public TitleAppearance TitleBottom { get { return this.titleBottom; } }
		public TitleAppearance TitleLeft { get { return this.titleLeft; } }
		public AnnotationsAppearance Annotations { get { return this.annotations; } }
		public string EmptyChartText { get; set; }

		/// <summary>
		/// A picture of the chart as drawn now (for printing).
		/// </summary>
		public Image Image
		{
			get
			{
				Bitmap bitmap = new Bitmap( Math.Max( 1, this.Width ), Math.Max( 1, this.Height ) );
				// at the screen's resolution, as on Windows (Mono gives a new bitmap none, and printing scales by it)
				bitmap.SetResolution( 96f, 96f );
				using ( Graphics g = Graphics.FromImage( bitmap ) )
				{
					g.Clear( this.BackColor );
					this.OnPaint( new PaintEventArgs( g, new Rectangle( 0, 0, bitmap.Width, bitmap.Height ) ) );
				}
				return bitmap;
			}
		}

		/// <summary>
		/// Label renderers by the name used in format strings (&lt;NAME&gt;).
		/// </summary>
		public Hashtable LabelHash { get; set; }

		/// <summary>
		/// Reads the data source again and redraws.
		/// </summary>
		public void DataBind()
		{
			this.table = ToTable( this.dataSource );
			this.Invalidate();
		}

		internal void ShowData( object source )
		{
			this.dataSource = source;
			this.DataBind();
		}

		/// <summary>
		/// The plotted series: the numeric columns that are included, other than the row-label column.
		/// </summary>
		internal List<int> SeriesColumns()
		{
			List<int> columns = new List<int>();
			if ( this.table == null )
				return columns;
			for ( int c = 0; c < this.table.Columns.Count; c++ )
			{
				if ( c == this.data.RowLabelsColumn || !this.data.IsIncluded( c ) || !IsNumeric( this.table.Columns[ c ].DataType ) )
					continue;
				columns.Add( c );
			}
			return columns;
		}

		internal double Value( int row, int column )
		{
			object value = this.table.Rows[ row ][ column ];
			return value == null || value is DBNull ? 0d : Convert.ToDouble( value, CultureInfo.CurrentCulture );
		}

		internal string RowLabel( int row )
		{
			int labelColumn = this.data.RowLabelsColumn;
			if ( labelColumn < 0 )
			{
				for ( int c = 0; c < this.table.Columns.Count; c++ )
				{
					if ( this.table.Columns[ c ].DataType == typeof( string ) )
					{
						labelColumn = c;
						break;
					}
				}
			}
			return labelColumn < 0 ? ( row + 1 ).ToString( CultureInfo.CurrentCulture ) : Convert.ToString( this.table.Rows[ row ][ labelColumn ], CultureInfo.CurrentCulture );
		}

		/// <summary>The colour of a series or slice: the skin's, in order, when the screen gave it paint elements (whatever
		/// the colour model), else one of the default colours.</summary>
		private Color SeriesColor( int index )
		{
			if ( this.colorModel.Skin.PEs.Count > 0 )
				return this.colorModel.Skin.PEs[ index % this.colorModel.Skin.PEs.Count ].Fill;
			return DefaultColors[ index % DefaultColors.Length ];
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			this.items.Clear();
			Rectangle area = this.ClientRectangle;
			area.Inflate( -10, -10 );
			using ( Font font = new Font( FontFamily.GenericSansSerif, 8f ) )
			{
				if ( this.titleTop.Visible && !string.IsNullOrEmpty( this.titleTop.Text ) )
				{
					g.DrawString( this.titleTop.Text, font, Brushes.Black, area.Left, area.Top );
					area = new Rectangle( area.Left, area.Top + font.Height + 4, area.Width, area.Height - font.Height - 4 );
				}
				List<int> series = this.SeriesColumns();
				if ( this.table == null || this.table.Rows.Count == 0 || series.Count == 0 || area.Width <= 0 || area.Height <= 0 )
				{
					if ( !string.IsNullOrEmpty( this.EmptyChartText ) )
						g.DrawString( this.EmptyChartText, font, Brushes.Gray, area );
				}
				else if ( this.chartType == ChartType.PieChart || this.chartType == ChartType.DoughnutChart )
					this.PaintPie( g, this.PaintLegend( g, area, series, font ), series );
				else
					this.PaintSeries( g, this.PaintLegend( g, area, series, font ), series, font );
				this.PaintAnnotations( g );
			}
		}

		/// <summary>
		/// A visible legend takes its span (a percentage of the width) at the right: a swatch of each line's or slice's
		/// colour with its row label, or in a column chart each bar colour with its column's name. Returns the area left.
		/// </summary>
		private Rectangle PaintLegend( Graphics g, Rectangle area, List<int> series, Font font )
		{
			if ( !this.legend.Visible )
				return area;
			int width = area.Width * this.legend.SpanPercentage / 100, left = area.Right - width;
			bool columns = this.chartType == ChartType.ColumnChart;
			for ( int i = 0; i < ( columns ? series.Count : this.table.Rows.Count ); i++ )
			{
				int y = area.Top + i * ( font.Height + 4 );
				using ( SolidBrush brush = new SolidBrush( this.SeriesColor( i ) ) )
					g.FillRectangle( brush, left + 4, y + 2, font.Height - 4, font.Height - 4 );
				g.DrawString( columns ? this.table.Columns[ series[ i ] ].ColumnName : this.RowLabel( i ), font, Brushes.Black, new RectangleF( left + font.Height + 2, y, width - font.Height - 2, font.Height ) );
			}
			return new Rectangle( area.Left, area.Top, area.Width - width, area.Height );
		}

		private void PaintSeries( Graphics g, Rectangle area, List<int> series, Font font )
		{
			double min = 0d, max = 0d;
			for ( int r = 0; r < this.table.Rows.Count; r++ )
			{
				foreach ( int c in series )
				{
					double v = this.Value( r, c );
					min = Math.Min( min, v );
					max = Math.Max( max, v );
				}
			}
			if ( this.axis.Y.RangeType == AxisRangeType.Custom && this.axis.Y.RangeMax > this.axis.Y.RangeMin )
			{
				min = this.axis.Y.RangeMin;
				max = this.axis.Y.RangeMax;
			}
			if ( max <= min )
				max = min + 1d;
			Rectangle plot = new Rectangle( area.Left + 30, area.Top, area.Width - 30, area.Height - font.Height - 4 );
			int rows = this.table.Rows.Count;
			// the x axis labels a line chart's columns, a column chart's rows; when the widest is wider than a step, every
			// second label goes one line lower, centred under its point
			List<string> labels = new List<string>();
			for ( int i = 0; i < ( this.chartType == ChartType.LineChart ? series.Count : rows ); i++ )
				labels.Add( this.chartType == ChartType.LineChart ? this.table.Columns[ series[ i ] ].ColumnName : this.RowLabel( i ) );
			float step = plot.Width / (float)labels.Count, widest = 0f;
			foreach ( string label in labels )
				widest = Math.Max( widest, g.MeasureString( label, font ).Width );
			int labelLines = widest > step ? 2 : 1;
			plot.Height -= ( labelLines - 1 ) * font.Height;
			g.DrawLine( Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom );
			g.DrawLine( Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom );
			g.DrawString( max.ToString( "0.##", CultureInfo.CurrentCulture ), font, Brushes.Black, area.Left, plot.Top );
			g.DrawString( min.ToString( "0.##", CultureInfo.CurrentCulture ), font, Brushes.Black, area.Left, plot.Bottom - font.Height );
			using ( StringFormat format = new StringFormat() )
			{
				format.Alignment = labelLines == 1 ? StringAlignment.Near : StringAlignment.Center;
				for ( int i = 0; i < labels.Count; i++ )
				{
					RectangleF cell = new RectangleF( plot.Left + ( i + 0.5f ) * step - labelLines * step / 2, plot.Bottom + 2 + i % labelLines * font.Height, labelLines * step, font.Height );
					cell.Intersect( new RectangleF( area.Left, plot.Bottom, plot.Right - area.Left, area.Bottom - plot.Bottom ) );
					g.DrawString( labels[ i ], font, Brushes.Black, cell, format );
				}
			}
			if ( this.chartType == ChartType.LineChart )
			{
				this.PaintLines( g, plot, series, min, max );
				return;
			}
			for ( int s = 0; s < series.Count; s++ )
			{
				Color color = this.SeriesColor( s );
				using ( SolidBrush brush = new SolidBrush( color ) )
				{
					for ( int r = 0; r < rows; r++ )
					{
						double v = this.Value( r, series[ s ] );
						float y = plot.Bottom - (float)( ( v - min ) / ( max - min ) * plot.Height );
						float width = step / ( series.Count + 1 );
						RectangleF hit = new RectangleF( plot.Left + r * step + s * width + width / 2, Math.Min( y, plot.Bottom ), width, Math.Abs( plot.Bottom - y ) );
						g.FillRectangle( brush, hit );
						this.items.Add( new KeyValuePair<RectangleF, ChartDataEventArgs>( hit, new ChartDataEventArgs( r, series[ s ], v, this.RowLabel( r ), this.table.Columns[ series[ s ] ].ColumnName ) ) );
					}
				}
			}
		}

		/// <summary>
		/// A line chart: one line per row, through its plotted columns along the x axis; with NullHandling.DontPlot an
		/// empty value leaves a gap.
		/// </summary>
		private void PaintLines( Graphics g, Rectangle plot, List<int> series, double min, double max )
		{
			float step = plot.Width / (float)series.Count;
			for ( int r = 0; r < this.table.Rows.Count; r++ )
			{
				Color color = this.SeriesColor( r );
				PointF? last = null;
				using ( Pen pen = new Pen( color, 2f ) )
				using ( SolidBrush brush = new SolidBrush( color ) )
				{
					for ( int s = 0; s < series.Count; s++ )
					{
						if ( this.lineChart.NullHandling == NullHandling.DontPlot && this.table.Rows[ r ][ series[ s ] ] is DBNull )
						{
							last = null;
							continue;
						}
						double v = this.Value( r, series[ s ] );
						PointF point = new PointF( plot.Left + s * step + step / 2, plot.Bottom - (float)( ( v - min ) / ( max - min ) * plot.Height ) );
						if ( last.HasValue )
							g.DrawLine( pen, last.Value, point );
						last = point;
						RectangleF hit = new RectangleF( point.X - 4, point.Y - 4, 8, 8 );
						g.FillEllipse( brush, hit );
						this.items.Add( new KeyValuePair<RectangleF, ChartDataEventArgs>( hit, new ChartDataEventArgs( r, series[ s ], v, this.RowLabel( r ), this.table.Columns[ series[ s ] ].ColumnName ) ) );
					}
				}
			}
		}

		private void PaintPie( Graphics g, Rectangle area, List<int> series )
		{
			int column = this.pieChart.ColumnIndex >= 0 && series.Contains( this.pieChart.ColumnIndex ) ? this.pieChart.ColumnIndex : series[ 0 ];
			double total = 0d;
			for ( int r = 0; r < this.table.Rows.Count; r++ )
				total += Math.Max( 0d, this.Value( r, column ) );
			if ( total <= 0d )
				return;
			int size = Math.Min( area.Width, area.Height ) * Math.Max( 10, Math.Min( 100, this.pieChart.RadiusFactor ) ) / 100;
			RectangleF pie = new RectangleF( area.Left + ( area.Width - size ) / 2f, area.Top + ( area.Height - size ) / 2f, size, size );
			float start = -90f;
			for ( int r = 0; r < this.table.Rows.Count; r++ )
			{
				double v = Math.Max( 0d, this.Value( r, column ) );
				float sweep = (float)( v / total * 360d );
				RectangleF slice = pie;
				if ( this.pieChart.IsBroken( r ) )
				{
					double middle = ( start + sweep / 2 ) * Math.PI / 180d;
					slice.Offset( (float)( Math.Cos( middle ) * 8 ), (float)( Math.Sin( middle ) * 8 ) );
				}
				using ( SolidBrush brush = new SolidBrush( this.SeriesColor( r ) ) )
					g.FillPie( brush, slice.X, slice.Y, slice.Width, slice.Height, start, sweep );
				this.items.Add( new KeyValuePair<RectangleF, ChartDataEventArgs>( RectangleF.Empty, new ChartDataEventArgs( r, column, v, this.RowLabel( r ), this.table.Columns[ column ].ColumnName ) ) );
				start += sweep;
			}
			if ( this.chartType == ChartType.DoughnutChart )
			{
				RectangleF hole = pie;
				hole.Inflate( -size / 4f, -size / 4f );
				using ( SolidBrush brush = new SolidBrush( this.BackColor ) )
					g.FillEllipse( brush, hole );
			}
			this.pieArea = pie;
			this.pieTotal = total;
			this.pieColumn = column;
		}

		private RectangleF pieArea;
		private double pieTotal;
		private int pieColumn;

		private void PaintAnnotations( Graphics g )
		{
			foreach ( object item in this.annotations.Annotations )
			{
				BoxAnnotation box = item as BoxAnnotation;
				if ( box == null || string.IsNullOrEmpty( box.Text ) )
					continue;
				float x = (float)( box.Location.LocationX * this.Width / 100d );
				float y = (float)( box.Location.LocationY * this.Height / 100d );
				Font font = box.TextStyle.Font ?? this.Font;
				// a width or height of -1 (or unset) fits the box to its text; the box is centred on its location
				SizeF text = g.MeasureString( box.Text, font );
				RectangleF rect = new RectangleF( x, y, box.Width > 0 ? box.Width : text.Width, box.Height > 0 ? box.Height : text.Height );
				rect.Offset( -rect.Width / 2, -rect.Height / 2 );
				using ( StringFormat format = new StringFormat() )
				using ( SolidBrush brush = new SolidBrush( box.TextStyle.FontColor.IsEmpty ? Color.Black : box.TextStyle.FontColor ) )
				{
					format.Alignment = box.TextStyle.HorizontalAlign;
					g.DrawString( box.Text, font, brush, rect, format );
				}
			}
		}

		/// <summary>
		/// The data item at the point, or null.
		/// </summary>
		internal ChartDataEventArgs ItemAt( Point point )
		{
			if ( ( this.chartType == ChartType.PieChart || this.chartType == ChartType.DoughnutChart ) && this.pieTotal > 0d )
			{
				PointF centre = new PointF( this.pieArea.Left + this.pieArea.Width / 2, this.pieArea.Top + this.pieArea.Height / 2 );
				double dx = point.X - centre.X, dy = point.Y - centre.Y;
				if ( Math.Sqrt( dx * dx + dy * dy ) > this.pieArea.Width / 2 )
					return null;
				double angle = ( Math.Atan2( dy, dx ) * 180d / Math.PI + 450d ) % 360d;
				double start = 0d;
				foreach ( KeyValuePair<RectangleF, ChartDataEventArgs> item in this.items )
				{
					double sweep = item.Value.DataValue / this.pieTotal * 360d;
					if ( angle >= start && angle < start + sweep )
						return item.Value;
					start += sweep;
				}
				return null;
			}
			foreach ( KeyValuePair<RectangleF, ChartDataEventArgs> item in this.items )
			{
				if ( item.Key.Contains( point ) )
					return item.Value;
			}
			return null;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			ChartDataEventArgs item = this.ItemAt( e.Location );
			if ( item != null && item != this.itemOver && this.DataItemOver != null )
				this.DataItemOver( this, item );
			this.itemOver = item;
		}

		/// <summary>
		/// A double click on an item drills into it when it has a drill element, and raises ChartDataDoubleClicked.
		/// </summary>
		protected override void OnMouseDoubleClick( MouseEventArgs e )
		{
			base.OnMouseDoubleClick( e );
			ChartDataEventArgs item = this.ItemAt( e.Location );
			if ( item == null )
				return;
			if ( this.drill.DrillElements != null )
			{
				foreach ( DrillElement element in this.drill.DrillElements )
				{
					if ( element == null || element.ID.Row != item.DataRow || element.ID.Column != item.DataColumn )
						continue;
					if ( element.DrillDown != null )
					{
						element.DrillDown.Drill( item.DataRow, item.DataColumn, element.ChartType, element.DataSource );
						if ( element.DrillDown.Cancel )
							break;
					}
					this.drill.Push( this.dataSource );
					this.chartType = element.ChartType;
					this.ShowData( element.DataSource );
					if ( element.DrillDown != null )
						element.DrillDown.PostDrill( item.DataRow, item.DataColumn, element.ChartType, element.DataSource );
					break;
				}
			}
			if ( this.ChartDataDoubleClicked != null )
				this.ChartDataDoubleClicked( this, item );
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private static DataTable ToTable( object source )
		{
			DataTable table = source as DataTable;
			if ( table != null )
				return table;
			DataView view = source as DataView;
			if ( view != null )
				return view.ToTable();
			IList list = source == null ? null : ListBindingHelper.GetList( source ) as IList;
			if ( list == null )
				return null;
			DataTable result = new DataTable();
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties( list );
			foreach ( PropertyDescriptor property in properties )
				result.Columns.Add( property.Name, Nullable.GetUnderlyingType( property.PropertyType ) ?? property.PropertyType );
			foreach ( object item in list )
			{
				DataRow row = result.NewRow();
				foreach ( PropertyDescriptor property in properties )
					row[ property.Name ] = property.GetValue( item ) ?? DBNull.Value;
				result.Rows.Add( row );
			}
			return result;
		}

		private static bool IsNumeric( Type type )
		{
			return type == typeof( int ) || type == typeof( long ) || type == typeof( short ) || type == typeof( decimal ) || type == typeof( double ) || type == typeof( float ) || type == typeof( byte );
		}
	}
}
