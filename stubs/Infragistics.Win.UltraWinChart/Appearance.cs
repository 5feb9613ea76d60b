// Stand-in for the Infragistics.UltraChart libraries (outside code no registry serves): the appearance settings,
// chart data events, styles and drill-down elements the desktop charts set, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.UltraChart.Core { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Core.Data { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Core.Layers { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Core.Primitives { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Data { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Data.Processing { internal class NamespaceDoc { } }
namespace Infragistics.UltraChart.Data.Series { internal class NamespaceDoc { } }

namespace Infragistics.UltraChart.Resources
{
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// Makes the text of a label from its context (DATA_ROW, DATA_COLUMN, DATA_VALUE, ITEM_LABEL...).
	/// </summary>
	public interface IRenderLabel
	{
		string ToString( Hashtable context );
	}

	/// <summary>
	/// Told when a data item with a drill element is drilled into.
	/// </summary>
	public interface IDrillDown2
	{
		void Drill( int row, int column, ChartType chartType, object data );
		bool Cancel { get; set; }
		void PostDrill( int row, int column, ChartType chartType, object dataSource );
	}

	/// <summary>
	/// The data shown when the item (row, column) is drilled into.
	/// </summary>
	public class DrillElement
	{
		private DrillID id = new DrillID();

		public DrillID ID { get { return this.id; } }
		public ChartType ChartType { get; set; }
		public object DataSource { get; set; }
		public IDrillDown2 DrillDown { get; set; }
	}

	/// <summary>
	/// The data item of a drill element.
	/// </summary>
	public class DrillID
	{
		public int Row { get; set; }
		public int Column { get; set; }
	}
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// How an area is filled and outlined.
	/// </summary>
	public class PaintElement
	{
		public PaintElement() { this.Fill = Color.Empty; this.Stroke = Color.Empty; }

		public PaintElement( Color fill ) : this() { this.Fill = fill; this.ElementType = PaintElementType.ColorFill; }

		public PaintElementType ElementType { get; set; }
		public Color Fill { get; set; }
		public Color Stroke { get; set; }
	}

	public class LineChartAppearance
	{
		public NullHandling NullHandling { get; set; }
	}

	public class PieLabelAppearance
	{
		public string FormatString { get; set; }
	}

	/// <summary>
	/// The pie settings; BreakSlice pulls a slice out.
	/// </summary>
	public class PieChartAppearance
	{
		private PieLabelAppearance labels = new PieLabelAppearance();
		private List<int> brokenSlices = new List<int>();

		public PieChartAppearance() { this.ColumnIndex = -1; this.RadiusFactor = 90; }

		public int ColumnIndex { get; set; }
		public double OthersCategoryPercent { get; set; }
		public int RadiusFactor { get; set; }
		public PieLabelAppearance Labels { get { return this.labels; } }

		internal bool IsBroken( int row ) { return this.brokenSlices.Contains( row ); }

		/// <summary>
		/// Pulls the slice of the row out (or puts it back).
		/// </summary>
		public void BreakSlice( int row, bool broken )
		{
			this.brokenSlices.Remove( row );
			if ( broken )
				this.brokenSlices.Add( row );
			if ( this.Changed != null )
				this.Changed( this, EventArgs.Empty );
		}

		/// <summary>
		/// Puts every slice back.
		/// </summary>
		public void BreakSliceReset()
		{
			this.brokenSlices.Clear();
			if ( this.Changed != null )
				this.Changed( this, EventArgs.Empty );
		}

		internal event EventHandler Changed;
	}

	public class AxisSeriesLabelAppearance
	{
		internal object Copy() { return this.MemberwiseClone(); }

		public bool Flip { get; set; }
		public string FormatString { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public TextOrientation Orientation { get; set; }
		public int OrientationAngle { get; set; }
	}

	/// <summary>
	/// The labels of an axis.
	/// </summary>
	public class AxisLabelAppearance : ICloneable
	{
		private AxisSeriesLabelAppearance seriesLabels = new AxisSeriesLabelAppearance();

		public bool Flip { get; set; }
		public string ItemFormatString { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public TextOrientation Orientation { get; set; }
		public int OrientationAngle { get; set; }
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public bool Visible { get; set; }
		public AxisSeriesLabelAppearance SeriesLabels { get { return this.seriesLabels; } }

		/// <summary>
		/// A copy of the label settings.
		/// </summary>
		public object Clone()
		{
			AxisLabelAppearance copy = (AxisLabelAppearance)this.MemberwiseClone();
			copy.seriesLabels = (AxisSeriesLabelAppearance)this.seriesLabels.Copy();
			return copy;
		}
	}

