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

        [Fact]
        public void SelectedColourDeclaredBeforeItsUserDefinedColoursIsKept()
        {
            // As the page parser builds the markup: the tag's properties first, then its <Color> children.
            ColoredDropDown list = new ColoredDropDown();
            list.Palette = HtmlColorDropDownPalette.UserDefined;
            list.SelectedColorName = "Red";
            foreach (string value in new[] { "Blue", "Red" })
            {
                ColorItemHelper child = new ColorItemHelper();
                child.Value = value;
                ((IParserAccessor)list).AddParsedSubObject(child);
            }
            Assert.Equal("Red", list.SelectedColorName);
        }

        [Fact]
        public void AutoPostBackOfAChangedColourRaisesColorChangedOnce()
        {
            ColoredDropDown list = new ColoredDropDown();
            list.AutoPostBack = true;
            list.SelectedColor = Color.Blue;
            int raised = 0;
            list.ColorChanged += delegate { raised++; };
            NameValueCollection post = new NameValueCollection();
            post["ddlColour"] = "Red";
            // The page's order: post data, its changed event, then the post back event.
            if (((IPostBackDataHandler)list).LoadPostData("ddlColour", post))
                ((IPostBackDataHandler)list).RaisePostDataChangedEvent();
            ((IPostBackEventHandler)list).RaisePostBackEvent("colorChanged");
            Assert.Equal(1, raised);
        }
    }
}
