// Stand-in for the Infragistics.UltraChart.Shared.Styles enums the web app's absence chart (039
// EmployeeAbsenceGraph) sets.
namespace Infragistics.UltraChart.Shared.Styles
{
	public enum ChartType { ColumnChart = 0, BarChart = 1, LineChart = 2, PieChart = 3, DoughnutChart = 4, AreaChart = 5 }

	/// <summary>Where the rendered chart image is kept until the browser asks for it.</summary>
	public enum ImageDeploymentScenario { FileSystem = 0, Session = 1 }

	public enum PieLabelFormat { None = 0, Value = 1, Percent = 2, Value_Percent = 3, Label = 4 }

	public enum LineCapStyle { NoAnchor = 0, Flat = 1, Round = 2, ArrowAnchor = 3, ArrowVeryLarge = 4 }

	public enum LineDrawStyle { Solid = 0, Dash = 1, Dot = 2, DashDot = 3 }

	public enum TooltipStyle { None = 0, Value = 1, Percent = 2, Value_Percent = 3 }

	/// <summary>Which data the legend names.</summary>
	public enum ChartTypeData { Primary_Values = 0, Secondary_Values = 1 }
}