	public class GridLinesAppearance
	{
		public byte AlphaLevel { get; set; }
		public Color Color { get; set; }
		public LineDrawStyle DrawStyle { get; set; }
		public int Thickness { get; set; }
		public bool Visible { get; set; }
	}

	public class ScrollScaleAppearance
	{
		public int Height { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
	}

	/// <summary>
	/// One axis: its labels, grid lines and range.
	/// </summary>
	public class AxisItem
	{
		private AxisLabelAppearance labels = new AxisLabelAppearance();
		private GridLinesAppearance majorGridLines = new GridLinesAppearance();
		private GridLinesAppearance minorGridLines = new GridLinesAppearance();
		private ScrollScaleAppearance scrollScale = new ScrollScaleAppearance();

		public AxisItem() { this.Visible = true; }

		public AxisLabelAppearance Labels { get { return this.labels; } set { this.labels = value; } }
		public GridLinesAppearance MajorGridLines { get { return this.majorGridLines; } }
		public GridLinesAppearance MinorGridLines { get { return this.minorGridLines; } }
		public ScrollScaleAppearance ScrollScale { get { return this.scrollScale; } }
		public int Extent { get; set; }
		public double RangeMax { get; set; }
		public double RangeMin { get; set; }
		public AxisRangeType RangeType { get; set; }
		public double TickmarkInterval { get; set; }
		public bool Visible { get; set; }
	}

	/// <summary>
	/// The six axes of a chart.
	/// </summary>
	public class AxisAppearance
	{
		private AxisItem x = new AxisItem(), x2 = new AxisItem(), y = new AxisItem(), y2 = new AxisItem(), z = new AxisItem(), z2 = new AxisItem();

		public AxisItem X { get { return this.x; } }
		public AxisItem X2 { get { return this.x2; } }
		public AxisItem Y { get { return this.y; } }
		public AxisItem Y2 { get { return this.y2; } }
		public AxisItem Z { get { return this.z; } }
		public AxisItem Z2 { get { return this.z2; } }
	}

	public class BorderAppearance
	{
		public int CornerRadius { get; set; }
		public Color Color { get; set; }
	}

	/// <summary>
	/// The paint elements used in turn for the series (custom skin).
	/// </summary>
	public class PaintElementCollection : IEnumerable
	{
		private List<PaintElement> list = new List<PaintElement>();

		public int Count { get { return this.list.Count; } }

		public PaintElement this[ int index ] { get { return this.list[ index ]; } }

		public void Add( PaintElement element ) { this.list.Add( element ); }

