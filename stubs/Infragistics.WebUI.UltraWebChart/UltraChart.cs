// Stand-in for UltraChart and SecureImagePipe of Infragistics.WebUI.UltraWebChart as the web app's
// absence chart uses them: the chart draws its bound data (first text column: labels, first numeric
// column: values) as a pie or doughnut with a legend into a PNG (System.Drawing), keeps it in the
// session (or a file) and writes an <img>; SecureImagePipe serves the image kept in the session.
namespace Infragistics.WebUI.UltraWebChart
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Globalization;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.UltraChart.Shared.Styles;

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DeploymentScenario
	{
		private ImageDeploymentScenario scenario = ImageDeploymentScenario.Session;
		private string imageUrl = "ImagePipe.aspx?id=#ID";
		private string filePath = "~/ChartImages";
		public ImageDeploymentScenario Scenario { get { return this.scenario; } set { this.scenario = value; } }
		/// <summary>The url the image is fetched from; #ID is the image's key (Session scenario).</summary>
		public string ImageURL { get { return this.imageUrl; } set { this.imageUrl = value; } }
		/// <summary>The folder the images are written to (FileSystem scenario).</summary>
		public string FilePath { get { return this.filePath; } set { this.filePath = value; } }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Transform3D
	{
		public int Perspective { get; set; }
		public int Scale { get; set; }
		public int XRotation { get; set; }
		public int YRotation { get; set; }
		public int ZRotation { get; set; }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PieLabels
	{
		public PieLabelFormat Format { get; set; }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PieChart3DAppearance
	{
		private PieLabels labels = new PieLabels();
		public PieLabels Labels { get { return this.labels; } }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LineStyle
	{
		public LineCapStyle StartStyle { get; set; }
		public LineCapStyle EndStyle { get; set; }
		public LineDrawStyle DrawStyle { get; set; }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EmptyAppearance
	{
		private LineStyle lineStyle = new LineStyle();
		public LineStyle LineStyle { get { return this.lineStyle; } }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The chart's data: a table (or list of rows) and its binding.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataAppearance
	{
		private EmptyAppearance emptyStyle = new EmptyAppearance();
		private object dataSource;
		internal ArrayList labels = new ArrayList();
		internal ArrayList values = new ArrayList();

		public EmptyAppearance EmptyStyle { get { return this.emptyStyle; } }
		public object DataSource { get { return this.dataSource; } set { this.dataSource = value; } }

		/// <summary>Reads labels (first text column) and values (first numeric column) from DataSource.</summary>
		public void DataBind()
		{
			this.labels.Clear();
			this.values.Clear();
			DataTable t = this.dataSource as DataTable;
			if (t == null && this.dataSource is DataView)
				t = ((DataView)this.dataSource).ToTable();
			if (t == null)
				return;
			int label = -1, value = -1;
			for (int i = 0; i < t.Columns.Count; i++)
			{
				Type ct = t.Columns[i].DataType;
				if (label < 0 && ct == typeof(string))
					label = i;
				else if (value < 0 && (ct == typeof(double) || ct == typeof(int) || ct == typeof(decimal) || ct == typeof(float) || ct == typeof(long)))
					value = i;
			}
			if (value < 0)
				return;
			foreach (DataRow r in t.Rows)
			{
				this.labels.Add(label < 0 ? string.Empty : Convert.ToString(r[label], CultureInfo.CurrentCulture));
				this.values.Add(r[value] is DBNull ? 0d : Convert.ToDouble(r[value], CultureInfo.InvariantCulture));
			}
		}

		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LegendAppearance
	{
		private bool visible;
		public bool Visible { get { return this.visible; } set { this.visible = value; } }
		public ChartTypeData DataAssociation { get; set; }
		public override string ToString() { return string.Empty; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TooltipsAppearance
	{
		private System.Web.UI.WebControls.Style style = new System.Web.UI.WebControls.Style();
		public TooltipStyle Format { get; set; }
		public FontInfo Font { get { return this.style.Font; } }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>A chart drawn as an image.</summary>
	[ToolboxData("<{0}:UltraChart runat=server></{0}:UltraChart>")]
	public class UltraChart : WebControl
	{
		internal const string SessionPrefix = "UltraChart_";
		private static readonly Color[] Colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkOrange, Color.CadetBlue, Color.Olive };

		private DeploymentScenario deploymentScenario = new DeploymentScenario();
		private Transform3D transform3D = new Transform3D();
		private PieChart3DAppearance pieChart3D = new PieChart3DAppearance();
		private DataAppearance data = new DataAppearance();
		private LegendAppearance legend = new LegendAppearance();
		private TooltipsAppearance tooltips = new TooltipsAppearance();

		// the chart's own size until the page sets one (its pages take 100 x 100 as not yet laid out)
		public UltraChart() : base(HtmlTextWriterTag.Img)
		{
			this.Width = Unit.Pixel(400);
			this.Height = Unit.Pixel(300);
		}

		public ChartType ChartType { get { object o = this.ViewState["ChartType"]; return o is ChartType ? (ChartType)o : ChartType.ColumnChart; } set { this.ViewState["ChartType"] = value; } }
		public string BackgroundImageFileName { get { object o = this.ViewState["Bg"]; return o as string ?? string.Empty; } set { this.ViewState["Bg"] = value; } }
		public DeploymentScenario DeploymentScenario { get { return this.deploymentScenario; } }
		public Transform3D Transform3D { get { return this.transform3D; } }
		public PieChart3DAppearance PieChart3D { get { return this.pieChart3D; } }
		public DataAppearance Data { get { return this.data; } }
		public LegendAppearance Legend { get { return this.legend; } }
		public TooltipsAppearance Tooltips { get { return this.tooltips; } }

		private static int Px(Unit u, int def) { return u.Type == UnitType.Pixel && u.Value > 0 ? (int)u.Value : def; }

		/// <summary>The chart as a PNG.</summary>
		public byte[] RenderImage()
		{
			int w = Px(this.Width, 400), h = Px(this.Height, 300);
			using (Bitmap bmp = new Bitmap(w, h))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.Clear(Color.White);
				string bg = this.BackgroundImageFileName;
				if (bg.Length > 0 && File.Exists(bg))
					using (System.Drawing.Image back = System.Drawing.Image.FromFile(bg))
						g.DrawImage(back, 0, 0, w, h);
				double total = 0;
				foreach (double v in this.data.values)
					total += Math.Max(0, v);
				int legendWidth = this.legend.Visible ? w / 3 : 0;
				int size = Math.Min(w - legendWidth, h) - 20;
				Rectangle pie = new Rectangle(10, (h - size) / 2, size, size);
				using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
				{
					float start = -90f;
					for (int i = 0; i < this.data.values.Count && total > 0; i++)
					{
						double v = Math.Max(0, (double)this.data.values[i]);
						float sweep = (float)(v / total * 360.0);
						using (Brush b = new SolidBrush(Colors[i % Colors.Length]))
							g.FillPie(b, pie, start, sweep);
						string text = this.LabelText(v, total);
						if (text.Length > 0)
						{
							double mid = (start + sweep / 2) * Math.PI / 180.0;
							float r = size * 0.38f;
							g.DrawString(text, font, Brushes.Black, pie.X + size / 2f + (float)(Math.Cos(mid) * r) - 12, pie.Y + size / 2f + (float)(Math.Sin(mid) * r) - 6);
						}
						start += sweep;
					}
					if (this.ChartType == ChartType.DoughnutChart && size > 0)
					{
						int hole = size / 3;
						g.FillEllipse(Brushes.White, pie.X + (size - hole) / 2, pie.Y + (size - hole) / 2, hole, hole);
					}
					if (this.legend.Visible)
					{
						for (int i = 0; i < this.data.labels.Count; i++)
						{
							int y = 10 + i * 14;
							using (Brush b = new SolidBrush(Colors[i % Colors.Length]))
								g.FillRectangle(b, w - legendWidth, y, 10, 10);
							g.DrawString((string)this.data.labels[i], font, Brushes.Black, w - legendWidth + 14, y - 1);
						}
					}
				}
				using (MemoryStream ms = new MemoryStream())
				{
					bmp.Save(ms, ImageFormat.Png);
					return ms.ToArray();
				}
			}
		}

		private string LabelText(double v, double total)
		{
			string value = v.ToString("0.##", CultureInfo.CurrentCulture);
			string percent = (v / total * 100).ToString("0", CultureInfo.CurrentCulture) + "%";
			switch (this.pieChart3D.Labels.Format)
			{
				case PieLabelFormat.Value: return value;
				case PieLabelFormat.Percent: return percent;
				case PieLabelFormat.Value_Percent: return value + " (" + percent + ")";
			}
			return string.Empty;
		}

		/// <summary>Keeps the image (session or file) and returns its url.</summary>
		private string Deploy(byte[] png)
		{
			string key = this.ClientID + "_" + Guid.NewGuid().ToString("N");
			HttpContext context = HttpContext.Current;
			if (context == null)
				return "data:image/png;base64," + Convert.ToBase64String(png);
			if (this.deploymentScenario.Scenario == ImageDeploymentScenario.Session && context.Session != null)
			{
				context.Session[SessionPrefix + key] = png;
				return this.ResolveUrl(this.deploymentScenario.ImageURL.Replace("#ID", HttpUtility.UrlEncode(key)));
			}
			string folder = this.deploymentScenario.FilePath;
			string path = context.Server.MapPath(folder);
			Directory.CreateDirectory(path);
			File.WriteAllBytes(Path.Combine(path, key + ".png"), png);
			return this.ResolveUrl(folder.TrimEnd('/') + "/" + key + ".png");
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.Deploy(this.RenderImage()));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
			base.AddAttributesToRender(writer);
		}
	}

	/// <summary>Writes the chart image kept in the session under the request's "id" and ends the response.</summary>
	[ToolboxData("<{0}:SecureImagePipe runat=server></{0}:SecureImagePipe>")]
	public class SecureImagePipe : Control
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			HttpContext context = this.Context;
			if (context == null || context.Session == null)
				return;
			string id = context.Request.QueryString["id"];
			byte[] png = id == null ? null : context.Session[UltraChart.SessionPrefix + id] as byte[];
			if (png == null)
				return;
			context.Response.Clear();
			context.Response.ContentType = "image/png";
			context.Response.BinaryWrite(png);
			context.Response.End();
		}
	}
}
