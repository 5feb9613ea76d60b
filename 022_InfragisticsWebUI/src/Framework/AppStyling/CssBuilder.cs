/*
 * Gathers stylesheet links for a page's styled controls and writes them out as <link> tags, either
 * into the page header during PreRender or straight into the Render output. GetCssBuilder gives
 * out one builder per request through HttpContext.Items; when there is no context, it keeps one
 * builder per page in a static array. Controls call OnInit, then OnPreRender, then OnRender. In
 * the normal case, the first OnPreRender initializes styles for the registered controls, emits the
 * links gathered so far and sets useRender. From then on, AddCssLink queues links for a single
 * write in OnRender. In design mode, controls are tracked as ControlDesignWrapper entries and
 * their styles are rebuilt on every render.
 */
#region Using

using System;
using System.Web;
using System.Collections;
using System.ComponentModel.Design;
using System.Text;
using System.Globalization;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion //Using

namespace Infragistics.Web.UI.Framework.AppStyling
{
    #region CssBuilder

    internal class CssBuilder 
    {
        /// <summary>
        /// Key of the per-request builder in HttpContext.Items, and also the key of the client
        /// script block registered in WriteStyleBlock.
        /// </summary>
        internal const string RegistrationKey = "IG_APP_CSS_OUT_AIKIDO";

        private const string CssValueRunFormat = "ig_{0}";
        private const string CssValueDesignFormat = "ig_{0}_{1}";
        private const string SharedCssLinks = "IG_SHARED_CSS_LINKS";

        private System.Web.UI.Page page;
        /// <summary>
        /// At runtime this holds the registered controls; in design mode it holds
        /// ControlDesignWrapper entries instead, which GetControlDesignWrapper and Asm rely on.
        /// </summary>
        private ArrayList controls;
        private ArrayList cssLinks;
        private ArrayList cssLinksOnRender;
        /// <summary>
        /// useRender means links are emitted in OnRender rather than into the header; finished
        /// makes sure OnRender writes only once.
        /// </summary>
        private bool useRender, finished, design;

        /// <summary>
        /// Registry of builders used when there is no HttpContext, matched by page; it is nulled
        /// whenever a context is available.
        /// </summary>
        private static CssBuilder[] staticArray;
        /// <summary>
        /// Time of the last full reset of staticArray, used for the five-hour expiry in
        /// GetCssBuilder.
        /// </summary>
        private static DateTime staticTime = DateTime.Now;
        private AppStylingManager asm;

        #region Constructor

        private CssBuilder(System.Web.UI.Page page, bool design)
        {
            this.page = page;
            this.design = design;
        }

        internal CssBuilder() 
        {
            this.page = null;
        }

        #endregion //Constructor

        //[ Static Methods]
        #region Methods

        internal static CssBuilder GetRuntimeCssBuilder()
        {
            return CssBuilder.GetCssBuilder(null, false);
        }

