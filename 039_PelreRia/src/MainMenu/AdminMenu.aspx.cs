/*
 * Assigns the icon of each of the six admin menu images from Page_Load, on every request including
 * postbacks. Every URL points at ResMgr.aspx, passing the resource namespace in Path and the image
 * file name in Res.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace PelreRia.MainMenu
{
    public partial class AdminMenu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetMenuImages();
        }

        /// <summary>
        /// Each assignment is independent, so one image can be changed or removed without touching
        /// the others.
        /// </summary>
        private void SetMenuImages()
        {
            this.RequestGroups.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request48.png";
            this.EmailSettings.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Server 48 n g.gif";
            DeleteHolRequests.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Delete Appointment 48 n g.gif";
            this.EmailTemplates.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Mail Opened 48 n g.gif";
            this.UserMaintenance.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Add User 48 n g.gif";
            this.UserProfileMaintenance.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 48 n g.gif";
        }

    }
}
