/*
 * Holds the app-styling settings (style set name, style set path, image directory override), reads
 * them from the "infragistics.web" configuration section, and exposes the instance in effect
 * through the static Settings property. Outside an HTTP request, one static design-time instance
 * is built and initialized on first use and then shared. Inside a request, the instance comes from
 * StyleBot; if StyleBot returns none, a CssBuilder is stored in the request's Items and the lookup
 * is tried again. Initialize passes the configured values through the property setters, which map
 * "Default" to an empty name and add a trailing slash to paths.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Configuration;
using System.Configuration.Assemblies;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
namespace Infragistics.Web.UI.Framework.AppStyling {
    public class AppStylingManager {
        public const string DefaultStyleSetPath = "~/ig_res";
        public static AppStylingManager Settings
        {
            get
            {
                if(System.Web.HttpContext.Current == null)
                {
                    // The design-time instance is created lazily and is kept for every later call
                    // made outside a request.
                    if (DesignTimeAppStylingManager == null)
                    {
                        DesignTimeAppStylingManager = new AppStylingManagerDesign(null);
                        // The base Initialize never reads its control argument, so passing null is
                        // accepted here.
                        DesignTimeAppStylingManager.EnsureInitialized(null);
                    }
                    return DesignTimeAppStylingManager;
                }
                //get the appStylingManager
                AppStylingManager appStylingManager = StyleBot.GetRuntimeAppStylingManager();
                if(appStylingManager==null)
                {
                    CssBuilder cssBuilder = new CssBuilder();
                    // The second StyleBot lookup runs only after this item is stored under this
                    // fixed key.
                    HttpContext.Current.Items["IG_APP_CSS_OUT_AIKIDO"]=cssBuilder;
                    appStylingManager = StyleBot.GetRuntimeAppStylingManager();
                }
                return appStylingManager;
            }
        }
        private static AppStylingManager DesignTimeAppStylingManager = null;
        private bool enableAppStyling = true;
        private string styleSetName = string.Empty;
        private string styleSetPath = "~/ig_res/";
        private string imageDirectoryOverride = string.Empty;
        private System.Web.UI.WebControls.WebControl webControl;
        internal string WebConfigPath = string.Empty;
        protected bool DesignMode;
        protected bool bInitialized;

        internal AppStylingManager(System.Web.UI.WebControls.WebControl control)
        {
            webControl = control;
        }
        internal void EnsureInitialized(System.Web.UI.Control control)
        {
            // bInitialized is set only at the end of Initialize, so configuration is read once per
            // instance however often this is called.
            if (!bInitialized)
            {
                Initialize(control, false);
            }
        }
        protected internal virtual void Initialize(System.Web.UI.Control control, bool internalCall)
        {
            // If the section is missing or is not a Hashtable, this yields null and every field
            // keeps its default.
            Hashtable configSettings =
                      System.Configuration.ConfigurationManager.GetSection("infragistics.web")
                              as System.Collections.Hashtable;

            if (configSettings != null)
            {
                string sEnableAppStyling = configSettings["enableAppStyling"] as string;
                // A missing key, or "true" in any letter case, sets the flag; any other text
                // leaves the field unchanged.
                if (sEnableAppStyling == null ||
                   sEnableAppStyling.ToLower(CultureInfo.CurrentCulture) == "true")
                {
                        EnableAppStyling = true;
                }

                string sStyleSetName = configSettings["styleSetName"] as string;
                if (sStyleSetName != null)
                {
                    // "default" in any case, such as "DEFAULT", becomes empty here, while the
                    // setter alone matches only the exact text "Default".
                    StyleSetName = sStyleSetName.ToLower(CultureInfo.InvariantCulture).Equals("default") ? string.Empty : sStyleSetName;
                }

                string sStyleSetPath = configSettings["styleSetPath"] as string;

                if (sStyleSetPath != null && sStyleSetPath.Length > 0)
                {
                    // For example, "~/styles" becomes "~/styles/"; an empty value is skipped, so
                    // the path stays "~/ig_res/".
                    if (sStyleSetPath[sStyleSetPath.Length - 1] != '/')
                        sStyleSetPath += '/';

                    StyleSetPath = sStyleSetPath;
                }

                // This runs even when the key is absent, and then sets the override to null.
                ImageDirectoryOverride = configSettings["imageDirectory"] as string;
            }
            bInitialized = true;
        }
        public bool EnableAppStyling
        {
            get {
                // ALWAYS enable AppStyling 
                return true;
            }
            set {
                if (value != enableAppStyling) {
                        enableAppStyling = value;
                    }
                }
        }
        public string StyleSetName
        {
            get { return styleSetName; }
            set
            {
                if (value != styleSetName)
                {
                    // The match is case-sensitive, so "default" is stored unchanged.
                    if (value == "Default")
                    {
                        value = "";
                    }

                    styleSetName = value;
                }
                
            }
        }
        public string StyleSetPath
        {
            get { return styleSetPath; }
            set
            {
                if (value != styleSetPath)
                {
                    // value must not be null, because EndsWith is called on it; "~/res" is stored
                    // as "~/res/".
                    if (!value.EndsWith("/"))
                    {
                        value = value = value + "/";
                    }

                    styleSetPath = value;
                }
                
            }
        }
        internal string ImageDirectoryOverride
        {
            get { return imageDirectoryOverride; }
            set { if (value != imageDirectoryOverride)
                {
                   imageDirectoryOverride = value;
                }
            }
        }
        /// <summary>
        /// Outside design mode, control and its Page must not be null; in design mode the result is
        /// an empty string.
        /// </summary>
        public virtual string ResolveUrlPath(string urlPath, System.Web.UI.Control control)
        {
            string absPath = string.Empty;
            if (!DesignMode)
            {
                    absPath = control.Page.ResolveUrl(urlPath);
            }
            absPath.Replace("//","/");
            return absPath;
        }

    }
}
