/*
 * On the first request only, opens the web configuration for the /PelreRia application path and
 * walks the keys of its appSettings section. Postbacks skip the read.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;
using BusinessRules;
using System.Web.Configuration;
using BusinessRules.Common;
using ResourceManager;

namespace PelreRia.Sys
{
    public partial class EditUserConfig : clsBasePage
    {

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                LoadConfig();
            }



        }


        private void LoadConfig()
        {
            // OpenWebConfiguration takes a virtual path and returns the configuration that applies
            // at that level.
            Configuration webConfig = WebConfigurationManager.OpenWebConfiguration("/PelreRia");
            KeyValueConfigurationCollection appSettings = webConfig.AppSettings.Settings;
            foreach (string key in appSettings.AllKeys)
            {
                string value = string.Empty;

            }
       
        }
    }
}
