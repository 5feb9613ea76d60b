using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;
using ServerControls.ColoredDropDown;
using Xunit;

namespace WebLibraries.Tests
{
    // ServerControls.ColoredDropDown: what a post back of the colour list reports.
    public class ColoredDropDownTests
    {
        [Fact]
        public void PostedNamedColourThatWasSelectedIsNoChange()
        {
            ColoredDropDown list = new ColoredDropDown();
            list.SelectedColor = Color.Blue;
            NameValueCollection post = new NameValueCollection();
            post["ddlColour"] = "Blue";
            Assert.False(((IPostBackDataHandler)list).LoadPostData("ddlColour", post));
            post["ddlColour"] = "Red";
            Assert.True(((IPostBackDataHandler)list).LoadPostData("ddlColour", post));
            Assert.Equal("Red", list.SelectedColorName);
        }
    }
}
