// The web gauge control (absent from the first commit), written from its callers: the part's renderer
// (WebGaugeRenderer), deployment scenario and client events, and 039's HalfRadialGauge. It draws its
// gauges and annotations into an image, saves it as its deployment scenario says, and renders an <img>.
namespace Infragistics.WebUI.UltraWebGauge
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.UltraGauge.Resources;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// Arguments of the refresh of the gauge.
	/// </summary>
	public class RefreshEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A gauge control for web pages: shows its gauges as an image.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxData("<{0}:UltraGauge runat=server></{0}:UltraGauge>")]
	[UltraLicense("UltraGauge")]
	[LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider))]
	public class UltraGauge : SmartWebControl, IGaugeComponent, IUltraLicensedComponent
	{
		private UltraLicense license;
		private GaugeCollection gauges;
		private GaugeAnnotationCollection annotations;
		private GaugeEffectCollection effects;
		private WebGaugeDeploymentScenario deploymentScenario;
		private ClientSideEvents clientSideEvents;
		private int refreshInterval = 0;
		private string imageAltFormatString = string.Empty;
		private SmoothingMode smoothingMode = SmoothingMode.AntiAlias;
		private TextRenderingHint textRenderingHint = TextRenderingHint.AntiAlias;

		public UltraGauge()
		{
			this.license = LicenseManager.Validate(typeof(UltraGauge), this) as UltraLicense;
			this.gauges = new GaugeCollection(this);
			this.annotations = new GaugeAnnotationCollection(this);
			this.effects = new GaugeEffectCollection(this);
			this.deploymentScenario = new WebGaugeDeploymentScenario(this);
			this.clientSideEvents = new ClientSideEvents(this);
		}

		#region Properties

		[Browsable(false)]
		public UltraLicense License { get { return this.license; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GaugeCollection Gauges { get { return this.gauges; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GaugeAnnotationCollection Annotations { get { return this.annotations; } }

		[Browsable(false)]
		public GaugeEffectCollection Effects { get { return this.effects; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WebGaugeDeploymentScenario DeploymentScenario { get { return this.deploymentScenario; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ClientSideEvents ClientSideEvents { get { return this.clientSideEvents; } }

		/// <summary>Milliseconds between refreshes of the image on the client (0: none).</summary>
		[DefaultValue(0)]
		public int RefreshInterval { get { return this.refreshInterval; } set { this.refreshInterval = value; } }

		/// <summary>The alt text of the image (label keywords allowed).</summary>
		[DefaultValue("")]
		public string ImageAltFormatString { get { return this.imageAltFormatString; } set { this.imageAltFormatString = value == null ? string.Empty : value; } }

		[DefaultValue(SmoothingMode.AntiAlias)]
		public SmoothingMode SmoothingMode { get { return this.smoothingMode; } set { this.smoothingMode = value; } }

		[DefaultValue(TextRenderingHint.AntiAlias)]
		public TextRenderingHint TextRenderingHint { get { return this.textRenderingHint; } set { this.textRenderingHint = value; } }

		[Browsable(false)]
		public string Version { get { return ThisAssembly.Version; } }

		/// <summary>The image's rectangle.</summary>
		[Browsable(false)]
		public System.Drawing.Rectangle Bounds
		{
			get
			{
				Size size = this.GetRunTimeImageSize();
				return new System.Drawing.Rectangle(0, 0, size.Width, size.Height);
			}
		}

		bool IGaugeComponent.DesignMode { get { return this.IsDesignMode; } }

		#endregion Properties

		#region Events

		/// <summary>Raised for each scale label drawn; a handler may change its text.</summary>
		public event RenderLabelEventHandler RenderLabel;

		public void OnRenderLabel(RenderLabelEventArgs e)
		{
			if (this.RenderLabel != null)
				this.RenderLabel(this, e);
		}

		#endregion Events

		#region Methods

		/// <summary>The image is drawn again on every render, so there is nothing to mark.</summary>
		public void Invalidate()
		{
		}

		protected override SmartRenderer CreateRenderer()
		{
			return new WebGaugeRenderer(this, this.WebAgent);
		}

		/// <summary>The size of the image: the control's pixel width and height (250 each when not set).</summary>
		internal Size GetRunTimeImageSize()
		{
			int width = this.Width.Type == UnitType.Pixel && this.Width.Value > 0 ? (int)this.Width.Value : 250;
			int height = this.Height.Type == UnitType.Pixel && this.Height.Value > 0 ? (int)this.Height.Value : 250;
			return new Size(width, height);
		}

		/// <summary>
		/// The folder the image is saved in: the deployment scenario's FilePath mapped to the server's
		/// disk (WebGaugeRenderer.ERROR when there is neither page nor context to map it).
		/// </summary>
		internal string GetMappedPath()
		{
			string path = this.DeploymentScenario.FilePath;
			if (path == null)
				path = string.Empty;
			if (Path.IsPathRooted(path) && !path.StartsWith("/") && !path.StartsWith("~"))
				return path;
			try
			{
				if (this.Page != null)
					return this.Page.MapPath(path);
				if (HttpContext.Current != null)
					return HttpContext.Current.Server.MapPath(path);
			}
			catch (HttpException)
			{
			}
			return Path.IsPathRooted(path) ? path : WebGaugeRenderer.ERROR;
		}

		/// <summary>Draws the gauges and annotations into a new image of the given size.</summary>
		public Bitmap RenderImage(Size size)
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SmoothingMode = this.smoothingMode;
				g.TextRenderingHint = this.textRenderingHint;
				g.Clear(this.BackColor.IsEmpty ? Color.Transparent : this.BackColor);
				System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, size.Width, size.Height);
				PrimitiveCollection scene = new PrimitiveCollection();
				foreach (Gauge gauge in this.gauges)
					gauge.Render(scene, bounds);
				foreach (GaugeAnnotation annotation in this.annotations)
					if (annotation.Visible)
						annotation.Render(scene, bounds);
				scene.Render(g);
			}
			return bitmap;
		}

		/// <summary>
		/// Draws the image and deploys it: written to the resolved file (FileSystem) or kept in the session
		/// for the image pipe page (Session). Returns the url of the image.
		/// </summary>
		internal string UpdateImage(string mappedPath, Size size)
		{
			WebGaugeDeploymentScenario scenario = this.DeploymentScenario;
			scenario.ResolveFilePathAndImageURL(mappedPath);
			ImageFormat format = GetImageFormat(scenario.ImageType);
			using (Bitmap bitmap = this.RenderImage(size))
			{
				if (scenario.Mode == ImageDeploymentMode.Session)
				{
					string key = this.ClientID + "_" + Guid.NewGuid().ToString("N");
					using (MemoryStream stream = new MemoryStream())
					{
						bitmap.Save(stream, format);
						this.Page.Session[key] = stream.ToArray();
					}
					string pipe = this.ResolveUrl(scenario.ImagePipeURL);
					return pipe + (pipe.IndexOf('?') >= 0 ? "&" : "?") + "id=" + HttpUtility.UrlEncode(key);
				}
				bitmap.Save(scenario.FilePathResolved, format);
			}
			return scenario.ImageURLResolved;
		}

		private static ImageFormat GetImageFormat(GaugeImageType imageType)
		{
			switch (imageType)
			{
				case GaugeImageType.Jpg: return ImageFormat.Jpeg;
				case GaugeImageType.Bmp: return ImageFormat.Bmp;
				case GaugeImageType.Gif: return ImageFormat.Gif;
				default: return ImageFormat.Png;
			}
		}

		/// <summary>
		/// The id, class and style attributes of the rendered element (with includeSpan the element gets the
		/// control's size; with includeBorder its border too).
		/// </summary>
		internal string GetCommonProps(bool includeSpan, bool includeBorder)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" id=\"").Append(this.ClientID).Append("\"");
			if (this.CssClass != null && this.CssClass.Length > 0)
				sb.Append(" class=\"").Append(HttpUtility.HtmlAttributeEncode(this.CssClass)).Append("\"");
			StringBuilder style = new StringBuilder();
			if (includeSpan)
			{
				Size size = this.GetRunTimeImageSize();
				style.Append("width:").Append(size.Width).Append("px;height:").Append(size.Height).Append("px;");
			}
			if (includeBorder && this.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet)
			{
				style.Append("border-style:").Append(this.BorderStyle.ToString().ToLowerInvariant()).Append(';');
				if (!this.BorderWidth.IsEmpty)
					style.Append("border-width:").Append(this.BorderWidth.ToString()).Append(';');
				if (!this.BorderColor.IsEmpty)
					style.Append("border-color:").Append(ColorTranslator.ToHtml(this.BorderColor)).Append(';');
			}
			if (style.Length > 0)
				sb.Append(" style=\"").Append(style.ToString()).Append("\"");
			return sb.ToString();
		}

		public override void Dispose()
		{
			if (this.license != null)
			{
				this.license.Dispose();
				this.license = null;
			}
			base.Dispose();
		}

		#endregion Methods
	}
}
