/*
 * Binds the grid to its data and raises its server-side events. DataBind chooses a source: an
 * object assigned to DataSource is passed straight to the dataBinding helper. With a DataSourceID,
 * the grid first tries the bound control's hierarchical view, then a flat DataSourceView whose
 * rows arrive through DataSourceViewSelectCallBack, and last GetData. SetupDataSourceView fills
 * the shared dsArguments with paging and sort values before a select, and the callback reads the
 * total row count back from them. Each event has synchronized add/remove accessors over a handler
 * field, an On... raiser (most return the handler's Cancel flag, or false with no handler) and a
 * check reporting whether a handler is attached.
 */
namespace Infragistics.WebUI.UltraWebGrid
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing.Design;
    using System.Security;
    using System.Security.Permissions;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Configuration;
    using System.Xml;
    using System.Xml.XPath;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Util;
    using Infragistics.WebUI.WebControls;
    using HtmlControls=System.Web.UI.HtmlControls;
    using Infragistics.WebUI.Design;
	using Infragistics.WebUI.Util.Serialization;
	using Infragistics.WebUI.CalcEngine;


	public partial class UltraWebGrid : BaseDataList, IPostBackDataHandler, IPostBackEventHandler, IUltraLicensedComponent, INamingContainer, IGetClientSideEvents, IPlugInConsumer, IProvideDesignTimeHtml, ICanEditNavBar, ISupportPresetSerialization, IUltraCalcParticipant, ICallbackEventHandler, IResolveStyles, IProvideImageDirectoryResolution, IXPathDataNavigable, IXPathNavigable, ISmartCallbackRender, IProvideStyleSheet, IProvideAppStyling, IProvideDefaultStyles
	{
    /// <summary>
    /// Backing field for DataSourceSchema; the property stores and returns this same array
    /// reference.
    /// </summary>
    protected System.Web.UI.Design.IDataSourceFieldSchema[] dataSourceSchema;
    /// <summary>
    /// These attributes hide the property from the property grid, designer serialization and
    /// IntelliSense, so it can only be set from code.
    /// </summary>
    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    EditorBrowsable(EditorBrowsableState.Never)
    ]
    public System.Web.UI.Design.IDataSourceFieldSchema[] DataSourceSchema
    {
        get { return dataSourceSchema; }
        set { dataSourceSchema = value; }
    }

    /// <summary>
    /// Binds a data source to the invoked server control and all its child controls
    /// </summary>
    public override void DataBind()
    {
        // The base binding runs first, then the grid picks one of three sources below; every path
        // ends in the shared post-binding steps further down.
        base.DataBind();
        // The DataSourceID path is taken only when no DataSource object is assigned; if both are
        // set, the else branch binds the DataSource object with DataMember and the DataSourceID is
        // ignored.
        if ( this.DataSource == null && this.IsBoundUsingDataSourceID )
        {
            // Null when the page has no control with that ID or the control is not an
            // IHierarchicalDataSource; in that case the flat-view path below runs instead.
            HierarchicalDataSourceView hds = GetHierarchicalDataSourceView();
            IHierarchicalEnumerable resultEnum = null;

            if ( hds != null )
            {
                // The top-level flat view (the DataMember view, or else the first named view) is
                // used here only to fill dsArguments with paging and sort values.
                DataSourceView dsView = GetTopHierarchicalView();
                if ( dsView != null )
                    SetupDataSourceView( dsView );

                try
                {
                    // A NullReferenceException from the hierarchical Select is treated as "no
                    // hierarchical result", so binding falls through to the flat-view path instead
                    // of failing.
                    resultEnum = hds.Select();
                }
                catch ( System.NullReferenceException )
                {
                    resultEnum = null;
                }
            }

            // The empty data member is passed because DataMember has already chosen the
            // hierarchical view.
            if ( resultEnum != null )
                dataBinding.DataBind( resultEnum, string.Empty );
            else
            {
            // GetDataSourceView also searches the parent naming containers, so this path can find
            // data source controls that the hierarchical lookup above missed.
            DataSourceView dsView = GetDataSourceView( this.DataMember );
            if ( dsView != null )
                {
                SetupDataSourceView( dsView );
                try
                {
                    // The rows reach the grid only through DataSourceViewSelectCallBack, which
                    // binds them and copies the total row count. The catch order matters: the
                    // OleDb, SqlClient and security exceptions are caught ahead of the general
                    // handler, so they are re-thrown even in the designer, where the general
                    // handler swallows everything else.
                    dsView.Select( dsArguments, new DataSourceViewSelectCallback( this.DataSourceViewSelectCallBack ) );
                }
                catch ( System.Data.OleDb.OleDbException )
                {
                    throw;      // database connection problem, re-throw so this can be communicated to the user
                }
                catch ( System.Data.SqlClient.SqlException )
                {
                    throw;      // database connection problem, re-throw so this can be communicated to the user
                }
                catch ( System.Security.SecurityException )
                {
                    throw;      // security permissions issue, re-throw so this can be communicated to the user
                }
                catch ( Exception )
                {
                    // Server Exception happened (can't connect to data source, bad data
                    // source, etc). Re-throw it, unless we are under the VS designer,
                    // in which case the grid is simply not drawn.
                    if ( ! this.IsDesign ) 
                        throw;
                }
            }
            else
            {
                try
                {
                    // Used when no flat view could be resolved. An HttpException here is
                    // swallowed, so DataBind goes on to the post-binding steps without binding any
                    // rows.
                    dataBinding.DataBind( GetData(), String.Empty );
                }
                catch ( HttpException )
                {
                    // Ignore the exception here.
                }
            }
            
            }
        }
        else
        {
            // An assigned DataSource is bound as-is, with DataMember choosing the table or member
            // inside it.
            dataBinding.DataBind( this.DataSource, this.DataMember );
        }

        // Need to do this, or we may end up in an infinite loop, requesting child controls,
        // not getting them, calling DataBind, which calls CreateChildControls, which calls DataBind,
        // which calls CreateChildControls, etc, etc.
        this.ChildControlsCreated = true;

        // Non-null only after an earlier registration, so a grid that was never registered is not
        // registered here. Unregistering comes first so the stale schema is dropped before the new
        // one is added.
        if ( lastCalcManagerGridRegisteredTo != null )
        {
            // This handles the case where the datasource gets rebound (reset).  We need to get the
            // new schema in there.
            UnRegisterFromCalcManager();
            RegisterWithCalcManager();
            }

        // cache the row count in view state so LOAD can 
        // determine if recreation of the rows collection is necessary
        this.ViewState["_!ItemCount"] = this.Rows.Count;

        // When the grid serves as a drop-down combo, clearing the parent's RequiresDataBinding
        // flag stops the parent from being marked for another bind right after this one.
        if ( this.DropDownCombo )
        {
            IDataBindable dataBindable = this.Parent as IDataBindable;

            if ( dataBindable != null )
                dataBindable.RequiresDataBinding = false;
        }

        // We need to databind the external value lists as well.
        // 
        if ( ! this.IsDesign )
        {
            // Value lists are skipped in design mode. Only columns whose value list names a
            // DataSourceID are bound; value lists filled another way are left untouched.
            for ( int i = 0; i < this.Bands.Count; i++ )
            {
                UltraGridBand band = this.Bands[ i ];
                for ( int j = 0; j < band.Columns.Count; j++ )
                {
                    UltraGridColumn column = band.Columns[ j ];

                    if ( column.HasValueList && ! string.IsNullOrEmpty( column.ValueList.DataSourceID ) )
                        column.ValueList.DataBind( );
                }
            }
        }

        // DataBound is raised last, after the value lists are bound and the row count is stored,
        // so handlers see the final state.
        this.OnDataBound( EventArgs.Empty );
    }

        /// <summary>
        /// Rebuilds dsArguments from scratch on every call, so paging or sort settings from an
        /// earlier bind never carry over. Paging arguments are set only when the view can both page
        /// and report a total row count; sorting is set only when the view can sort.
        /// </summary>
        private void SetupDataSourceView( DataSourceView dsView )
        {
            if ( dsView == null )
                return;

            dsArguments = new System.Web.UI.DataSourceSelectArguments();

            // Pager paging takes precedence; the XML load-on-demand range applies only when paging
            // is off.
            if ( dsView.CanPage && dsView.CanRetrieveTotalRowCount )
    {
                if ( this.DisplayLayout.Pager.AllowPaging )
                {
                dsArguments.RetrieveTotalRowCount = true;
                            dsArguments.MaximumRows = this.DisplayLayout.Pager.PageSize;
                            // CurrentPageIndex is treated as 1-based here. For example, with
                            // PageSize 20 and CurrentPageIndex 3, StartRowIndex = 20 * (3 - 1) =
                            // 40 and MaximumRows = 20, so rows 40 to 59 are requested; page 1
                            // starts at row 0.
                            dsArguments.StartRowIndex = this.DisplayLayout.Pager.PageSize * (DisplayLayout.Pager.CurrentPageIndex-1);
                        }
                else if (DisplayLayout.LoadOnDemand == LoadOnDemand.Xml && DisplayLayout.RowsRange > 0)
        {
            // Requests a window of RowsRange rows that starts at rowToStart. For example,
            // RowsRange 50 with rowToStart 100 asks for rows 100 to 149. A RowsRange of 0 or less
            // leaves paging off.
            dsArguments.RetrieveTotalRowCount = true;
                    dsArguments.MaximumRows = DisplayLayout.RowsRange;
            dsArguments.StartRowIndex = rowToStart;
                }
            }
            // When the class's IsNullOrEmpty check finds no returned sort order, SortOrder is
            // used. Otherwise only the first ';'-separated entry is passed, because a
            // DataSourceSelectArguments object holds a single sort expression; for example, "A;B"
            // sends "A".
            if ( dsView.CanSort )
            {
                if ( IsNullOrEmpty( this.SortOrderReturned ) )
                    dsArguments.SortExpression = this.SortOrder;
                else
                {
                    string[] sortArray = this.SortOrderReturned.Split( ';' );
                    dsArguments.SortExpression = sortArray[0];
                }
            }
        }

        /// <summary>
        /// Stores and returns boundDataSourceID unchanged and, like DataSourceSchema, is hidden
        /// from designers and serialization.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public string BoundDataSourceID
        {
            get { return this.boundDataSourceID; }
            set { this.boundDataSourceID = value; }
        }

        /// <summary>
        /// Plain pass-through to designDataSourceID, hidden the same way as BoundDataSourceID.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public string DesignDataSourceID
        {
            get { return this.designDataSourceID; }
            set { this.designDataSourceID = value; }
        }

        /// <summary>
        /// Returns null when the grid is not bound by DataSourceID, when no control with that ID is
        /// found, or when the control is not an IDataSource. Otherwise it returns the control's
        /// view named viewName.
        /// </summary>
        protected DataSourceView GetDataSourceView( string viewName )
        {
            if ( IsBoundUsingDataSourceID )
            {
                Control boundControl = null;
                
                try
                {
                    // An HttpException from the page lookup is treated as "not found", so the
                    // parent-container search below still runs. With no Page, the page lookup is
                    // skipped.
                    if ( this.Page != null )  boundControl = this.Page.FindControl( this.DataSourceID );
                }
                catch ( HttpException )
                {
                    boundControl = null;
                }

                // Page.FindControl searches only the page's own naming scope, so a data source
                // control inside a user control is found only by calling FindControl on each
                // ancestor in turn. The search stops at the first match.
                if ( boundControl == null )
                {
                    for ( Control clu = this.Parent;  clu != null && boundControl == null;  clu = clu.Parent )      // this code fragment is to support DataSourceControls nested inside UserControls, or other Naming Containers
                        boundControl = clu.FindControl( this.DataSourceID );
                    if ( boundControl == null )
                        return null;
                }

                // A control that has the right ID but does not implement IDataSource gives null
                // rather than an exception.
                IDataSource ids = boundControl as IDataSource;
                if ( ids == null )
                    return null;
                    
                return ids.GetView( viewName );    
            }

            return null;
        }

        /// <summary>
        /// Null until GetHierarchicalDataSourceView finds an IDataSource control. Each such call
        /// replaces the array with the current view names.
        /// </summary>
        internal string[] DataSourceViews
        {
            get{ return this._dataSourceViews; }
        }
      
        /// <summary>
        /// Returns the hierarchical view of the data source control the grid is bound to.
        /// </summary>
        public HierarchicalDataSourceView GetHierarchicalDataSourceView()
        {
            // Unlike GetDataSourceView, this looks only at the page, not at parent containers. As
            // a side effect it records the control's view names for DataSourceViews, even when it
            // then returns null because the control is not hierarchical.
            if ( IsBoundUsingDataSourceID )
            {
                Control boundControl = null;
                
                try
                {
                    if ( this.Page != null )  boundControl = this.Page.FindControl( this.DataSourceID );
                }
                catch ( HttpException )
                {
                    boundControl = null;
                }

                if ( boundControl == null )
                    return null;

                if ( boundControl is IDataSource )
                {
                    ICollection viewNames = ((IDataSource)boundControl).GetViewNames();
                    // The array is sized from the collection's count and then filled in
                    // enumeration order. An empty collection gives a zero-length array. The
                    // foreach cast requires every name to be a string; any other element throws
                    // InvalidCastException.
                    this._dataSourceViews = new string[viewNames.Count];

                    int i = 0;
                    foreach (string viewName in viewNames)
                    	this._dataSourceViews[i++] = viewName;

                }
                
                // The hierarchical view is chosen by DataMember, so an empty DataMember asks the
                // control for its default hierarchical view.
                IHierarchicalDataSource hds = boundControl as IHierarchicalDataSource;
                if ( hds == null ) 
                    return null;

                return hds.GetHierarchicalView( this.DataMember );
            }
            return null;
        }

        /// <summary>
        /// Searches only the page, as GetHierarchicalDataSourceView does, and returns a flat view
        /// for SetupDataSourceView. The DataMember view is preferred; otherwise the first name from
        /// GetViewNames is used. The result is null when the control is missing, is not an
        /// IDataSource, or reports no view names.
        /// </summary>
        private DataSourceView GetTopHierarchicalView()
        {
            if ( IsBoundUsingDataSourceID )
            {
                Control boundControl = null;
                try
                {
                    if ( this.Page != null )  boundControl = this.Page.FindControl( this.DataSourceID );
                }
                catch ( HttpException )
                {
                    boundControl = null;
                }

                if ( boundControl == null )
                    return null;

                if ( boundControl is IDataSource )
                {
                    string firstViewName;

                    if ( !string.IsNullOrEmpty( this.DataMember ) )
                        return ((IDataSource) boundControl).GetView( this.DataMember );
                    else
                    {
                        // A null or empty name collection ends the search with null, so DataBind
                        // then skips argument setup for the hierarchical select.
                        ICollection viewNames = ((IDataSource) boundControl).GetViewNames( );
                        if ( viewNames == null || viewNames.Count == 0 )
                            return null;
                    
                        IEnumerator viewEnum = viewNames.GetEnumerator();
                        viewEnum.Reset();
                        if ( viewEnum.MoveNext() )
                        {
                        // A name that is not a string becomes null through the as cast before it
                        // is passed to GetView.
                        firstViewName = viewEnum.Current as string;
                        return ((IDataSource) boundControl).GetView( firstViewName );
                    }
        }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Called back from the flat view's Select with the rows that were read.
        /// </summary>
        private void DataSourceViewSelectCallBack(IEnumerable dataSource)
        {
            // TotalRowCount is filled in by the data source only when RetrieveTotalRowCount was
            // requested, which happens only in SetupDataSourceView's paging and XML-range
            // branches. Without that request, serverRowsLength is left unchanged.
            if(dsArguments != null && dsArguments.RetrieveTotalRowCount == true)
                serverRowsLength = dsArguments.TotalRowCount;

            // The empty data member is passed because the view was already chosen by DataMember in
            // GetDataSourceView.
            dataBinding.DataBind( dataSource, string.Empty );
                }
            
        #region Events

	    /// <summary>
	    /// The FilterPopulating event is fired before the Filter drop down list is displayed.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_BeforeFilterPopulated")
        ]
        public event FilterPopulatingEventHandler FilterPopulating
        {
            // Synchronized add/remove lock the grid instance, so subscriptions made at the same
            // time from different threads do not overwrite each other's delegate. Every event
            // below uses the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.FilterPopulatingHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.FilterPopulatingHandler -= value;
            }
        }

        /// <summary>
        /// True when at least one FilterPopulating subscriber is attached.
        /// </summary>
        internal bool HasFilterPopulatingHander()
        {
            return null != FilterPopulatingHandler;
        }

        /// <summary>
        /// Returns true only when a handler cancels. If a handler marks the arguments Handled
        /// without cancelling, false is returned and the grid does not gather values itself.
        /// Otherwise, when OnInitializeDataSource returns false (the grid is bound by DataSourceID,
        /// or its data source has been initialized), the list, column and value collection are
        /// stored in fields and the grid is rebound so the binding pass can fill them. Because the
        /// first call to OnInitializeDataSource raises InitializeDataSource, this method can
        /// trigger that event too.
        /// </summary>
        public virtual bool OnFilterPopulating( UltraGridColumn c, string parentDataKey, ArrayList al, ValueListItemsCollection vc )
        {
            // fire the filterEvent
            if ( this.FilterPopulatingHandler != null )
            {
                // The handler receives the same list and value collection, so it can fill them
                // itself and set Handled to skip the rebinding below.
                FilterDropDownEventArgs e = new FilterDropDownEventArgs( c , parentDataKey  , al, vc );
                this.FilterPopulatingHandler( this , e );

                if ( e.Cancel || e.Handled )
                    return e.Cancel;
            }

            if ( this.OnInitializeDataSource() == false )
            {
                // The targets are stored before DataBind so that the rebinding pass has the list,
                // column and value collection to fill.
                _filterValuesGatheredAtBind = al;
                _filterColumnForDataAck = c;
                _filterValueListGatheredAtBind = vc;
                // This should be all that is needed.  Looping through the data should fill the collection
                DataBind();		  
                // when in design mode and no events are fired the collection isn't sorted
                // after databind.
                if ( al != null )
                    al.Sort();
            }

            // returning false will rebind the grid
            return false;
        }

        /// <summary>
        /// Same flow as the overload above, but without a value collection: only the list and
        /// column are stored before rebinding.
        /// </summary>
        public virtual bool OnFilterPopulating( UltraGridColumn c, string parentDataKey, ArrayList al )
        {
            if ( this.FilterPopulatingHandler != null )
            {
                FilterDropDownEventArgs e = new FilterDropDownEventArgs( c , parentDataKey  , al );
                this.FilterPopulatingHandler( this , e );

                if ( e.Cancel || e.Handled )
                    return e.Cancel;
            }

            if ( this.OnInitializeDataSource() == false )
            {
                _filterValuesGatheredAtBind = al;
                _filterColumnForDataAck = c;
                // This should be all that is needed.  Looping through the data should fill the collection
                DataBind();		  
                // when in design mode and no events are fired the collection isn't sorted
                // after databind.
                if ( al != null )
                    al.Sort();
            }

            // returning false will rebind the grid
            return false;
        }

        /// <summary>
        /// Returns false unless lo's LoadOnDemand is Xml. In that case it returns true if lo's
        /// resolved row filtering, or any band's resolved row filtering, is something other than
        /// No.
        /// </summary>
        internal bool HasXmlFilteringButNoEvent()
        {
            if ( this.lo.LoadOnDemand != LoadOnDemand.Xml )
                return false;

            bool xmlFiltering = this.lo.AllowRowFilteringResolved != RowFiltering.No; 
            if ( false == xmlFiltering )
            {
                // Stops at the first band that allows filtering. With no bands and no filtering on
                // lo, the result stays false.
                foreach ( UltraGridBand b in this.Bands )
                    if ( b.AllowRowFilteringResolved != RowFiltering.No )
                    {
                        xmlFiltering = true;
                        break;
                    }
            }

            return xmlFiltering;
        }

	    /// <summary>
	    /// The FilterPopulated event is fired after the Filter drop down list is displayed.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_AfterFilterPopulated")
        ]
        public event FilterPopulatedEventHandler FilterPopulated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                FilterPopulatedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                FilterPopulatedHandler -= value;
            }
        }

        internal bool HasFilterPopulatedHander()
        {
            return null != FilterPopulatedHandler;
        }

        /// <summary>
        /// No return value: this event cannot cancel anything and only reports the populated list
        /// to handlers.
        /// </summary>
        public virtual void OnFilterPopulated( UltraGridColumn c, string parentDataKey, ArrayList al )
        {
            if ( this.FilterPopulatedHandler != null )
            {
                FilterDropDownEventArgs e = new FilterDropDownEventArgs( c , parentDataKey  , al );
                this.FilterPopulatedHandler( this , e );
            }
        }

        /// <summary>
        /// Same as the overload above, but it also hands the value collection to the handler.
        /// </summary>
        public virtual void OnFilterPopulated( UltraGridColumn c, string parentDataKey, ArrayList al, ValueListItemsCollection vc )
        {
            if ( this.FilterPopulatedHandler != null )
            {
                FilterDropDownEventArgs e = new FilterDropDownEventArgs( c , parentDataKey  , al, vc );
                this.FilterPopulatedHandler( this , e );
            }
        }

	    /// <summary>
	    /// The RowFilterApplying event is fired before the selected RowFilter of a Column is applied.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_BeforeRowFilterApplied")
        ]
        public event RowFilterApplyingEventHandler RowFilterApplying
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RowFilterApplyingHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RowFilterApplyingHandler -= value;
            }
        }

        internal bool HasRowFilterApplyingHander()
        {
            return null != RowFilterApplyingHandler;
        }

        /// <summary>
        /// True means a handler cancelled applying the filter condition. With no handler, false
        /// lets the filter proceed.
        /// </summary>
        public virtual bool OnRowFilterApplying( ColumnFilter cf, FilterCondition fc )
        {
            if ( this.RowFilterApplyingHandler != null )
            {
                FilterEventArgs e = new FilterEventArgs( cf, fc );
                this.RowFilterApplyingHandler( this , e );
                return e.Cancel;
            }
            // returning false will rebind the grid
            return false;
        }

	    /// <summary>
	    /// The RowFilterApplied event is fired after the newly selected RowFilter of a Column is applied.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_AfterRowFilterApplied")
        ]
        public event RowFilterAppliedEventHandler RowFilterApplied
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RowFilterAppliedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RowFilterAppliedHandler -= value;
            }
        }

        internal bool HasRowFilterAppliedHander()
        {
            return null != RowFilterAppliedHandler;
        }

        /// <summary>
        /// The condition argument is passed as null, so handlers of this event receive only the
        /// column filter.
        /// </summary>
        public virtual void OnRowFilterApplied( ColumnFilter cf )
        {
            if ( this.RowFilterAppliedHandler != null )
            {
                FilterEventArgs e = new FilterEventArgs( cf , null );
                this.RowFilterAppliedHandler( this , e );
            }
        }

	    /// <summary>
	    /// The ActiveCellChange event is fired when the active cell is changed.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ActiveCellChange")
        ]
        public event ActiveCellChangeEventHandler ActiveCellChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ActiveCellChangeHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ActiveCellChangeHandler -= value;
			}
		}

        /// <summary>
        /// True means a handler cancelled the change of active cell; with no handler the change
        /// goes ahead.
        /// </summary>
        public virtual bool OnActiveCellChange( UltraGridCell cell )
        {
            if ( this.ActiveCellChangeHandler != null )
            {
                CellEventArgs e = new CellEventArgs( cell );
                this.ActiveCellChangeHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, but it also carries the extra data object into the
        /// arguments.
        /// </summary>
        public virtual bool OnActiveCellChange( UltraGridCell cell, object data )
        {
            if ( this.ActiveCellChangeHandler != null )
            {		
                CellEventArgs e = new CellEventArgs( cell, data );
                this.ActiveCellChangeHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when at least one ActiveCellChange subscriber is attached.
        /// </summary>
        internal bool ActiveCellChangeHandled()
        {
            return (ActiveCellChangeHandler != null);
        }

	    /// <summary>
	    /// The ActiveRowChange event is fired when the active row is changed.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ActiveRowChange")
        ]
		public event ActiveRowChangeEventHandler ActiveRowChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ActiveRowChangeHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ActiveRowChangeHandler -= value;
			}
		}
        
        /// <summary>
        /// Returns the handler's Cancel flag, or false when no handler is attached.
        /// </summary>
        public virtual bool OnActiveRowChange( UltraGridRow row )
        {
            if ( this.ActiveRowChangeHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row );
                this.ActiveRowChangeHandler( this , e);
                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, with the extra data object added to the row arguments.
        /// </summary>
        public virtual bool OnActiveRowChange( UltraGridRow row , object data )
        {
            if ( this.ActiveRowChangeHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row , data );
                this.ActiveRowChangeHandler( this , e);
                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool ActiveRowChangeHandled()
        {
            return ActiveRowChangeHandler != null;
        }

	    /// <summary>
	    /// The AddRow event is fired when the rows are being added on the client whether through the add button or clicking on a template row.
	    /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_AddRow")
        ]
		public event AddRowEventHandler AddRow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.AddRowHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.AddRowHandler -= value;
			}
		}

        /// <summary>
        /// True means a handler cancelled the row addition.
        /// </summary>
        public virtual bool OnAddRow( UltraGridRow row )
        {
            if ( this.AddRowHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row );
                this.AddRowHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool AddRowHandled()
        {
            return (AddRowHandler != null);
        }

	    /// <summary>
	    /// The AddRowBatch event is fired when the rows are being added on the client as a batch for database commital, not to the grid.
	    /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_AddRowBatch")
        ]
		public event AddRowBatchEventHandler AddRowBatch
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.AddRowBatchHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.AddRowBatchHandler -= value;
			}
		}

        /// <summary>
        /// Same cancel contract as OnAddRow, but raised through the separate AddRowBatch handler
        /// list.
        /// </summary>
        public virtual bool OnAddRowBatch( UltraGridRow row )
        {
            if ( this.AddRowBatchHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row );
                this.AddRowBatchHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool AddRowBatchHandled()
        {
            return (AddRowBatchHandler != null);
        }

	    /// <summary>
	    /// The ClickCellButton event is fired when a button in a cell is clicked.
	    /// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ClickCellButton")
        ]
        public event ClickCellButtonEventHandler ClickCellButton
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ClickCellButtonHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ClickCellButtonHandler -= value;
            }
        }

        /// <summary>
        /// No return value: the cell-button click cannot be cancelled.
        /// </summary>
        public virtual void OnClickCellButton( UltraGridCell cell )
        {
            if ( this.ClickCellButtonHandler != null )
            {
                this.ClickCellButtonHandler( this, new CellEventArgs( cell ) );
            }
        }

        internal bool ClickCellButtonHandled()
        {
            return (ClickCellButtonHandler != null);
        }

        [
        LocalizedCategory( "LC_Behavior" ),
        LocalizedDescription( "LD_UltraWebGrid_E_Click" )
        ]
		public event ClickEventHandler Click
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ClickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ClickHandler -= value;
            }
        }

        /// <summary>
        /// Raises Click with whichever of row, column and cell the caller supplies; nothing here
        /// checks them for null.
        /// </summary>
        public virtual void OnClick( UltraGridRow row , UltraGridColumn column, UltraGridCell cell )
        {
            if ( this.ClickHandler != null )
            {
                this.ClickHandler( this, new ClickEventArgs( row, column, cell ) );
            }
        }

        internal bool ClickHandled()
        {
			return (ClickHandler != null);
		}

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_CollapseRow")
        ]
		public event CollapseRowEventHandler CollapseRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.CollapseRowHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.CollapseRowHandler -= value;
            }
        }

        /// <summary>
        /// True means a handler cancelled the collapse.
        /// </summary>
        public virtual bool OnCollapseRow( UltraGridRow row )
        {
            if ( this.CollapseRowHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row );
                this.CollapseRowHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool CollapseRowHandled()
        {
            return (CollapseRowHandler != null);
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ColumnMove")
        ]
		public event ColumnMoveEventHandler ColumnMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ColumnMoveHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ColumnMoveHandler -= value;
			}
		}

		/// <summary>
		/// Uses ColumnMoveHandled for the null check. This overload passes the new position as an
		/// untyped object in ColumnEventArgs, while the overload below sends ColumnMoveEventArgs
		/// through the same handler list.
		/// </summary>
		public virtual bool OnColumnMove( UltraGridColumn column, object index )
		{
			if (this.ColumnMoveHandled())
			{
				ColumnEventArgs e = new ColumnEventArgs( column, index );
				this.ColumnMoveHandler( this, e);

				return e.Cancel;
			}
			else
			{
				return false;
			}
		}

		// Signature of OnColumnMove which takes in toIndex, fromIndex and old data arguments.
		// Undo/redo of the move column operation needs to know the toIndex and fromIndex.
		//
		protected internal virtual bool OnColumnMove( UltraGridColumn column, int fromIndex, int toIndex, object oldData )
		{
			// Both indices and the old data are packed into ColumnMoveEventArgs; the return value
			// is the handler's Cancel flag, or false with no handler.
			if ( this.ColumnMoveHandled( ) )
			{
				ColumnMoveEventArgs e = new ColumnMoveEventArgs( column, fromIndex, toIndex, oldData );
				this.ColumnMoveHandler( this, e );

				return e.Cancel;
			}
			else
			{
				return false;
			}
		}

        internal bool ColumnMoveHandled()
        {
            return (ColumnMoveHandler != null);
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ColumnSizeChange")
        ]
		public event ColumnSizeChangeEventHandler ColumnSizeChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ColumnSizeChangeHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ColumnSizeChangeHandler -= value;
			}
		}

		/// <summary>
		/// The new size is passed as an untyped object; true means a handler cancelled the resize.
		/// </summary>
		public virtual bool OnColumnSizeChange( UltraGridColumn column, object newSize  )
		{
			if ( this.ColumnSizeChangeHandler != null )
			{
				ColumnEventArgs e = new ColumnEventArgs( column , newSize );
				this.ColumnSizeChangeHandler( this , e);

				return e.Cancel;
			}
			else
			{
				return false;
			}
		}

        internal bool ColumnSizeChangeHandled()
        {
            return (ColumnSizeChangeHandler != null);
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_DblClick")
        ]
        public event ClickEventHandler DblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DblClickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DblClickHandler -= value;
            }
        }

        /// <summary>
        /// Raises DblClick with the same ClickEventArgs shape that Click uses.
        /// </summary>
        public virtual void OnDblClick( UltraGridRow row , UltraGridColumn column, UltraGridCell cell )
        {
            if ( this.DblClickHandler != null )
            {
                this.DblClickHandler( this , new ClickEventArgs( row, column, cell ) );
            }
        }

        internal bool DblClickHandled()
        {
            return (DblClickHandler != null);
        }

        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_DeleteRow")
        ]
		public event DeleteRowEventHandler DeleteRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DeleteRowHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DeleteRowHandler -= value;
            }
        }

		/// <summary>
		/// An index of -1 is sent as null data, so handlers see no index rather than -1. For
		/// example, index 3 arrives as a boxed 3, while -1 arrives as null.
		/// </summary>
		public virtual bool OnDeleteRow( UltraGridRow row , int index )
        {
            if ( this.DeleteRowHandler != null )
            {
				RowEventArgs e = new RowEventArgs( row, (index == -1) ? null : (object)index );
                this.DeleteRowHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool DeleteRowHandled()
        {
            return ( DeleteRowHandler != null);
        }

        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_DeleteRowBatch")
        ]
		public event DeleteRowBatchEventHandler DeleteRowBatch
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.DeleteRowBatchHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.DeleteRowBatchHandler -= value;
			}
		}

		/// <summary>
		/// Same -1-to-null mapping as OnDeleteRow, but raised through the DeleteRowBatch handler
		/// list.
		/// </summary>
		public virtual bool OnDeleteRowBatch( UltraGridRow row, int index )
		{
			if ( this.DeleteRowBatchHandler != null )
			{
			    RowEventArgs e = new RowEventArgs( row, (index == -1) ? null : (object)index );
				this.DeleteRowBatchHandler( this , e);

				return e.Cancel;
			}
			else
			{
				return false;
			}
		}

        internal bool DeleteRowBatchHandled()
        {
            return (DeleteRowBatchHandler != null);
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_ExpandRow")
        ]
		public event ExpandRowEventHandler ExpandRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ExpandRowHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ExpandRowHandler -= value;
            }
        }


        /// <summary>
        /// True means a handler cancelled the expand.
        /// </summary>
        public virtual bool OnExpandRow( UltraGridRow row )
        {
            if ( this.ExpandRowHandler != null )
            {
                RowEventArgs e = new RowEventArgs( row );
                this.ExpandRowHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool ExpandRowHandled()
        {
            return (ExpandRowHandler != null);
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_GroupColumn")
        ]
		public event GroupColumnEventHandler GroupColumn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.GroupColumnHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.GroupColumnHandler -= value;
            }
        }

        /// <summary>
        /// True means a handler cancelled grouping by this column.
        /// </summary>
        public virtual bool OnGroupColumn( UltraGridColumn column )
        {
            if ( this.GroupColumnHandler != null )
            {
                ColumnEventArgs e = new ColumnEventArgs( column );
                this.GroupColumnHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        internal bool GroupColumnHandled()
        {
            return (GroupColumnHandler != null);
        }

        [
        LocalizedCategory("LC_Initialization"),
        LocalizedDescription("LD_UltraWebGrid_E_InitializeBand")
        ]
		public event InitializeBandEventHandler InitializeBand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.InitializeBandHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.InitializeBandHandler -= value;
			}
		}

        /// <summary>
        /// No return value: band initialization cannot be cancelled.
        /// </summary>
        public virtual void OnInitializeBand( UltraGridBand band )
        {
            if ( this.InitializeBandHandler != null )
            {
                this.InitializeBandHandler( this , new BandEventArgs(band));
            }
        }

        internal bool InitializeBandHandled()
        {
            return InitializeBandHandler != null;
        }

        [
        LocalizedCategory("LC_Initialization"),
        LocalizedDescription("LD_UltraWebGrid_E_InitializeDataSource")
        ]
        public event InitializeDataSourceEventHandler InitializeDataSource
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.InitializeDataSourceHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.InitializeDataSourceHandler -= value;
            }
        }

        /// <summary>
        /// Returns false (bind can go ahead) for grids bound by DataSourceID, without raising the
        /// event. After the first completed initialization, it returns false when a handler is
        /// attached and true when none is, and the event is not raised again. On the first
        /// initialization it raises the event and returns the handler's Cancel flag; if no handler
        /// is attached it returns true. For example, if a handler cancels the first call, true is
        /// returned and the next call raises the event again.
        /// </summary>
        public virtual bool OnInitializeDataSource()
        {
            if ( this.IsBoundUsingDataSourceID )
                return false;

            if (firstTimeInit == false)
				return ! this.InitializeDataSourceHandled();

            if ( this.InitializeDataSourceHandler != null )
            {
                DataSourceEventArgs e = new DataSourceEventArgs( this );
                this.InitializeDataSourceHandler( this , e);
                // Only a handler that did not cancel completes the first initialization
                if (e.Cancel == false)
                    firstTimeInit = false;
                return e.Cancel;
            }
            else
            {
                return true;
            }
		}

        /// <summary>
        /// OnInitializeDataSource returns the negation of this value once the first initialization
        /// has completed.
        /// </summary>
        internal bool InitializeDataSourceHandled()
        {
            // Bound grids never fire the InitializeDataSource event,
            // so they are treated as handled.
            if ( this.IsBoundUsingDataSourceID )return true;

            return InitializeDataSourceHandler != null;
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_XmlHTTPRequest")
        ]
		public event XmlHTTPRequestEventHandler XmlHTTPRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.XmlHTTPRequestHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.XmlHTTPRequestHandler -= value;
			}
		}

          /// <summary>
          /// Used for requests whose row is keyed by a single string. Returns the handler's Cancel
          /// flag, or false when no handler is attached.
          /// </summary>
          public virtual bool OnXmlHTTPRequest( XmlHTTPRequestType type , UltraGridBand band , UltraGridColumn column ,
            int rowNo , string rowDataKey , object data   )
        {
            if ( this.XmlHTTPRequestHandler != null )
            {
                XmlHTTPRequestEventArgs e = new XmlHTTPRequestEventArgs( type , band , column , rowNo , rowDataKey , data );
                this.XmlHTTPRequestHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

       /// <summary>
       /// Overload for rows keyed by an array of values. It builds the same arguments through the
       /// object[] constructor and has the same cancel contract.
       /// </summary>
       public virtual bool OnXmlHTTPRequest( XmlHTTPRequestType type , UltraGridBand band , UltraGridColumn column ,
            int rowNo , object[] rowDataKey , object data   )
        {
            if ( this.XmlHTTPRequestHandler != null )
            {
                XmlHTTPRequestEventArgs e = new XmlHTTPRequestEventArgs( type , band , column , rowNo , rowDataKey , data );
                this.XmlHTTPRequestHandler( this , e);

                return e.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when at least one XmlHTTPRequest subscriber is attached.
        /// </summary>
        internal bool XmlHTTPRequestHandled()
        {
            return XmlHTTPRequestHandler != null;
        }
        #endregion Events
    }
}
