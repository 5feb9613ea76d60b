/*
 * Server-side paging for the grid: it keeps page size, page index, pager placement and link texts
 * in keyed property storage, and it narrows the data source's row window to the current page
 * before each bind. A page change can come from a client callback action (OnAction), from an item
 * command (OnItemCommand) or from a crawler's query string (OnLoad). Each of these sets PageIndex,
 * whose setter asks the grid to rebind while paging is enabled. DataBinding then offsets
 * StartRowIndex and sets MaximumRows, and DataBound moves an index that lies past the data back to
 * the last page. Rendering writes a pager div above the rows, below them or both, as
 * PagerAppearance decides. The handlers are attached by EnsureHandledEvents once the grid is
 * initialized and detached in OnUnload.
 */
namespace Infragistics.Web.UI.GridControls
{
    #region using


    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web.UI;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using Infragistics.Web.UI.Framework.Data;
    using Infragistics.Web.UI.Framework;

    using Infragistics.Web.UI.Framework.AppStyling;
    using System.Web.UI.HtmlControls;
    #endregion

    /// <summary>
    /// Provides paging capabilities for the igWebDataGrid.
    /// </summary>
    [LocalizedDisplayName("BHVR_Paging")]
    [LocalizedDescription("BHVRD_Paging")]
    public class Paging :
        GridBehavior, IPaging, IBehaviorInterface, ITemplateBehavior
    {

        #region Constants

        /// <summary>
        /// Value returned by Name.
        /// </summary>
        internal const string BehaviorName = "Paging";

        /// <summary>
        /// Short keys for GetValue/SetValue storage. Each property reads its own key with its own
        /// default, so the keys must stay distinct.
        /// </summary>
        private const string PAGESIZE = "P0";
        private const string PAGERMODE = "P1";
        private const string CURRENTINDEXCSSCLASS = "P2";
        private const string PAGELINKCSSCLASS = "P3";
        private const string PAGERCSSCLASS = "P4";
        private const string PAGE_INDEX = "P5";
        private const string PAGER_APPEARANCE = "P6";
        private const string ENABLE_AJAX_PAGING = "P7";
        private const string NEXT_PAGE_TEXT = "P8";
        private const string PREVIOUS_PAGE_TEXT = "P9";
        private const string FIRST_PAGE_TEXT = "P10";
        private const string LAST_PAGE_TEXT = "P11";
        private const string QUICK_PAGES = "P12";
        #endregion

        #region Members

        /// <summary>
        /// Set only by OnPageIndexChanged and written to the client as "pic" by
        /// SaveClientProperties.
        /// </summary>
        private bool _isPageIndexChanged;
        /// <summary>
        /// Cached by RenderPager and read by both RenderPageLink overloads, so page links may only
        /// be rendered from inside RenderPager, after this field is set.
        /// </summary>
        private StyleBot _styleBot;
        /// <summary>
        /// The handler instances are kept so that EnsureHandledEvents does not subscribe twice and
        /// so that DisconnectEvents can remove exactly the delegates it added.
        /// </summary>
        private GridBehaviorEvents.BeforeContentRenderHandler _beforeContentEvent;
        private GridBehaviorEvents.AfterContentRenderHandler _afterContentEvent;
        private GridBehaviorEvents.DataBindingHandler _dataBinding;
        private GridBehaviorEvents.DataBoundHandler _dataBound;
        private GridBehaviorEvents.ResetToDefaultHandler _resetToDefault;

        /// <summary>
        /// Filled lazily by the DataView property. CalculatePageCount does not use this cache and
        /// calls Grid.GetDataView directly.
        /// </summary>
        private DataSourceObjectView _dataView;

        /// <summary>
        /// HasPagerTemplate tests the container, not the template, so these two fields are
        /// independent.
        /// </summary>
        private ITemplate _pagerTemplate;
        private TemplateContainer _pagerTemplateContainer;


        /// <summary>
        /// Positions matter: 0 is used for the pager div in RenderPager, 1 for the current page
        /// link and 2 for the other page links in RenderPageLink.
        /// </summary>
        private RoleInfo[] _roleInfos = new RoleInfo[]
		{
			new RoleInfo("Pager", -1, null, 0),
			new RoleInfo("PageCurrent", -1, null, 100),
            new RoleInfo("PageLink", -1, null, 0)
		};

        #endregion

        #region Overrides

        /// <summary>
        /// Returns a Behavior Name
        /// </summary>
        public override string Name
        {
            get { return BehaviorName; }

        }

        /// <summary>
        /// Controls whether the behavior is enabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // A change forces a rebind because DataBinding narrows the row window only while
                // Enabled is true.
                base.Enabled = value;
                if (this.Grid != null)
                    this.Grid.RequireDataBinding(true);
            }
        }

        /// <summary>
        /// Performs actions that require the DataGrid to be completely initialized.
        /// </summary>
        protected override void OnLoad()
        {
            // Subscribing here works because the grid is initialized by now; before initialization
            // EnsureHandledEvents returns without doing anything.
            this.EnsureHandledEvents();

            // Crawler pager links carry the page in the query string under "<ClientID>_page". A
            // value that is not an integer, or is negative, is ignored and leaves the current
            // index as it is; one past the last page is moved to the last page in DataBound,
            // since the page count is known only once the grid is bound.
            if (this.Grid.RunBot.DesignMode == false)
            {
                // For a ClientID of grid1 the key is "grid1_page", the same form that
                // RenderSeoPageLink writes into its hrefs.
                string queryKeyName = string.Format("{0}_page", this.Grid.ClientID);
                string pageIndexStr = this.Grid.Page.Request.QueryString[queryKeyName];
                int pageIndex;
                if (!string.IsNullOrEmpty(pageIndexStr) && int.TryParse(pageIndexStr, out pageIndex)
                    && pageIndex >= 0)
                {
                    this.PageIndex = pageIndex;
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly, from OnLoad and from the PagerAppearance setter. It attaches
        /// the render handlers that PagerAppearance needs and drops the one a change from Both to
        /// Top, or from Both to Bottom, leaves unused.
        /// </summary>
        private void EnsureHandledEvents()
        {
            // If the grid is not ready or paging is off, a PagerAppearance set now is only stored,
            // and OnLoad subscribes later.
            if (this.Grid == null || !this.Grid.IsInitialized || !Enabled)
                return;

            if (this.PagerAppearance == PagerAppearance.Top || this.PagerAppearance == PagerAppearance.Both)
            {
                if (_beforeContentEvent == null)
                {
                    _beforeContentEvent = new GridBehaviorEvents.BeforeContentRenderHandler(this.RenderTop);
                    this.Grid.BehaviorEvents.BeforeContentRender += _beforeContentEvent;
                }

                // With Top alone, a bottom handler left over from Both would render a second
                // pager, so it is removed.
                if (this.PagerAppearance == PagerAppearance.Top && _afterContentEvent != null)
                {
                    this.Grid.BehaviorEvents.AfterContentRender -= _afterContentEvent;
                    _afterContentEvent = null;
                }

            }

            if (this.PagerAppearance == PagerAppearance.Bottom || this.PagerAppearance == PagerAppearance.Both)
            {
                if (_afterContentEvent == null)
                {
                    _afterContentEvent = new GridBehaviorEvents.AfterContentRenderHandler(this.RenderBottom);
                    this.Grid.BehaviorEvents.AfterContentRender += _afterContentEvent;
                }

                // The same pruning in the other direction: with Bottom alone, a top handler left
                // over from Both is removed.
                if (this.PagerAppearance == PagerAppearance.Bottom && _beforeContentEvent != null)
                {
                    this.Grid.BehaviorEvents.BeforeContentRender -= _beforeContentEvent;
                    _beforeContentEvent = null;
                }
            }

            // The binding, bound and reset handlers are attached whatever the pager placement is,
            // because paging the data does not depend on where the pager is drawn.
            if (this._dataBinding == null)
            {
                this._dataBinding = new GridBehaviorEvents.DataBindingHandler(this.DataBinding);
                this.Grid.BehaviorEvents.DataBinding += this._dataBinding;
            }

            if (this._dataBound == null)
            {
                this._dataBound = new GridBehaviorEvents.DataBoundHandler(this.DataBound);
                this.Grid.BehaviorEvents.DataBound += this._dataBound;
            }

            if (this._resetToDefault == null)
            {
                this._resetToDefault = new GridBehaviorEvents.ResetToDefaultHandler(this.BehaviorEvents_ResetToDefault);
                this.Grid.BehaviorEvents.ResetToDefault += this._resetToDefault;
            }
        }

        /// <summary>
        /// Each field is cleared after its handler is unsubscribed, so a later EnsureHandledEvents
        /// subscribes again instead of assuming the handler is still attached.
        /// </summary>
        private void DisconnectEvents()
        {
            if (this._beforeContentEvent != null)
            {
                this.Grid.BehaviorEvents.BeforeContentRender -= this._beforeContentEvent;
                this._beforeContentEvent = null;
            }

            if (this._afterContentEvent != null)
            {
                this.Grid.BehaviorEvents.AfterContentRender -= this._afterContentEvent;
                this._afterContentEvent = null;
            }

            if (this._dataBinding != null)
            {
                this.Grid.BehaviorEvents.DataBinding -= this._dataBinding;
                this._dataBinding = null;
            }

            if (this._resetToDefault != null)
            {
                this.Grid.BehaviorEvents.ResetToDefault -= this._resetToDefault;
                this._resetToDefault = null;
            }

            if (this._dataBound != null)
            {
                this.Grid.BehaviorEvents.DataBound -= this._dataBound;
                this._dataBound = null;
            }
        }


        /// <summary>
        /// 	<para>Registers all script files.</para>
        /// </summary>
        /// <param name="scriptReferences">List<ScriptReference></param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            // The base scripts are registered first, then the paging client script from this
            // assembly.
            base.RegisterScripts(scriptReferences);

            //Add Javascript
            ScriptReference script = new ScriptReference();
            script.Assembly = this.GetType().Assembly.FullName;
            // FrameworkAssemblyRef.IsDebug picks one of two embedded resource names for the same
            // script.
            script.Name = (FrameworkAssemblyRef.IsDebug)
                    ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridPaging.js"
                    : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridPaging.js";
            scriptReferences.Add(script);
        }

        /// <summary>
        /// 	Releases resources used by the control prior to unload
        /// </summary>
        protected override void OnUnload()
        {
            // Detaches every grid event handler this behavior attached.
            DisconnectEvents();
        }

        /// <summary>
        /// Number of Roles supported by this Behavior.
        /// </summary>
        /// <returns>The count</returns>
        protected override int GetRoleCount()
        {
            return _roleInfos.Length;
        }

        /// <summary>
        /// Retrieves theme role information by index.
        /// </summary>
        /// <param name="index">The index of the role to retrieve.</param>
        /// <returns>Role information</returns>
        protected override RoleInfo GetRoleInfo(int index)
        {
            // An out-of-range index returns null. The callers in this class only pass 0, 1 or 2.
            if (index < 0 || index >= this.GetRoleCount())
                return null;

            return _roleInfos[index];
        }

        /// <summary>
        /// Paging requires the grid to do data binding.
        /// </summary>
        protected override bool RequiresDataBinding { get { return true; } }

        #endregion

        #region Properties

        #region Public

        /// <summary>
        /// Gets/sets the number of items displayed per page.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(8)]
        [LocalizedDescription("LD_WDG_PAGER_P_PageSize")]
        public int PageSize
        {
            get
            {
                // Defaults to 8 rows per page when nothing is stored.
                return this.GetValue<int>(PAGESIZE, 8);
            }
            set
            {
                // A zero or negative value is dropped without error and the old size stays.
                // Because of this, the setter never stores a zero divisor for CalculatePageCount.
                if (value <= 0)
                    return;

                SetValue(PAGESIZE, value);

                // A new size moves every page boundary, so the grid must bind again.
                if (this.Enabled && this.Grid != null)
                    Grid.RequireDataBinding(true);
            }
        }

        ///<summary>
        /// 		<para>Returns the number of items to be displayed on the current page.</para>
        /// 	</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageSize
        {
            // On the last page, or past it, the size is the remainder. With 20 records and size 8,
            // PageCount is 3, and page 2 gets 20 - 2*8 = 4. With 16 records, the last page gets 16
            // - 8 = 8.
            get
            {
                int pageCount = this.PageCount;
                // The record count here comes from DataAdapter.GetRecordCount, while PageCount
                // counts DataAdapter.Records.
                if (PageIndex >= pageCount - 1 && DataView != null)
                    return DataView.DataAdapter.GetRecordCount() - (pageCount - 1) * this.PageSize;

                return this.PageSize;
            }
        }

        /// <summary>
        /// Gets/sets the location of the pager.
        /// </summary>
        [DefaultValue(typeof(PagerAppearance), "Bottom")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WDG_PAGER_P_PagerAppearance")]
        [NotifyParentProperty(true)]
        public PagerAppearance PagerAppearance
        {
            get
            {
                // Stored as an int and cast back. The default is Bottom.
                return (PagerAppearance)this.GetValue<int>(PAGER_APPEARANCE, (int)PagerAppearance.Bottom);
            }
            set
            {
                this.SetValue(PAGER_APPEARANCE, (int)value);
                // Re-subscribes the top and bottom render handlers so that they match the new
                // placement.
                this.EnsureHandledEvents();
            }
        }

        /// <summary>
        /// Gets/sets the display mode of the pager.
        /// </summary>
        [LocalizedDescription("LD_WDG_PAGER_P_PagerMode")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(typeof(PagerMode), "Numeric")]
        [NotifyParentProperty(true)]
        public PagerMode PagerMode
        {
            get
            {
                return (PagerMode)this.GetValue<int>(PAGERMODE, (int)PagerMode.Numeric);
            }
            set
            {
                // Only the rendering depends on the mode, so no rebind is requested here.
                SetValue(PAGERMODE, (int)value);
            }
        }

        /// <summary>
        /// Gets/sets the current page index. The page index is zero-based, so the first page is index 0.
        /// </summary>
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_PAGER_P_PageIndex")]
        public int PageIndex
        {

            get
            {
                // Zero-based, with a default of 0.
                return this.GetValue<int>(PAGE_INDEX, 0);
            }
            set
            {
                // There is no range check here. OnItemCommand checks against PageCount before
                // setting, and DataBound pulls an index past the data back to the last page.
                SetValue(PAGE_INDEX, value);

                if (this.Enabled && this.Grid != null)
                    Grid.RequireDataBinding(true);
            }
        }

        /// <summary>
        /// Gets the current page count of the grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [LocalizedDescription("LD_WDG_PAGER_P_PageCount")]
        public int PageCount
        {
            // Recomputed on every read from the current data view, never stored.
            get { return this.CalculatePageCount(); }
        }

        private DataSourceObjectView DataView
        {
            get
            {
                // When Grid is null, null is returned and nothing is cached, so a later read tries
                // again.
                if (_dataView == null)
                {
                    if (this.Grid == null)
                        return null;

                    _dataView = Grid.GetDataView();
                }

                return _dataView;
            }
        }

        #region Styles

        /// <summary>
        /// 	<para>Gets/sets a style sheet class name which will be applied to the pager.</para>
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_WDG_PAGER_P_PagerCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string PagerCssClass
        {
            get
            {
                // Passed to the StyleBot together with the pager role index when the pager div's
                // class is built.
                return this.GetValue<string>(PAGERCSSCLASS, string.Empty);
            }
            set
            {
                SetValue(PAGERCSSCLASS, value);
            }
        }

        /// <summary>
        /// Gets/sets the css class applied to the current page index link.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WDG_PAGER_P_CurrentPageLinkCssClass")]
        public string CurrentPageLinkCssClass
        {
            get
            {
                return this.GetValue<string>(CURRENTINDEXCSSCLASS, string.Empty);
            }
            set
            {
                SetValue(CURRENTINDEXCSSCLASS, value);
            }
        }

        /// <summary>
        /// Gets/sets the css class applied to a page index link.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WDG_PAGER_P_PageLinkCssClass")]
        [DefaultValue("")]
        public string PageLinkCssClass
        {
            get
            {
                return this.GetValue<string>(PAGELINKCSSCLASS, string.Empty);
            }
            set
            {
                SetValue(PAGELINKCSSCLASS, value);
            }
        }

        /// <summary>
        /// Gets/sets the text rendered for the next page link.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("&gt;")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_PAGER_P_NextPageText")]
        public string NextPageText
        {
            get
            {
                // RenderPageLink writes this text with writer.Write as it stands, so the entity
                // default shows as a greater-than sign.
                return GetValue<string>(NEXT_PAGE_TEXT, "&gt;");
            }
            set
            {
                SetValue(NEXT_PAGE_TEXT, value);
            }
        }

        /// <summary>
        /// Gets/sets the text rendered for the previous page link.
        /// </summary>
        [LocalizedDescription("LD_WDG_PAGER_P_PreviousPageText")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("&lt;")]
        public string PreviousPageText
        {
            get
            {
                return GetValue<string>(PREVIOUS_PAGE_TEXT, "&lt;");
            }
            set
            {
                SetValue(PREVIOUS_PAGE_TEXT, value);
            }
        }

        /// <summary>
        /// Gets/sets the text rendered for the first page link.
        /// </summary>
        [DefaultValue("&lt;&lt;")]
        [LocalizedDescription("LD_WDG_PAGER_P_FirstPageText")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        public string FirstPageText
        {
            get
            {
                return GetValue<string>(FIRST_PAGE_TEXT, "&lt;&lt;");
            }
            set
            {
                SetValue(FIRST_PAGE_TEXT, value);
            }
        }

        /// <summary>
        /// Gets/sets the text rendered for the last page link.
        /// </summary>
        [DefaultValue("&gt;&gt;")]
        [LocalizedDescription("LD_WDG_PAGER_P_LastPageText")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        public string LastPageText
        {
            get
            {
                return GetValue<string>(LAST_PAGE_TEXT, "&gt;&gt;");
            }
            set
            {
                SetValue(LAST_PAGE_TEXT, value);
            }
        }

        /// <summary>
        /// Gets/sets the number of page links on either side of to the current page. 0 indicates to render all pages in the pager.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_WDG_PAGER_P_QuickPages")]
        [NotifyParentProperty(true)]
        [DefaultValue(0)]
        public int QuickPages
        {
            get
            {
                // Read by RenderNumericPager. The value 0 turns the page window off and lists
                // every page.
                return GetValue<int>(QUICK_PAGES, 0);
            }
            set
            {
                SetValue(QUICK_PAGES, value);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Protected/Internal
        #region Rendering

        /// <summary>
        /// 	<para>Handles the BeforeContentRender event to render a paging interface.</para>
        /// </summary>
        protected virtual void RenderTop(object sender, RenderEventArgs e)
        {
            HtmlTextWriter writer = e.Writer;

            // Marks this pager as the top one with an mkr value of pager_top. RenderBottom uses
            // pager_bottom for the other.
            this.Grid.RunBot.AddXAttribute(writer, "mkr", "pager_top");

            RenderPager(writer);
        }

        /// <summary>
        /// 	<para>Handles the AfterContentRender event to render a paging interface.</para>
        /// </summary>
        protected virtual void RenderBottom(object sender, RenderEventArgs e)
        {

            HtmlTextWriter writer = e.Writer;

            this.Grid.RunBot.AddXAttribute(writer, "mkr", "pager_bottom");

            RenderPager(writer);
        }

        /// <summary>
        /// Order of work: cache the StyleBot, check that the data can be paged, open a full-width
        /// div with the pager role class, then write the content. Crawlers get SEO links; otherwise
        /// a created template container is rendered; otherwise one of the PagerMode layouts is
        /// used.
        /// </summary>
        protected virtual void RenderPager(HtmlTextWriter writer)
        {
            // cache the styleBot
            this._styleBot = this.Grid.RunBot.StyleBot;

            // In design mode the check is skipped, so the designer draws a pager using the fixed
            // count of 5 from CalculatePageCount.
            if (this.Grid.RunBot.DesignMode == false)
            {
                if (this.DataView == null || !this.DataView.CanPage)
                {
                    // Outside design mode, without a pageable view, only a localized message is
                    // written and no pager div is opened.
                    writer.Write(SR.GetString("WDG_B_P_PagingNotSupported"));
                    return;
                }
            }
            RoleInfo info = this.GetRoleInfo(0);

            // Attributes added before RenderBeginTag are attached to the div that tag opens.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, this._styleBot.GetStyleClassString(info.Index, this.PagerCssClass));

            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            // The crawler test comes first, so crawlers never see the template or the PagerMode
            // layouts. They get real href links instead of spans that carry only an idx attribute.
            if (this.Grid.RunBot.UserAgent.IsWebCrawler())
            {
                this.RenderSeoPager(writer);
            }
            else
                if (this.HasPagerTemplate)
                {
                    // The template branch is taken whenever the container exists, even if
                    // InstantiateTemplates cleared it, and in that case it renders an empty
                    // container.
                    this.PagerTemplateContainer.RenderControl(writer);
                }
                else
                {

                    // A PagerMode value not listed here leaves the div empty.
                    switch (this.PagerMode)
                    {
                        case PagerMode.Numeric:
                            this.RenderNumericPager(writer);
                            break;

                        case PagerMode.NumericFirstLast:
                            this.RenderNumericFirstLastPager(writer);
                            break;

                        case PagerMode.NextPrevious:
                            this.RenderNextPreviousPager(writer, false);
                            break;

                        case PagerMode.NextPreviousFirstLast:
                            this.RenderNextPreviousPager(writer, true);
                            break;
                    }
                }
            writer.RenderEndTag();
        }

        /// <summary>
        /// Lists every page with no quick-page window. With three pages it writes 1, 2 and 3
        /// separated by non-breaking spaces.
        /// </summary>
        protected virtual void RenderSeoPager(HtmlTextWriter writer)
        {
            int pageCount = this.CalculatePageCount();
            int page = this.PageIndex;

            int start = 0;
            int end = pageCount - 1;
            for (int i = start; i <= end; i++)
            {
                this.RenderSeoPageLink(writer, i, i == page);

                if (i < pageCount - 1)
                    writer.Write("&#xa0;");
            }
        }

        /// <summary>
        /// Draws a window of QuickPages links on each side of the current page, with "..." links
        /// that jump just outside it.
        /// </summary>
        protected virtual void RenderNumericPager(HtmlTextWriter writer)
        {
            int quickPages = this.QuickPages;
            int pageCount = this.CalculatePageCount();
            int page = this.PageIndex;

            // With QuickPages 2, page 5 and 10 pages, the window starts at 3. Because the test is
            // strict, page 2 with QuickPages 2 starts at 0 and no leading "..." is drawn.
            int start = quickPages > 0 && quickPages < page ? page - quickPages : 0;
            // Continuing the example, 5 + 2 = 7 < 9, so the window ends at 7. Page 7 gives 9 < 9,
            // which is false, so the window runs to the last page, 9.
            int end = quickPages > 0 && page + quickPages < pageCount - 1 ? page + quickPages : pageCount - 1;

            // show page before ...
            if (start > 0)
            {
                // The leading "..." points at the page just before the window, page 2 in the
                // example.
                this.RenderPageLink(writer, "...", start - 1, false);
                writer.Write("&#xa0;");
            }

            for (int i = start; i <= end; i++)
            {
                this.RenderPageLink(writer, i, i == page);

                // The separator is skipped only after the very last page, not after the end of the
                // window.
                if (i < pageCount - 1)
                    writer.Write("&#xa0;");
            }

            if (end < pageCount - 1)
            {
                writer.Write("&#xa0;");
                // The trailing "..." points at the page just after the window, page 8 in the
                // example.
                this.RenderPageLink(writer, "...", end + 1, false);
            }
        }

        /// <summary>
        /// Wraps the numeric pager, including its quick-page window, with a First link (not shown
        /// on page 0) and a Last link (not shown on the last page).
        /// </summary>
        protected virtual void RenderNumericFirstLastPager(HtmlTextWriter writer)
        {
            int pageCount = this.CalculatePageCount();
            int page = this.PageIndex;

            bool showFirst = page > 0;
            bool showLast = page < pageCount - 1;

            if (showFirst)
            {
                this.RenderPageLink(writer, this.FirstPageText, 0, false);
                writer.Write("&#xa0;");
            }

            this.RenderNumericPager(writer);

            if (showLast)
            {
                writer.Write("&#xa0;");
                this.RenderPageLink(writer, this.LastPageText, pageCount - 1, false);
            }
        }

        /// <summary>
        /// Nothing is written for fewer than two pages. On page 0 of 3, only Next (and Last when
        /// renderFirstLast is true) appear. On a middle page, First, Prev, Next and Last appear in
        /// that order.
        /// </summary>
        protected virtual void RenderNextPreviousPager(HtmlTextWriter writer, bool renderFirstLast)
        {
            int pageCount = this.CalculatePageCount();
            if (pageCount < 2)
                return;

            int page = this.PageIndex;

            bool showPrev = page > 0;
            bool showNext = page < pageCount - 1;

            if (showPrev)
            {
                if (renderFirstLast)
                {
                    this.RenderPageLink(writer, this.FirstPageText, 0, false);
                    writer.Write("&#xa0;");
                }

                this.RenderPageLink(writer, this.PreviousPageText, page - 1, false);

                // A separator is needed only when a Next link follows.
                if (showNext)
                    writer.Write("&#xa0;");
            }

            if (showNext)
            {
                this.RenderPageLink(writer, this.NextPageText, page + 1, false);

                if (renderFirstLast)
                {
                    writer.Write("&#xa0;");
                    this.RenderPageLink(writer, this.LastPageText, pageCount - 1, false);
                }
            }
        }

        /// <summary>
        /// Renders a link to a page for SEO
        /// </summary>
        protected virtual void RenderSeoPageLink(HtmlTextWriter writer, int index, bool current)
        {
            // The current page is written as a plain span. Any other page becomes an href built
            // from AbsolutePath alone, so an existing query string is dropped. For ClientID grid1
            // and index 2 the href ends in "?grid1_page=2" and the link shows 3.
            if (current)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.Write(index + 1);
                writer.RenderEndTag();
            }
            else
            {
                string query = string.Format("{0}?{1}_page={2}", this.Grid.Page.Request.Url.AbsolutePath, this.Grid.ClientID, index);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, query);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(index + 1);
                writer.RenderEndTag();
            }
        }

        /// <summary>
        /// The current page uses role 1 and CurrentPageLinkCssClass, any other page uses role 2 and
        /// PageLinkCssClass. The idx attribute holds the zero-based index, while the text shows
        /// index + 1.
        /// </summary>
        protected virtual void RenderPageLink(HtmlTextWriter writer, int index, bool current)
        {
            int roleInfoIndex;
            string style;
            if (current)
            {
                roleInfoIndex = 1;
                style = this.CurrentPageLinkCssClass;
            }
            else
            {
                roleInfoIndex = 2;
                style = this.PageLinkCssClass;
            }

            this.Grid.RunBot.AddXAttribute(writer, "idx", index.ToString());

            RoleInfo info = this.GetRoleInfo(roleInfoIndex);
            // Uses the StyleBot that RenderPager cached.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, this._styleBot.GetStyleClassString(info.Index, style));

            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(index + 1);
            writer.RenderEndTag();
        }

        /// <summary>
        /// Same as the numeric overload, but writes the given text. It is used for "..." and for
        /// the first, last, next and previous labels, which always pass current as false.
        /// </summary>
        protected virtual void RenderPageLink(HtmlTextWriter writer, string text, int index, bool current)
        {
            int roleInfoIndex;
            string style;
            if (current)
            {
                roleInfoIndex = 1;
                style = this.CurrentPageLinkCssClass;
            }
            else
            {
                roleInfoIndex = 2;
                style = this.PageLinkCssClass;
            }

            this.Grid.RunBot.AddXAttribute(writer, "idx", index.ToString());

            RoleInfo info = this.GetRoleInfo(roleInfoIndex);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, this._styleBot.GetStyleClassString(info.Index, style));

            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(text);
            writer.RenderEndTag();
        }



        #endregion

        protected override void WriteClientOnlyProperty(string name, object prop)
        {
            // Only forwards to the base implementation.
            base.WriteClientOnlyProperty(name, prop);
        }

        #endregion

        #region Private
        /// <summary>
        /// Returns 0 when there is no grid, no view, no adapter or no records, and a fixed 5 in
        /// design mode. Otherwise it divides the record count by the page size and rounds up to at
        /// least one page: 20 records at size 8 give 2 pages with remainder 4, so 3 pages; 16 give
        /// 2; 5 give 1; 0 give 1.
        /// </summary>
        private int CalculatePageCount()
        {
            WebDataGrid grid = this.Grid;
            if (null == grid)
                return 0;

            if (grid.RunBot.DesignMode)
                return 5;

            // grab the dataview
            DataSourceObjectView view = grid.GetDataView();
            if (null == view || null == view.DataAdapter || null == view.DataAdapter.Records)
                return 0;

            // if there's enough results to fit into one page, return one page
            int recordCount = view.DataAdapter.Records.Count;

            // get the count of pages from the count of records and the page size
            int pageCount = recordCount / this.PageSize;
            // pageCount <= 0 covers fewer records than one page, including none at all, and yields
            // a single page.
            if (pageCount <= 0 || (recordCount % this.PageSize > 0))
                pageCount++;

            return pageCount;
        }


        /// <summary>
        /// If the bound page has no rows and is not the first page, the index is moved to the last
        /// page and the grid binds again. With 20 records at size 8, a crawler request for page 7
        /// binds no rows, so PageIndex becomes 2 and the 4 remaining rows are shown.
        /// </summary>
        private void DataBound(object sender, EventArgs e)
        {
            // if the number of rows are zero and there are more than zero pages
            // it means that we are at the last page already and need just to be shifted on items
            if (Grid.Rows.Count == 0 && this.PageIndex > 0)
            {
                this.PageIndex = this.PageCount - 1;
                Grid.DataBind();
            }
        }
        /// <summary>
        /// EventHandler for DataBinding event.
        /// </summary>
        private void DataBinding(object sender, EventArgs e)
        {
            // When paging is disabled the source window is left untouched.
            if (this.Enabled) // Otherwise if paging is off then binding needs to occur on everything
            {
                DataSourceObject DSO = this.DataView.OwnerDataSource;

                int tempStart = DSO.StartRowIndex;
                // Shifts the window start by whole pages: from 0, page 2 at size 8 gives a
                // StartRowIndex of 16.
                DSO.StartRowIndex += this.PageIndex * this.PageSize;
                if (DSO.MaximumRows > 0)  //If MaximumRows > 0, then the View was already set to paging
                {
                    // If the window already has a limit, for example 30 rows from 0, page 2 gives
                    // 24 < 30, so MaximumRows becomes 24 - 16 = 8. Page 3 gives 32 < 30, which is
                    // false, so the limit of 30 is kept.
                    if ((this.PageIndex + 1) * this.PageSize < tempStart + DSO.MaximumRows)
                        DSO.MaximumRows = ((this.PageIndex + 1) * this.PageSize) - DSO.StartRowIndex;
                }
                else //Just set MaximumRows to paging size
                    DSO.MaximumRows = this.PageSize;
            }
        }

        private void BehaviorEvents_ResetToDefault(object sender, EventArgs e)
        {
            // Goes back to the first page. The setter then requests a rebind if paging is enabled.
            this.PageIndex = 0;
        }

		protected override void SaveClientProperties( )
		{
			base.SaveClientProperties( );

			// Sends the state to the client under short names: index, count, size, placement and
			// the changed flag. The count is computed at the moment of saving.
			this.WriteClientOnlyProperty( "pi", this.PageIndex );
			this.WriteClientOnlyProperty( "pc", this.PageCount );
			this.WriteClientOnlyProperty( "ps", this.PageSize );
			this.WriteClientOnlyProperty( "pa", this.PagerAppearance );

			this.WriteClientOnlyProperty( "pic", this._isPageIndexChanged );
		}

		#endregion //Private

        #region Events

        #region PageIndexChanged

        /// <summary>
        /// Event fired after the user has changed the current page index.
        /// </summary>
		public event PageIndexChangedHandler PageIndexChanged
		{
			// Handlers are stored on the grid's own PageIndexChanged event, which
			// HasPageIndexChanged and OnPageIndexChanged then look up.
			add { this.Grid.PageIndexChanged += value; }
			remove { this.Grid.PageIndexChanged -= value; }
		}

		#endregion // PageIndexChanged

        /// <summary>
        /// Indicates whether the PageIndexChanged event is set.
        /// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasPageIndexChanged
		{
			get
			{
				// Looks up the grid's event list by EventPageChangedID. True only when some
				// handler is registered there.
				return null != this.Grid.GridEvents[ WebDataGrid.EventPageChangedID ];
			}
		}

        /// <summary>
        /// Fires the PageIndexChanged event
        /// </summary>
        public void OnPageIndexChanged( int oldIndex )
		{
			// The grid is the sender and the args carry the old index. The pic flag is set whether
			// or not any handler ran.
			if ( this.HasPageIndexChanged )
			{
				PagingEventArgs e = new PagingEventArgs( oldIndex );

				((PageIndexChangedHandler)this.Grid.GridEvents[WebDataGrid.EventPageChangedID]).Invoke(this.Grid, e);
			}

			this._isPageIndexChanged = true;
		}

		#endregion //Events

		#region Private/Internal

		/// <summary>
		/// 	<para>Performs custom actions for the callback.</para>
		/// </summary>
		/// <param name="actionType">String</param>
		/// <param name="id">Object</param>
		/// <param name="value">Object</param>
		/// <param name="tag">Object</param>
		protected override void OnAction( string actionType, object id, object value, object tag )
		{
			base.OnAction( actionType, id, value, tag );

			// Handles only the "PageChange" action. Any other action type falls through after the
			// base call.
			if ( actionType == "PageChange" )
			{
				int oldIndex = this.PageIndex;

				int newIndex = 0;

				if (value != null)
				{
					// A null value means page 0. A value that is not a boxed int makes the
					// unboxing cast throw InvalidCastException.
					newIndex = (int)value;
				}

				// When the index does not change, no invalidation, event or bind happens.
				if ( oldIndex != newIndex )
				{
					this.PageIndex = newIndex;
					// With data view state on, the data source is invalidated so that the bind
					// that follows does not reuse the previous page's data.
					if ( this.Grid.EnableDataViewState )
						this.Grid.InvalidateDataSource();

					// PageIndex is already updated when Changing fires, so handlers see the old
					// index only through the args. The order is: Changing, then the bind, then
					// Changed.
					this.OnPageIndexChanging( oldIndex );
					this.Grid.DataBind( );
					this.OnPageIndexChanged( oldIndex );
				}
			}
		}

		/// <summary>
		/// 	<para>Requests a full asynchronous render of the grid when a callback is created.</para>
		/// </summary>
		/// <param name="callbackObject">CallbackObject</param>
		protected override void OnCallbackCreated( CallbackObject callbackObject )
		{
			base.OnCallbackCreated( callbackObject );
			// Paging changes every row, so a callback asks the grid for a full render.
			this.Grid.RequestFullAsyncRender( );
		}

		/// <summary>
		/// 	Overridden method for triggering the event.
		/// </summary>
		/// <param name="source">Any control that triggered this event.</param>
		/// <param name="args">
		/// 	<para>Instance of HandleCommandEventArgs.</para>
		/// </param>
		/// <returns>Returns true if the command has been handled; otherwise returns false so that the next behavior handles it.
		/// This should generally return false unless you are overriding an existing command (Excel Import for example).
		/// </returns>
        protected override bool OnItemCommand( object source, HandleCommandEventArgs args )
        {
            // Marks "Page" commands as handled. Only string arguments change the page, and the
            // base result is returned in every case.
            if ( args.CommandName == "Page" )
            {
                args.Handled = true;

                if ( args.CommandArgument is string  )
                {
                    // The invalidation happens before the argument is checked, so a Next on the
                    // last page still invalidates the data source.
                    if ( this.Grid.EnableDataViewState )
                        this.Grid.InvalidateDataSource( );

                    switch ( (string)args.CommandArgument )
                    {
                        case "Next":
                            // Next and Prev are bounded by the first and last page. First and Last
                            // set the index directly.
                            if ( this.PageIndex < this.PageCount - 1 )
                            {
                                this.PageIndex++;
                                this.Grid.DataBind( );
                            }
                            break;

                        case "Prev":
                            if ( this.PageIndex > 0 )
                            {
                                this.PageIndex--;
                                this.Grid.DataBind( );
                            }
                            break;

                        case "Last":
                            this.PageIndex = this.PageCount - 1;
                            this.Grid.DataBind( );
                            break;

                        case "First":
                            this.PageIndex = 0;
                            this.Grid.DataBind( );
                            break;

                        default:
                        {
                            int page = -1;
                            // When parsing fails, TryParse writes 0, so a non-numeric argument
                            // moves to the first page. A number outside 0 to PageCount - 1 is
                            // ignored.
                            int.TryParse( (string)args.CommandArgument, out page );

                            if ( page >= 0 && page < this.PageCount )
                            {
                                this.PageIndex = page;
                                this.Grid.DataBind( );
                            }
                        }
                        break;

                    }

                }
            }

            return base.OnItemCommand( source, args );
        }

        #endregion

        #region Client Events

        /// <summary>
        /// Returns the client events object to define javascript callback events.
        /// </summary>
		[ NotifyParentProperty( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		  PersistenceMode( PersistenceMode.InnerProperty ), LocalizedDescription( "LD_P_ClientEvents" ),
		  LocalizedCategory( "LC_Behavior" ),
		  TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public PagingClientEvents PagingClientEvents
		{
			// Null if ClientEvents is of another type. CreateClientEvents below produces this
			// type.
			get { return this.ClientEvents as PagingClientEvents; }
		}

		/// <summary>
		/// Creates the client events object of the behavior.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents( )
		{
			// Passes the grid, this behavior and the current view state tracking flag.
			return new PagingClientEvents( this.Grid, this, this.IsTrackingViewState );
		}

		#region PageIndexChangingHandler

		/// <summary>
		/// Reached only through the explicit IPaging.PageIndexChanging accessors and raised only
		/// from OnAction, with the grid as sender.
		/// </summary>
		private event PageIndexChangingHandler _pageIndexChanging;

		event PageIndexChangingHandler IPaging.PageIndexChanging
		{
			add { this._pageIndexChanging += value; }
			remove { this._pageIndexChanging -= value; }
		}

		private void OnPageIndexChanging( int oldIndex )
		{
			if ( null != this._pageIndexChanging )
				this._pageIndexChanging( this.Grid, new PagingEventArgs( oldIndex ) );
		}

		#endregion  //PageIndexChangingHandler

        #endregion

        #region PagerTemplate Implementation

        /// <summary>
        /// Gets/sets the template used to render the pager.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        public ITemplate PagerTemplate
        {
            get
            {
                return this._pagerTemplate;
            }
            set
            {
                // Setting the template does not instantiate it. InstantiateTemplates does that.
                this._pagerTemplate = value;
            }
        }

        /// <summary>
        /// Returns the container control the pager template is instantiated in.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TemplateContainer PagerTemplateContainer
        {
            get
            {
                // Reading this property creates the container, which makes HasPagerTemplate true
                // and switches RenderPager to template output from then on.
                if (this._pagerTemplateContainer == null)
                    this._pagerTemplateContainer = new TemplateContainer(this);

                return this._pagerTemplateContainer;
            }
        }

        /// <summary>
        /// Indicates whether the pager template container has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasPagerTemplate
        {
            get
            {
                return this._pagerTemplateContainer != null;
            }
        }

        /// <summary>
        /// Returns the names of the templates supported by this behavior.
        /// </summary>
        public string[] GetTemplateNames()
        {
            // Returns the fixed name "PagerTemplate" and its localized form.
            return new string[] { "PagerTemplate", SR.GetString("PagerTemplate") };
        }

        /// <summary>
        /// Instantiates the pager template in its container.
        /// </summary>
        public void InstantiateTemplates()
        {
            // Instantiation happens only while no container exists. Because creating the container
            // makes HasPagerTemplate true, a second call does not instantiate the template again.
            if (!this.HasPagerTemplate && this.PagerTemplate != null)
            {
                this.PagerTemplateContainer.Controls.Clear();
                this.PagerTemplate.InstantiateIn(this.PagerTemplateContainer);
                // The container is added to the grid's TemplateContainerControl and then
                // data-bound.
                this.Grid.TemplateContainerControl.Controls.Add(this.PagerTemplateContainer);
                this.PagerTemplateContainer.DataBind();
            }
            else if (this.HasPagerTemplate && this.PagerTemplate == null)
            {
                // Once the template has been removed, the existing container is only emptied, so
                // the pager renders with no content.
                this.PagerTemplateContainer.Controls.Clear();
            }
        }

       #endregion
    }
}