        /// <summary>
        /// The cached request builder is returned even when control is null, so
        /// GetRuntimeCssBuilder only gets null when no builder exists yet for the request.
        /// </summary>
        internal static CssBuilder GetCssBuilder(System.Web.UI.Control control, bool design)
        {
            HttpContext context = HttpContext.Current;
            CssBuilder cssbuilder = null;
            bool bPerfectSite = context != null && context.Items != null;

            if (bPerfectSite)
            {
                cssbuilder = context.Items[RegistrationKey] as CssBuilder;
                // With a request context the static array is never used, so it is dropped to
                // release the pages it references.
                CssBuilder.staticArray = null;

                if (cssbuilder != null)
                    return cssbuilder;
            }

            // Search Array List for entry matching current page
            if (control == null) 
                return null;

            System.Web.UI.Page page = control.Page;

            if (page == null) 
                return null;

			// Linear search for a builder already made for this page; cssbuilder is reset to null
			// after each miss, so it is null after the loop.
			int indexArray = -1, iCount = CssBuilder.staticArray == null ? 0 : CssBuilder.staticArray.Length;

			while ((++indexArray) < iCount)
			{
				cssbuilder = staticArray[indexArray];
                if (cssbuilder.page == page)
                    return cssbuilder;

                cssbuilder = null;
            }

            if (cssbuilder == null)
                cssbuilder = new CssBuilder(page, design);

            // Inside a request the new builder is cached for later calls, and the static array is
            // left empty.
            if (bPerfectSite)
            {
                context.Items[RegistrationKey] = cssbuilder;
                CssBuilder.staticArray = null;
                return cssbuilder;
            }

            // Cleanup array by removing pages with no Site (which are no longer in use)
            int oldCount = iCount;

            // Compacts the array in place by shifting entries left over each builder whose page
            // has no Site, then stepping the index back so the shifted entry is checked too.
            // iCount ends as the number of entries kept.
            indexArray = -1;

			while ((++indexArray) < iCount)
			{
                if (CssBuilder.staticArray[indexArray].page.Site == null)
                {
                    int x = indexArray;
                    --iCount;
                    while (++x <= iCount)
                        CssBuilder.staticArray[x - 1] = CssBuilder.staticArray[x];
                    indexArray--;
                }
            }

            // Exactly one stale entry was removed: reuse its slot
            if (oldCount - iCount == 1) 
            {
                // If exactly one entry was removed, the array still has room at index iCount. For
                // example, length 3 with entry 1 stale shifts to 2 live entries, and the new
                // builder goes in slot 2 without reallocating.
                CssBuilder.staticArray[iCount] = cssbuilder;
                return cssbuilder;
            }

            // Keep only the most recent instances (quick and dirty GC)
            DateTime now = DateTime.Now - new TimeSpan(5, 0, 0);

            // Starts over with an empty list when nothing is kept, when more than 20 entries
            // remain, or when the last reset was over five hours ago; staticTime is then
            // restarted.
            if (iCount < 1 || iCount > 20 || now > staticTime)
            {
                iCount = 0;
                staticTime = DateTime.Now;
            }

            // Add the new css to static array
            CssBuilder[] newStaticArray;

            if (iCount == 0)
            {
                newStaticArray = new CssBuilder[]{ cssbuilder };
            }
            else
            {
                // Copies the iCount kept entries into a new array one slot longer and puts the new
                // builder last.
                newStaticArray = new CssBuilder[iCount + 1];

                newStaticArray[iCount] = cssbuilder;

                while (iCount-- > 0)
                    newStaticArray[iCount] = CssBuilder.staticArray[iCount];
            }

            CssBuilder.staticArray = newStaticArray;

            return cssbuilder;
        }
        #endregion //Methods

        // End [Static Methods]

        // [Object Methods]

        #region Methods

        internal void OnInit(Control control)
        {
            // Design mode only registers a wrapper and resets its CssIndex; no Load handler is
            // hooked.
            if (design)
            {
                CssBuilder.ControlDesignWrapper wrapper = this.GetControlDesignWrapper(control, true);
                wrapper.CssIndex = 0;
                return;
            }
            else
            {
                control.Load += new EventHandler(Control_Load);
                
                if (controls == null) 
                    controls = new ArrayList();
                
                // Each control is registered once even if OnInit runs again.
                if (controls.IndexOf(control) < 0) 
                    controls.Add(control);
            }
        }

        #region Control_Load

        /// <summary>
        /// During an ASP.NET AJAX async postback the header cannot be updated, so useRender
        /// switches every builder step to the render path.
        /// </summary>
        private void Control_Load(object sender, EventArgs e)
        {
            System.Web.UI.Page page = ((System.Web.UI.Control)sender).Page;

            if (page != null)
            {
                ScriptManager sm = ScriptManager.GetCurrent(page);

                if (sm != null && sm.IsInAsyncPostBack)
                    this.useRender = true;
            }
        }

        #endregion //Control_Load

        /// <summary>
        /// At runtime, the first call handles all registered controls at once and then clears the
        /// list, so later calls find controls null and only reach the flush step.
        /// </summary>
        internal void OnPreRender(Control control)
        {
            if (design)
                return;

            if (controls != null) 
            {
                foreach (Control c in controls) 
                {
                    Control temp = c;
                    // i runs from 0 to 4 while checking the control and up to four ancestors; it
                    // is set to 100 as soon as one is hidden, and 100 means skip.
                    int i;

                    // User may have hidden control at some point in lifecycle
                    for (i=-1;++i < 5;)
                    {
                        if (temp == null)
                            break;
        
                        if (!temp.Visible)
                        {
                            i = 100;
                            break;
                        }

                        temp = temp.Parent;
                    }

                    if (i < 100 && !this.useRender)
                    {
                        IControlMain cm = c as IControlMain;

                        if (cm != null)
                        {
                            RunBot bot = cm.RunBot;
                            IProvideAppStyling ias = bot;

                            if (ias != null)
                                ias.InitializeStyles();
                        }
                    }
                }

                // The list is kept when useRender is set, so each control can still be initialized
                // in its own OnPreRender call below.
                if (!this.useRender)
                    controls = null;
            }

            if (this.useRender)
            {
                // Initializes only the calling control, and only if it is still registered, then
                // unregisters it so it is not handled twice.
                if (controls != null && controls.IndexOf(control) >= 0)
                {
                    IControlMain cm = control as IControlMain;

                    if (cm != null)
                    {
                        RunBot bot = cm.RunBot;
                        IProvideAppStyling ias = bot;

                        if (ias != null)
                            ias.InitializeStyles();
                    }
                }

                if (controls != null)
                    controls.Remove(control);
            }
            else
            {
                StringBuilder html = new StringBuilder();	
                html = this.InsertLinks(html);

                // Set after the header links are built, so AddCssLink calls from here on also go
                // to cssLinksOnRender and are written by OnRender.
                this.useRender = true;

                this.WriteStyleBlock(control, html, null);
            }
        }

