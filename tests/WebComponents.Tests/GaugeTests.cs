using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.UltraGauge.Resources;
using Infragistics.WebUI.UltraWebGauge;
using Xunit;

namespace WebComponents.Tests
{
	// The web gauge (017) as 039's HalfRadialGauge uses it: a half-circle scale 0..25 with a needle and
	// three ranges, drawn into an image file that the control's <img> points at.
	public class GaugeTests
	{
		private static UltraGauge HalfRadialGauge(string folder)
		{
			UltraGauge gauge = new UltraGauge();
			gauge.ID = "UltraGauge1";
			gauge.Width = Unit.Pixel(200);
			gauge.Height = Unit.Pixel(200);
			gauge.BackColor = Color.White;
			gauge.DeploymentScenario.FilePath = folder;
			gauge.DeploymentScenario.ImageURL = "/GaugeImages/#CLIENT_#SESSION.#EXT";
			RadialGauge radial = new RadialGauge();
			RadialGaugeScale scale = new RadialGaugeScale();
			scale.StartAngle = 180;
			scale.EndAngle = 360;
			NumericAxis axis = new NumericAxis();
			axis.EndValue = 25;
			scale.Axes.Add(axis);
			RadialGaugeMarker needle = new RadialGaugeMarker();
			needle.Extent = 90;
			needle.BrushElement = new SolidFillBrushElement(Color.Red);
			scale.Markers.Add(needle);
			for (int i = 0; i < 3; i++)
			{
				RadialGaugeRange range = new RadialGaugeRange();
				range.InnerExtent = 95;
				range.BrushElement = new SolidFillBrushElement(Color.Green);
				scale.Ranges.Add(range);
			}
			radial.Scales.Add(scale);
			gauge.Gauges.Add(radial);
			new Page().Controls.Add(gauge);
			return gauge;
		}

		[Fact]
		public void GaugeRendersItsNeedleValueAsAnImage()
		{
			string folder = Path.Combine(Path.GetTempPath(), "gauge" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			UltraGauge gauge = HalfRadialGauge(folder);
			RadialGauge radial = (RadialGauge)gauge.Gauges[0];
			// As HalfRadialGauge.SetNeedleValue: the needle at half the scale points straight up.
			((GaugeMarker)radial.Scales[0].Markers[0]).Value = 12.5;

			StringWriter sw = new StringWriter();
			gauge.RenderControl(new HtmlTextWriter(sw));

			Match img = Regex.Match(sw.ToString(), "<img src=\"([^\"]+)\"");
			Assert.True(img.Success, sw.ToString());
			Assert.EndsWith("UltraGauge1_none.png", img.Groups[1].Value);
			using (Bitmap image = new Bitmap(Path.Combine(folder, "UltraGauge1_none.png")))
			{
				Assert.Equal(200, image.Width);
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(100, 40).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), image.GetPixel(160, 100).ToArgb());
			}
			Directory.Delete(folder, true);
		}

		// Sequenced image names (#SEQNUM) rotate from render to render, also for a gauge off any page,
		// in a folder whose name holds digits, and with a #CLIENT token in the name.
		[Fact]
		public void SequencedImageNamesRotate()
		{
			string folder = Path.Combine(Path.GetTempPath(), "gauge2024_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			UltraGauge gauge = new UltraGauge();
			gauge.ID = "UltraGauge1";
			gauge.DeploymentScenario.FilePath = folder;
			Func<string, string> render = delegate(string url)
			{
				gauge.DeploymentScenario.ImageURL = url;
				StringWriter sw = new StringWriter();
				gauge.RenderControl(new HtmlTextWriter(sw));
				return Regex.Match(sw.ToString(), "<img src=\"([^\"]+)\"").Groups[1].Value;
			};

			Assert.Equal("/GaugeImages/0.png", render("/GaugeImages/#SEQNUM(3).#EXT"));
			Assert.Equal("/GaugeImages/1.png", render("/GaugeImages/#SEQNUM(3).#EXT"));
			Assert.Equal("/GaugeImages/UltraGauge1_0.png", render("/GaugeImages/#CLIENT_#SEQNUM(3).#EXT"));
			Assert.Equal("/GaugeImages/UltraGauge1_1.png", render("/GaugeImages/#CLIENT_#SEQNUM(3).#EXT"));
			Directory.Delete(folder, true);
		}
	}
}
