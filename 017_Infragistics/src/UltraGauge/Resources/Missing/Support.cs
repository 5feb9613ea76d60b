// Missing pieces of Infragistics.UltraGauge.Resources written from their callers in this part, 039
// (UserControls/HalfRadialGauge) and 004 (CalrinixLinearGauge): the assembly's version constants, the
// localized description attribute, the PointF converter, margins, measuring and label-keyword helpers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>
/// Version numbers of this assembly, as the design-time type names of the part use them.
/// </summary>
internal sealed class ThisAssembly
{
	public const string Version = "8.3.20083.1009";
	public const string AssemblyFileMajorVersion = "8";
	public const string AssemblyFileMinorVersion = "3";

	private ThisAssembly() { }
}

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The gauge's string table ("Infragistics.WebUI.UltraWebGauge.Core.Strings"; its texts are not in
	/// the tree, so a lookup gives null).
	/// </summary>
	internal sealed class SR
	{
		private static readonly System.Resources.ResourceManager resources =
			new System.Resources.ResourceManager(Infragistics.WebUI.UltraWebGauge.AssemblyRef.StringsResourceName, typeof(SR).Assembly);

		private SR() { }

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}

	/// <summary>
	/// A localized version of the DescriptionAttribute class: the text comes from the gauge's string
	/// table ("Infragistics.WebUI.UltraWebGauge.Core.Strings"); a key it lacks is shown as is.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded = false;

		public LocalizedDescriptionAttribute(string description) : base(description) { }

		public override string Description
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					string text = SR.GetString(base.Description);
					if (text != null)
						DescriptionValue = text;
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// Converts a PointF to and from its text form "x, y" (invariant numbers).
	/// </summary>
	public class PointFConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);
			string[] parts = text.Split(',');
			if (parts.Length != 2)
				throw new FormatException("A point is written \"x, y\": " + text);
			return new PointF(float.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), float.Parse(parts[1].Trim(), CultureInfo.InvariantCulture));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is PointF)
			{
				PointF p = (PointF)value;
				return p.X.ToString(CultureInfo.InvariantCulture) + ", " + p.Y.ToString(CultureInfo.InvariantCulture);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Space left free inside a gauge's bounds, in pixels or percent of the bounds.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Margin
	{
		private double left, top, right, bottom;
		private Measure measure;

		public Margin() : this(0, 0, 0, 0, Measure.Percent) { }

		public Margin(double left, double top, double right, double bottom, Measure measure)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
			this.measure = measure;
		}

		public double Left { get { return left; } set { left = value; } }
		public double Top { get { return top; } set { top = value; } }
		public double Right { get { return right; } set { right = value; } }
		public double Bottom { get { return bottom; } set { bottom = value; } }
		public Measure Measure { get { return measure; } set { measure = value; } }

		/// <summary>The rectangle left inside bounds.</summary>
		internal RectangleF Apply(RectangleF bounds)
		{
			double l = left, t = top, r = right, b = bottom;
			if (measure == Measure.Percent)
			{
				l = bounds.Width * left / 100d;
				r = bounds.Width * right / 100d;
				t = bounds.Height * top / 100d;
				b = bounds.Height * bottom / 100d;
			}
			return new RectangleF((float)(bounds.Left + l), (float)(bounds.Top + t),
				(float)Math.Max(0, bounds.Width - l - r), (float)Math.Max(0, bounds.Height - t - b));
		}
	}

	/// <summary>Size arithmetic of the scene.</summary>
	internal sealed class Geometry
	{
		private Geometry() { }

		/// <summary>The size scaled by factor.</summary>
		public static SizeF Inflate(SizeF size, float factor)
		{
			return new SizeF(size.Width * factor, size.Height * factor);
		}
	}

	/// <summary>Text measuring on this platform.</summary>
	internal sealed class Platform
	{
		private Platform() { }

		/// <summary>The size in pixels of text drawn in font.</summary>
		public static SizeF GetStringSizePixels(string text, Font font)
		{
			if (text == null || text.Length == 0 || font == null)
				return SizeF.Empty;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.PageUnit = GraphicsUnit.Pixel;
				return g.MeasureString(text, font);
			}
		}
	}

	/// <summary>
	/// Replaces the keywords of a label's format string. &lt;DATA_VALUE&gt; or &lt;DATA_VALUE:format&gt; is the
	/// value the context gives under "DATA_VALUE"; &lt;CLIENT_ID&gt; is the gauge control's client id.
	/// Without a context the text stays as it is.
	/// </summary>
	public sealed class LabelFormatter
	{
		private static readonly Regex keyword = new Regex("<([A-Z_]+)(:([^>]*))?>");

		private LabelFormatter() { }

		public static string ReplaceKeywords(IGaugeComponent gaugeComponent, Hashtable context, string formatString)
		{
			if (formatString == null)
				return string.Empty;
			if (context == null)
				return formatString;
			return keyword.Replace(formatString, delegate(Match m)
			{
				string name = m.Groups[1].Value;
				object value = context[name];
				if (value == null && name == "CLIENT_ID" && gaugeComponent is System.Web.UI.Control)
					value = ((System.Web.UI.Control)gaugeComponent).ClientID;
				if (value == null)
					return m.Value;
				if (m.Groups[3].Success && value is IFormattable)
					return ((IFormattable)value).ToString(m.Groups[3].Value, CultureInfo.CurrentCulture);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			});
		}
	}

	/// <summary>
	/// Arguments of the RenderLabel event: the label text about to be drawn for a scale value.
	/// </summary>
	public class RenderLabelEventArgs : EventArgs
	{
		private object value;
		private string label;

		public RenderLabelEventArgs(object value, string label)
		{
			this.value = value;
			this.label = label;
		}

		/// <summary>The scale value of the label.</summary>
		public object Value { get { return value; } }

		/// <summary>The text drawn; a handler may change it.</summary>
		public string Label { get { return label; } set { label = value; } }
	}

	/// <summary>Arguments of an item added to a gauge collection.</summary>
	internal class GaugeCollectionItemAddedEventArgs : EventArgs
	{
		private object item;

		public GaugeCollectionItemAddedEventArgs(object item) { this.item = item; }

		public object Item { get { return item; } }
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// The serialization namespace of the shared library, which SimpleGradientBrushElement imports;
	/// none of its types is called by this part, this holder only lets the import resolve.
	/// </summary>
	internal sealed class SerializationNamespace
	{
		private SerializationNamespace() { }
	}
}

namespace Infragistics.WebUI.UltraWebGauge
{
	/// <summary>
	/// The gauge's string table for the web control's classes (the same table as the gauge resources').
	/// </summary>
	internal sealed class SR
	{
		private SR() { }

		public static string GetString(string name)
		{
			return Infragistics.UltraGauge.Resources.SR.GetString(name);
		}
	}
}