        /// <summary>
        /// In design mode a control's styles are cleared and rebuilt on every render. Only a
        /// control without IControlMain falls through to the runtime path.
        /// </summary>
        internal void OnRender(Control control, HtmlTextWriter writer)
        {
            if (design)
            {
                this.ResetControlDesignStyles(control);

                IControlMain cm = control as IControlMain;

                if (cm != null)
                {
                    RunBot bot = cm.RunBot;
                    IProvideAppStyling ias = bot;

                    if (ias != null)
                        ias.InitializeStyles();

                    return;
                }
            }

            if (!this.useRender || finished) 
                return;

            // Marked finished before the HTML is built, so only the first OnRender call of the
            // page writes anything, even if it writes nothing.
            this.finished = true;

            StringBuilder html = new StringBuilder();	
            html = this.InsertLinks(html);

            this.WriteStyleBlock(control, html, writer);
        }

        #region Asm

        /// <summary>
        /// Lazily creates the styling manager from the first registered control, unwrapping a
        /// design wrapper when there is one. It uses the design variant when there is no
        /// HttpContext.
        /// </summary>
        internal AppStylingManager Asm
        {
            get 
            {
                if (this.asm == null)
                {
                    WebControl wc = null;
                    ControlDesignWrapper cdw = null;

                    if (this.controls != null && this.controls.Count > 0)
                    {
                        cdw = this.controls[0] as CssBuilder.ControlDesignWrapper;

                        if (cdw != null)
                            wc = cdw.Control as WebControl;
                        else
                            wc = this.controls[0] as WebControl;
                    }

                    if (System.Web.HttpContext.Current == null)
                        this.asm = new AppStylingManagerDesign(wc);
                    else
                        asm = new AppStylingManager(wc);

                    this.asm.EnsureInitialized(wc);
                }

                return this.asm; 
            }
        }

        #endregion //Asm

        #region AddCssLink

        /// <summary>
        /// Links are stored lowercased (invariant culture), so duplicate checks ignore case.
        /// </summary>
        internal void AddCssLink(string href, bool highPriority)
        {
            if (href == null || href.Length == 0)
                return;

            href = href.ToLower(System.Globalization.CultureInfo.InvariantCulture);

	        // Shared ig_shared.css links are recorded request-wide by IsCssLinkExists and never
	        // enter cssLinks.
	        if (this.IsCssLinkExists(href))
                return;

            if (this.cssLinks == null)
                this.cssLinks = new ArrayList();

            foreach (string s in cssLinks)
            {
                if (s.Equals(href))
                    return;
            }

            if (this.useRender && this.cssLinksOnRender == null)
                this.cssLinksOnRender = new ArrayList();

            // InsertLinks keeps list order in the output, so high-priority links end up written
            // after the others and their rules take precedence. The same order is mirrored into
            // cssLinksOnRender once useRender is set.
            if (highPriority) 
            {
                // Add at the end of total list (fancy term for render referenced links)
                cssLinks.Add(href);

                if (this.useRender)
                    this.cssLinksOnRender.Add(href);
            } 
            else 
            {
                // Add at the beginning of total list
                cssLinks.Insert(0, href);

                if (this.useRender)
                    this.cssLinksOnRender.Insert(0, href);
            }
        }

        #region IsCssLinkExists

