using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.EditorControls;
using Xunit;

namespace WebUIFramework.Tests
{
	public class WebSliderTests
	{
		private class SliderPage : Page
		{
			public WebSlider Slider;
			public SliderValueChangedEventArgs Changed;

			protected override void OnInit(EventArgs e)
			{
				HtmlForm form = new HtmlForm { ID = "form1" };
				this.Controls.Add(form);
				form.Controls.Add(new ScriptManager { ID = "sm" });
				this.Slider = new WebSlider { ID = "slider1" };
				this.Slider.ValueLabel.Location = SliderValueLabelLocation.LeftOrTop;
				this.Slider.ValueChanged += delegate(object sender, SliderValueChangedEventArgs args) { this.Changed = args; };
				form.Controls.Add(this.Slider);
				base.OnInit(e);
			}

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				if (!this.IsPostBack)
					this.Slider.Value = 30;
			}
		}

		[Fact]
		public void RendersAndTakesTheMovedThumbOnPostBack()
		{
			string html = PageHost.Run(new SliderPage(), null);
			Assert.Contains("$create(Infragistics.Web.UI.WebSlider", html);
			Assert.Contains("class=\"igsli_ThumbH\"", html);
			// With no label Format the value label shows the value itself.
			Assert.Matches("class=\"igsli_ValueLabel\">\\s*30\\s*</div>", html);

			object[] state = Browser.ClientState(html, "slider1");
			NameValueCollection form = Browser.PostBackFields(html);
			form["slider1_clientState"] = Browser.ClientStateField(state);
			form["slider1:i"] = Browser.SliderField(state, 70);

			SliderPage back = new SliderPage();
			PageHost.Run(back, form);
			Assert.Equal(70d, Convert.ToDouble(back.Slider.Value));
			Assert.NotNull(back.Changed);
			Assert.Equal(30d, Convert.ToDouble(back.Changed.OldValue));
			// No secondary value was set or enabled, so it still reads as the maximum.
			Assert.Equal(100d, back.Slider.SecondaryValueAsDouble);
		}
	}
}
