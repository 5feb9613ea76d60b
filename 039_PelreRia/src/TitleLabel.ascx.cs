/*
 * User control that renders a title row with an icon, caption and tip, whose values the hosting
 * page sets through four properties backed by plain fields. On the first request OnLoad copies
 * them into the child controls: an empty Image falls back to a blank image 1 pixel wide, and an
 * empty CssClass falls back to the TitleLabelControl class on the row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace PelreRia
{
    public partial class TitleLabel : System.Web.UI.UserControl
    {
        #region Variables and Properties ---------------------------------------------
        private string _Image;
        public string Image
        {
            get { 
                return _Image; 
            }
            set { 
                _Image = value; 
            }
        }

        private string _Text;
        public string Text
        {
            get { 
                return _Text; 
            }
            set { 
                _Text = value; 
            }
        }

        private string _Tip;
        public string Tip
        {
            get { 
                return _Tip; 
            }
            set { 
                _Tip = value; 
            }
        }

        private string _CssClass;
        public string CssClass
        {
            get
            {
                return _CssClass;
            }
            set
            {
                _CssClass = value;
            }
        }
        #endregion -------------------------------------------------------------------

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Page load runs before child control load, so values set in a hosting page's OnLoad,
            // as ConfigureForm does, are already here. On postbacks nothing is copied, so the
            // children keep their earlier output and the unpersisted properties are not applied.
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(_Image))
                {
                    img.ImageUrl = _Image;
                }
                else
                {
                    img.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
                    img.Width = Unit.Pixel(1);
                }

                lbl.Text = _Text;
                lblTip.Text = _Tip;

                if (!string.IsNullOrEmpty(_CssClass))
                {
                    TableRow.Attributes.Add("class", _CssClass);
                }
                else
                {
                    TableRow.Attributes.Add("class", "TitleLabelControl");
                }
            }
        }
    }
}