        /// <summary>
        /// Returns true for any link containing ig_shared.css, whether it is new or already known.
        /// It records the link in a request-wide '|'-separated string, and any exception yields
        /// false.
        /// </summary>
        private bool IsCssLinkExists(string link)
        {
            try 
            {
                HttpContext context = HttpContext.Current;

                if (context == null || context.Items == null)
                    return false;

                if (link.IndexOf("ig_shared.css") < 0)
                    return false;

                string sharedCssLinks = context.Items[SharedCssLinks] as string;

                if (sharedCssLinks == null)
                {
                    context.Items[SharedCssLinks] = link;
                    return true;
                }

                // A match counts only at the start of the string or right after a separator.
                // Otherwise the link is appended as "old|new".
                int index = sharedCssLinks.IndexOf(link);

                // Already registered
                if (index == 0 || (index > 0 && sharedCssLinks[index - 1] == '|'))	
                    return true;

                // Else default behavior - add new css file to links.
                context.Items[SharedCssLinks] = string.Format(CultureInfo.InvariantCulture, "{0}|{1}", new object[] { sharedCssLinks, link });
                return true;
            } 
            catch(Exception) 
            {
                // Ignore
            }
            
            return false;
        }

        /// <summary>
        /// Builds &lt;link&gt; tags for the shared links not yet emitted and marks them emitted by
        /// storing them with a trailing '|'.
        /// </summary>
        private string BuildSharedCssLinks()
        {
            try
            {
                HttpContext context = HttpContext.Current;

                if (context == null || context.Items == null)
                    return null;

                string sharedCssLinks = context.Items[SharedCssLinks] as string;

                int len = sharedCssLinks == null ? 0 : sharedCssLinks.Length;

                // A trailing '|' means nothing new was added since the last emit, and strings
                // under 8 characters are treated as empty.
                if (len < 8 || sharedCssLinks[len - 1] == '|')
                    return null;

                // After an emit, new links follow a double separator. For example, "a.css|" plus
                // c.css gives "a.css||c.css", and only "c.css" is emitted and stored as "c.css|".
                int index = sharedCssLinks.IndexOf("||");

                if (index > 0)
                    sharedCssLinks = sharedCssLinks.Substring(index + 2);

                len = sharedCssLinks.Length;

                if (len < 8)
                    return null;

                string[] list = sharedCssLinks.Split('|');
                len = list.Length;
                StringBuilder sb = new StringBuilder();

                // The tags are written from the last list entry to the first.
                while (len-- > 0) 
                    sb.Append("\r\n<link href=\"").Append(list[len]).Append("\" type=\"text/css\" rel=\"stylesheet\" />");

                context.Items[SharedCssLinks] = string.Format(CultureInfo.InvariantCulture, "{0}|", new object[] { sharedCssLinks });
                return sb.ToString();
            } 
            catch(Exception) 
            {
                // Ignore
            }
            
            return null;
        }
        #endregion //IsCssLinkExists

        #endregion //AddCssLink

        internal ArrayList GetControlDesignStyles(Control control)
        {
            if (this.design && control != null)
            {
                ControlDesignWrapper cdw = this.GetControlDesignWrapper(control, false);

                if (cdw != null)
                    return cdw.Styles;
            }

            return null;
        }

        internal void ResetControlDesignStyles(Control control)
        {
            if (this.design && control != null) 
            {
                ControlDesignWrapper wrapper = this.GetControlDesignWrapper(control, false);

                if (wrapper != null && wrapper.Styles != null) 
                    wrapper.Styles.Clear();
            }
        }

        /// <summary>
        /// Finds the wrapper for a control by reference; when create is true and none exists, it
        /// appends one whose Index is its position in the list.
        /// </summary>
        private ControlDesignWrapper GetControlDesignWrapper(Control control, bool create)
        {
            if (this.controls != null)
            {
                foreach (ControlDesignWrapper wrapper in this.controls) 
                {
                    if (wrapper.Control == control)
                        return wrapper;
                }
            }

            if (!create)
                return null;

            if (this.controls == null) 
                this.controls = new ArrayList();

            ControlDesignWrapper cdw =  new ControlDesignWrapper(control, this.controls.Count);
            this.controls.Add(cdw);

            return cdw;
        }

        #region InsertLinks

        /// <summary>
        /// At render time only the links queued after PreRender are used; before that, the full
        /// list is used.
        /// </summary>
        private StringBuilder InsertLinks(StringBuilder html)
        {
            ArrayList list = this.useRender 
                ? this.cssLinksOnRender 
                : this.cssLinks;  //list is only on render - onrender is list from pre render.

            // Walks the list backward and prepends each tag, so the finished string keeps list
            // order.
            for (int j = list == null ? 0 : list.Count; --j >= 0;) 
            {
                string item = list[j] as string;

		        if (item != null) 
                {
                    if (html == null)
                        html = new StringBuilder();

                    // prefix with a link tag and set href to link
                    html.Insert(0, "\r\n<link href=\"\" type=\"text/css\" rel=\"stylesheet\" />");
                    // Offset 14 is just past href=" in the prepended template (\r\n counts as 2
                    // characters), so the link lands between the empty quotes.
                    html.Insert(14, item);
                }
	        }

            return html;
        }
        #endregion //InsertLinks

