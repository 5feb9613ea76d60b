using System;
using System.Collections.Specialized;
using System.Web.UI;
using Infragistics.WebUI.WebDataInput;
using Xunit;

namespace WebControls.Tests
{
	public class DataInputTests
	{
		[Fact]
		public void ImageButton_RendersItsTextAndPostsItsClick()
		{
			WebImageButton b = new WebImageButton();
			b.ID = "btnSave";
			b.Text = "Save";
			b.ClientSideEvents.Click = "btnSaveClick";
			string html = Render.Html(b);
			Assert.Contains("<button", html);
			Assert.Contains("Save", html);
			Assert.Contains("btnSaveClick(this,oEvent)", html);

			ButtonEventArgs got = null;
			b.Click += delegate(object sender, ButtonEventArgs e) { got = e; };
			((IPostBackEventHandler)b).RaisePostBackEvent("");
			Assert.NotNull(got);
		}

		[Fact]
		public void NumericEdit_TakesThePostedNumber()
		{
			WebNumericEdit n = new WebNumericEdit();
			n.ID = "txtTaken";
			n.Nullable = false;
			n.MinValue = 0;
			n.Value = 2;
			Assert.Contains("value=\"2\"", Render.Html(n));

			NameValueCollection post = new NameValueCollection();
			post["txtTaken"] = "-3";
			Assert.True(((IPostBackDataHandler)n).LoadPostData("txtTaken", post));
			// MinValue keeps it at 0
			Assert.Equal(0d, n.Value);
		}
	}
}