		public void Clear() { this.list.Clear(); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	public class SkinAppearance
	{
		private PaintElementCollection pes = new PaintElementCollection();

		public PaintElementCollection PEs { get { return this.pes; } }
	}

	public class ColorAppearance
	{
		private SkinAppearance skin = new SkinAppearance();

		public ColorModels ModelStyle { get; set; }
		public SkinAppearance Skin { get { return this.skin; } }
	}

	public class LineStyle
	{
		public LineDrawStyle DrawStyle { get; set; }
		public LineCapStyle EndStyle { get; set; }
		public LineCapStyle StartStyle { get; set; }
		public bool MidPointAnchors { get; set; }
	}

	public class EmptyAppearance
	{
		private LineStyle lineStyle = new LineStyle();

		public LineStyle LineStyle { get { return this.lineStyle; } }
	}

	/// <summary>
	/// Which columns of the data source are plotted, and the column of the row labels.
	/// </summary>
	public class DataAppearance
	{
		private EmptyAppearance emptyStyle = new EmptyAppearance();
		private Dictionary<int, bool> included = new Dictionary<int, bool>();

		public DataAppearance() { this.RowLabelsColumn = -1; }

		public EmptyAppearance EmptyStyle { get { return this.emptyStyle; } }
		public int RowLabelsColumn { get; set; }
		public bool ZeroAligned { get; set; }

		/// <summary>
		/// Plots the column or leaves it out.
		/// </summary>
		public void IncludeColumn( int column, bool include )
		{
			this.included[ column ] = include;
		}

		internal bool IsIncluded( int column )
		{
			bool include;
			return !this.included.TryGetValue( column, out include ) || include;
		}
	}

	/// <summary>
	/// The drill-down state: the elements and how deep the chart is drilled.
	/// </summary>
	public class DrillAppearance
	{
		private Stack<object> sources = new Stack<object>();
		internal Infragistics.Win.UltraWinChart.UltraChart Chart;

		public Infragistics.UltraChart.Resources.DrillElement[] DrillElements { get; set; }
		public int Depth { get { return this.sources.Count; } }

		internal void Push( object dataSource ) { this.sources.Push( dataSource ); }

		/// <summary>
		/// Shows the data from before the last drill.
		/// </summary>
		public void DrillBack()
		{
			if ( this.sources.Count == 0 )
				return;
			object source = this.sources.Pop();
			if ( this.Chart != null )
				this.Chart.ShowData( source );
		}
	}

	public class LegendAppearance
	{
		public int SpanPercentage { get; set; } = 25;
		public bool Visible { get; set; }
	}

	public class TooltipsAppearance
	{
		public Font Font { get; set; }
		public TooltipStyle Format { get; set; }
		public string FormatString { get; set; }
		public bool HighlightDataPoint { get; set; }
		public Color HighlightOutlineColor { get; set; }
		public bool UseControl { get; set; }
	}

	public class TitleAppearance
	{
		public string Text { get; set; }
		public bool Visible { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
	}

	public class TextStyle
	{
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
	}

	public class Location
	{
		public int Column { get; set; }
		public int Row { get; set; }
		public double LocationX { get; set; }
		public double LocationY { get; set; }
		public double ValueX { get; set; }
		public double ValueY { get; set; }
		public LocationType Type { get; set; }
	}

	/// <summary>
	/// A text box drawn on the chart; its location is in hundredths of the chart's size.
	/// </summary>
	public class BoxAnnotation
	{
		private Location location = new Location();
		private TextStyle textStyle = new TextStyle();
		private BorderAppearance border = new BorderAppearance();
		private PaintElement pe = new PaintElement();

		public Location Location { get { return this.location; } }
		public TextStyle TextStyle { get { return this.textStyle; } }
		public BorderAppearance Border { get { return this.border; } }
		public PaintElement PE { get { return this.pe; } set { this.pe = value; } }
		public string Text { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

	/// <summary>
	/// The annotations of a chart.
	/// </summary>
	public class AnnotationsAppearance
	{
		private ArrayList annotations = new ArrayList();

		public ArrayList Annotations { get { return this.annotations; } }

		public object this[ int index ] { get { return this.annotations[ index ]; } }
	}
}

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// The data item (row, column, value) under the mouse or clicked.
	/// </summary>
	public class ChartDataEventArgs : EventArgs
	{
		public ChartDataEventArgs( int dataRow, int dataColumn, double dataValue, string rowLabel, string columnLabel )
		{
			this.DataRow = dataRow;
			this.DataColumn = dataColumn;
			this.DataValue = dataValue;
			this.RowLabel = rowLabel;
			this.ColumnLabel = columnLabel;
		}

		public int DataRow { get; private set; }
		public int DataColumn { get; private set; }
		public double DataValue { get; private set; }
		public string RowLabel { get; private set; }
		public string ColumnLabel { get; private set; }
	}

	public delegate void ChartDataClickedEventHandler( object sender, ChartDataEventArgs e );
	public delegate void DataItemOverEventHandler( object sender, ChartDataEventArgs e );
}

namespace Infragistics.UltraChart.Shared.Styles
{
	public enum AxisRangeType { Automatic, Custom }
	public enum ChartType { ColumnChart, LineChart, PieChart, DoughnutChart }
	public enum ColorModels { CustomRandom, CustomLinear, CustomSkin }
	public enum LineCapStyle { Default, Flat, Butt, NoAnchor }
	public enum LineDrawStyle { Solid, Dash, Dot, DashDot }
	public enum LocationType { Percentage, HundredthsOnly }
	public enum NullHandling { Zero, DontPlot }
	public enum PaintElementType { ColorFill, CustomBrush, CustomPaint, Ellipse, Series, BrushColorization }
	public enum TextOrientation { Horizontal, HorizontalLeftToRight, VerticalLeftFacing, VerticalRightFacing, Custom }
	public enum TooltipStyle { None, DataValue, Custom }
}