        #region WriteStyleBlock

        private void WriteStyleBlock(Control control, StringBuilder html, HtmlTextWriter writer)
        {
            // Anything under 10 characters cannot hold a link tag, so nothing is written.
            if (html == null || html.Length < 10) 
                return;

            System.Web.UI.Page page = control.Page;

	        // This code adds the ig style declarations at the beginning of the HTML
	        // document's head section.  This way, any rules declared in the page will
	        // override the ig styles.
	        HtmlHead head = page == null ? null : page.Header;

            // The header is changed only when there is no writer, that is, when called from
            // PreRender.
            if (head != null && writer == null)
            {
                try
                {
                    ControlCollection controls = head.Controls;
                    LiteralControl link = new LiteralControl(html.ToString());

                    // Insert the link in the head after the shared css link
                    // but before any other css links
                    int last = controls.Count - 1;
                    int i;

                    // Scans the header controls from the end for a literal containing an
                    // ig_shared.css link tag.
                    for (i = last; i >= 0; i--)
                    {
                        string text = controls[i] is LiteralControl ? ((LiteralControl)controls[i]).Text : string.Empty;

                        int index = text.IndexOf("ig_shared.css");

                        if (index > 0)
                        {
                            // Looks for the '>' after the name and the '<' before it, then checks
                            // that the text between them, minus the character just before '>',
                            // looks like a single link element with an href.
                            int lIndex = text.IndexOf('>', index + 12);
                            int stArIndex = index;

                            while (stArIndex-- > 0)
                            {
                                if (text[stArIndex] == '<')
                                    break;
                            }

                            if (lIndex > 0 && stArIndex > 0)
                            {
                                text = text.Substring(stArIndex + 1, lIndex - stArIndex - 2);

                                if (text.IndexOf('>') < 0 && text.IndexOf('>') < 0 && text.IndexOf("link ") >= 0 && text.IndexOf("href=") > 0)
                                {
                                    // If the match is the last header control, the new links are
                                    // appended after it; otherwise the loop stops with i at the
                                    // match.
                                    if (i != last)
                                        break;

                                    controls.Add(link);
                                    link = null;
                                    break;
                                }
                            }
                        }
                    }

                    // Moves i to just after the matched control, or to 0 when no match was found
                    // (i left at -1), so the new links go after the shared link or first in the
                    // header.
                    i++;

                    if (link != null)
                        controls.AddAt(i, link);

                    string sharedCssLinks = this.BuildSharedCssLinks();

                    // Shared links go at index 0, ahead of everything else in the header.
                    if (sharedCssLinks != null)
                        controls.AddAt(0, new LiteralControl(sharedCssLinks));

                    return;
                }
                catch(Exception) 
                {
                    // Ignore
                    writer = null;
                }
            }

            // If not so perfect situation, write styles by whatever means necessary
            if (writer != null) 
            {
                // In case the css is written out without a head tag then 
                // add an invisible element so the style rules will be applied
                writer.Write("\r\n<span style=\"display:none\">&nbsp;</span>");

                string sharedCssLinks = this.BuildSharedCssLinks();

                if (sharedCssLinks != null)
                    writer.Write(sharedCssLinks);

                writer.Write(html.ToString());
            }
            else if (page != null) 
            {
                string sharedCssLinks = this.BuildSharedCssLinks();

                if (sharedCssLinks != null)
                    page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder), CssBuilder.SharedCssLinks + "_Bot", sharedCssLinks);

                // The shared links and the style links use separate keys, so both blocks are
                // registered.
                page.ClientScript.RegisterClientScriptBlock(typeof(CssBuilder), CssBuilder.RegistrationKey, html.ToString());
            }
        }
        #endregion //WriteStyleBlock

        #endregion //Methods

        #region ControlDesignWrapper

        /// <summary>
        /// Per-control design-time entry: Styles is cleared before each design render, and Index is
        /// the control's position at registration.
        /// </summary>
        private class ControlDesignWrapper 
        {
            internal Control Control;
            internal ArrayList Styles;
            internal int Index;
            internal int CssIndex;

            internal ControlDesignWrapper(Control control, int index)
            {
                this.Control = control;
                this.Index = index;
                this.Styles = new ArrayList();
            }
        }
        #endregion //ControlDesignWrapper
    }
    #endregion //CssBuilder
}
