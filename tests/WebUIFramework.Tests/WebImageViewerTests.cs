using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.ListControls;
using Xunit;

namespace WebUIFramework.Tests
{
	public class WebImageViewerTests
	{
		private class ViewerPage : Page
		{
			public WebImageViewer Viewer;
			public ImageItemEventArgs Selected;

			protected override void OnInit(EventArgs e)
			{
				HtmlForm form = new HtmlForm { ID = "form1" };
				this.Controls.Add(form);
				form.Controls.Add(new ScriptManager { ID = "sm" });
				this.Viewer = new WebImageViewer { ID = "viewer1" };
				this.Viewer.SelectedIndexChanged += delegate(object sender, ImageItemEventArgs args) { this.Selected = args; };
				form.Controls.Add(this.Viewer);
				base.OnInit(e);
			}

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				if (!this.IsPostBack)
				{
					foreach (string name in new string[] { "front.png", "side.png", "back.png" })
					{
						ImageItem item = new ImageItem();
						item.ImageUrl = "~/photos/" + name;
						this.Viewer.Items.Add(item);
					}
				}
			}
		}

		[Fact]
		public void RendersItsImagesAndTakesTheClickedImageOnPostBack()
		{
			string html = PageHost.Run(new ViewerPage(), null);
			Assert.Contains("$create(Infragistics.Web.UI.WebImageViewer", html);
			Assert.Contains("photos/side.png", html);

			// The user clicks the third image: its flags (item property 0) get the Selected bit.
			object[] state = Browser.ClientState(html, "viewer1");
			Dictionary<string, object> items = (Dictionary<string, object>)((object[])state[2])[0];
			int flags = Convert.ToInt32(((object[])((object[])items["2"])[0])[0]);
			NameValueCollection form = Browser.PostBackFields(html);
			form["viewer1_clientState"] = Browser.ClientStateField(state, null,
				new object[][] { new object[] { "2", 0, flags | (int)ClientUIFlags.Selected } });

			ViewerPage back = new ViewerPage();
			PageHost.Run(back, form);
			Assert.Equal(3, back.Viewer.Items.Count);
			Assert.Equal(2, back.Viewer.SelectedIndex);
			Assert.NotNull(back.Selected);
		}

		[Fact]
		public void BoundItemsLinkWithEachListedField()
		{
			System.Data.DataTable photos = new System.Data.DataTable();
			photos.Columns.Add("Url", typeof(string));
			photos.Columns.Add("Name", typeof(string));
			photos.Columns.Add("Id", typeof(int));
			photos.Rows.Add("~/photos/front.png", "front", 7);
			ViewerPage page = new ViewerPage();
			page.Init += delegate
			{
				page.Viewer.DataSource = photos;
				page.Viewer.ImageItemBinding.ImageUrlField = "Url";
				page.Viewer.ImageItemBinding.NavigateUrlFields = "Name, Id";
				page.Viewer.ImageItemBinding.NavigateUrlFormatString = "show.aspx?n={0}&id={1}";
			};
			PageHost.Run(page, null);
			Assert.Equal("show.aspx?n=front&id=7", page.Viewer.Items[0].NavigateUrl);
		}
	}
}
