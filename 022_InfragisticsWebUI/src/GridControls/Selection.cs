namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Infragistics.Web.UI;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.AppStyling;

    #region Selection
    /// <summary>
    /// Provides selection capablities to the WebDataGrid
    /// </summary>
    [LocalizedDisplayName("BHVR_Selection"), LocalizedDescription("BHVRD_Selection")]
    public class Selection : GridBehavior, ISelectionBehavior
    {
        #region Inner types

        // define transactable properties
        private enum GridSelectionProps
        {
            /// <summary>
            /// Starts at 5 so these positional slots follow the five ordinary properties; PropCount
            /// adds 5 to the member count, giving 8, and the slots used are 5, 6 and 7.
            /// </summary>
            SelectedCells = 5,
            SelectedRows,
            SelectedColumns
        }

        #endregion
        #region Member Variables

        internal const string BehaviorName = "Selection";

        /// <summary>
        /// Order must match the role indexes 0 to 3 passed to ResolveCssClass below: 0 cell, 1 row
        /// selector, 2 selector image, 3 header. GetRoleCount returns 4 to match this array's
        /// length.
        /// </summary>
        private RoleInfo[] _roleInfos = new RoleInfo[] 
        { 
            new RoleInfo("SelectedCell", 7, 
                String.Concat(@"TBODY TR TD.igg_",StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, "SelectedCell"), 300),
            new RoleInfo("SelectedRowSelector", -1, null, 200),
            new RoleInfo("SelectedRowSelectorImage", -1, null, 200),
            new RoleInfo("SelectedHeader", -1, null, 100),
        };
		
        /// <summary>
        /// Short keys keep the persisted state small; the trailing comment gives the property each
        /// one stands for.
        /// </summary>
        private const string SELECTEDCELLCSSCLASS = "P0"; // "SelectedCellCssClass"
        private const string SELECTEDROWSELECTORIMGCSSCLASS = "P1"; // "SelectedRowSelectorImageCssClass";
        private const string SELECTEDROWSELECTORCSSCLASS = "P2"; // "SelectedRowSelectorCssClass";

		private const string SELECTEDHEADERCSSCLASS = "P3"; // "SelectedHeaderCssClass";
        private SelectedCellCollection _selectedCells;
        private SelectedColumnCollection _selectedColumns;
        private SelectedRowCollection _selectedRows;
		
        private GridBehaviorEvents.PreRenderHandler _gridPreRender;
        private GridBehaviorEvents.BehaviorsLoadedHandler _behaviorsLoaded;
        private IPaging _paging;
        private PageIndexChangedHandler _pageIndexChanged;

        #endregion Member variables

        #region Base class overrides

        #region OnLoad/OnUnload

        /// <summary>
        /// Called when the behavior is loaded. Override to provide a 
        /// custom Load behavior. Call base class version first to ensure correct operation.
        /// </summary>
        protected override void OnLoad()
        {
            // Removing the previous handler first means a repeated load never subscribes twice, so
            // classes are not appended twice in one render.
            if (_gridPreRender != null)
            {
                Grid.BehaviorEvents.PreRender -= _gridPreRender;
            }
            Grid.BehaviorEvents.PreRender += _gridPreRender = new GridBehaviorEvents.PreRenderHandler(this.BehaviorEvents_PreRender);

            if (_behaviorsLoaded != null)
            {
                Grid.BehaviorEvents.BehaviorsLoaded -= _behaviorsLoaded;
            }
            Grid.BehaviorEvents.BehaviorsLoaded += _behaviorsLoaded = new GridBehaviorEvents.BehaviorsLoadedHandler(this.BehaviorEvents_BehaviorsLoaded); 

            // Paging may not be in the owner collection yet, so this is called again from
            // BehaviorsLoaded.
            this.AttachToPaging();
        }

        private void AttachToPaging()
        {
            // (design mode pass)
            if (!Grid.RunBot.DesignMode)
            {
                _paging = this.OwnerCollection.GetBehaviorByInterface<IPaging>();
                // The null check on the handler keeps the two calls to this method from
                // subscribing to PageIndexChanged twice.
                if ( null != _paging && null == _pageIndexChanged)
                {
                    _pageIndexChanged = new PageIndexChangedHandler( this.Paging_PageIndexChanged );
                    _paging.PageIndexChanged += _pageIndexChanged;
                }
            }
        }


        /// <summary>
        /// Called when the behavior is being unloaded - typically because the grid is going away 
        /// due to a server OnUnload event. Override to provide custom behavior. 
        /// Be sure to call the base class version first.
        /// </summary>
        protected override void OnUnload()
        {
            if (_gridPreRender != null)
            {
                Grid.BehaviorEvents.PreRender -= _gridPreRender;
            }
            _gridPreRender = null;

            if (_behaviorsLoaded != null)
            {
                Grid.BehaviorEvents.BehaviorsLoaded -= _behaviorsLoaded;
            }
            _behaviorsLoaded = null;

            // Both must be set: the handler is created only when a paging behavior was found
            // outside design mode.
            if (null != _paging && null != _pageIndexChanged)
            {
                _paging.PageIndexChanged -= _pageIndexChanged;
                _pageIndexChanged = null;
            }
        }
        #endregion OnLoad/OnUnload

        /// <summary>
        /// Gets a unique name of the behavior in the Behaviors collection.
        /// </summary>
        public override string Name
        {
            get { return "Selection"; }
        }


        /// <summary>
        /// Returns number of roles for this behavior
        /// </summary>
        /// <returns></returns>
        protected override int GetRoleCount()
        {
            return 4;
        }

        /// <summary>
        /// Provides information about each role
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override RoleInfo GetRoleInfo(int index)
        {
            // Out-of-range indexes give null rather than an exception.
            if (index < 0 || index >= this.GetRoleCount())
                return null;
            return _roleInfos[index];
        }

        /// <summary>
        /// Return the number of normal usage persisted properties
        /// </summary>
        protected override int PropCount
        {
            // Five ordinary properties plus three transactable ones gives 8.
            get { return 5 + System.Enum.GetValues(typeof(GridSelectionProps)).Length; }
        }

        /// <summary>
        /// Provides a hook to attach script references to the grid. Typically
        /// should not be directly called since they are accumulated elsewhere.
        /// </summary>
        /// <param name="scriptReferences"></param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);
			
			scriptReferences.Add(
                new ScriptReference()
                {
                    Assembly = this.GetType().Assembly.FullName,
                    Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridSelection.js" :
                    "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridSelection.js",
                });
        }

        // connect to global event handlers
        private void BehaviorEvents_PreRender(object sender)
        {
            // Classes are appended, not replaced, so a cell picked by more than one path (for
            // example a selected cell inside a selected row) gets the class more than once.
            string cellCssClass = this.ResolveCssClass(this.SelectedCellCssClass, 0);
            string cssClass;

            // selected cells
            foreach (GridRecordItem cell in this.SelectedCells)
            {
                if (cell == null)
                    continue;
                cssClass = cell.XmlAttributes["class"] as string;
                // A space separator is added only when a class already exists; for "cell" plus
                // "sel" the result is "cell sel", and with no existing class it is just "sel".
                if (cssClass != null && cssClass.Length > 0)
                    cssClass += " ";
                cssClass += cellCssClass;
                cell.XmlAttributes["class"] = cssClass;
            }

            // selected rows
            IRowSelectorsBehavior rowSelectors = this.OwnerCollection.GetBehaviorByInterface<IRowSelectorsBehavior>();
            string selectorCssClass = this.ResolveCssClass(this.SelectedRowSelectorCssClass, 1);
            string selectorImageCssClass = this.ResolveCssClass(this.SelectedRowSelectorImageCssClass, 2);
            foreach (GridRecord record in this.SelectedRows)
            {
                if (record == null)
                    continue;
                if (rowSelectors != null)
                {
                    rowSelectors.AddSelectorClass(record, selectorCssClass);
                    rowSelectors.AddSelectorImage(record, selectorImageCssClass);
                }
                for (int i = 0; i < record.Items.Count; i++)
                {
                    GridRecordItem item = record.Items[i];
                    if (item == null)
                        continue;
                    cssClass = item.XmlAttributes["class"] as string;
                    if (cssClass != null && cssClass.Length > 0)
                        cssClass += " ";
                    cssClass += cellCssClass;
                    item.XmlAttributes["class"] = cssClass;
                }
            }

            // selected columns
            string headerCssClass = this.ResolveCssClass(this.SelectedHeaderCssClass, 3);
            foreach (ControlDataField column in this.SelectedColumns)
            {
                FieldCaption header = column.HeaderCaption;
                if (header != null)
                {
                    cssClass = header.XmlAttributes["class"] as string;
                    if (!string.IsNullOrEmpty(cssClass))
                        cssClass += " ";
                    cssClass += headerCssClass;
                    header.XmlAttributes["class"] = cssClass;
                }
                // A selected column styles its cell in every row of Grid.Rows, using the column's
                // Index as the cell position.
                for (int i = 0; i < this.Grid.Rows.Count; i++)
                {
                    GridRecord row = this.Grid.Rows[i];
                    GridRecordItem item = row.Items[column.Index];
                    if (item == null)
                        continue;
                    cssClass = item.XmlAttributes["class"] as string;
                    if (cssClass != null && cssClass.Length > 0)
                        cssClass += " ";
                    cssClass += cellCssClass;
                    item.XmlAttributes["class"] = cssClass;
                }
            }
        }

        private void BehaviorEvents_BehaviorsLoaded(object sender, EventArgs e)
        {
            this.AttachToPaging();
        }

        private void Paging_PageIndexChanged(object sender, Infragistics.Web.UI.GridControls.PagingEventArgs e)
        {
            // currently not doing anything with this...
        }

        

        #endregion // Base class overrides

        #region Public properties and events


        /// <summary>
        /// Specifies the action that's performed when the user clicks on a cell 
        /// </summary>
        [DefaultValue(CellClickAction.Cell)]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_CellClickAction")]
        public CellClickAction CellClickAction
        {
            get { return this.GetValue(1, CellClickAction.Cell); }
            set { this.SetValue(1, value); }
        }

        /// <summary>
        /// Specifies whether a single cell or multiple 
        /// cells can be selected at a single time
        /// </summary>
        [LocalizedDescription("LD_P_CellSelectType")]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [DefaultValue(SelectType.Single)]
        public SelectType CellSelectType
        {
            get { return this.GetValue(2, SelectType.Single); }
            set { this.SetValue(2, value); }
        }

        /// <summary>
        /// Specifies whether a single row or multiple 
        /// rows can be selected at a single time
        /// </summary>
        [LocalizedDescription("LD_P_RowSelectType")]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [DefaultValue(SelectType.None)]
        public SelectType RowSelectType
        {
            get { return this.GetValue(3, SelectType.None); }
            set { this.SetValue(3, value); }
        }

        /// <summary>
        /// Specifies whether a single column or multiple 
        /// columns can be selected at a single time
        /// </summary>
        [LocalizedDescription("LD_P_ColumnSelectType")]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [DefaultValue(SelectType.None)]
        public SelectType ColumnSelectType
        {
            get { return this.GetValue(4, SelectType.None); }
            set { this.SetValue(4, value); }
        }

        /// <summary>
        /// Collection of <see cref="SelectedCell"/> objects.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelectedCellCollection SelectedCells
        {
            get
            {
                if (_selectedCells == null)
                {
                    _selectedCells = new SelectedCellCollection(this.Grid);
                }
                return _selectedCells;
            }
        }

        /// <summary>
        /// Collection of <see cref="SelectedRow"/> objects.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelectedRowCollection SelectedRows
        {
            get
            {
                if (_selectedRows == null)
                {
                    _selectedRows = new SelectedRowCollection(this.Grid);
                }
                return _selectedRows;
            }
        }

        /// <summary>
        /// Collection of <see cref="SelectedColumn"/> objects.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelectedColumnCollection SelectedColumns
        {
            get
            {
                if (_selectedColumns == null)
                {
                    _selectedColumns = new SelectedColumnCollection(this.Grid);
                }
                return _selectedColumns;
            }
        }

        /// <summary>
        /// Gets or sets the name of the cascading style sheet (CSS) class in the Grid Cascading Style Sheets 
        /// (CSS) file that will be associated with a grid's selected cell.
        /// </summary>
        [LocalizedDescription("LD_P_SelectedCellCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedCellCssClass
        {
            get { return this.GetValue(SELECTEDCELLCSSCLASS, ""); }
            set { this.SetValue(SELECTEDCELLCSSCLASS, value); }
        }

        /// <summary>
        /// Gets or sets the name of the cascading style sheet (CSS) class in the Grid Cascading Style Sheets 
        /// (CSS) file that will be associated with a grid's selected header.
        /// </summary>
        [LocalizedDescription("LD_P_SelectedHeaderCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedHeaderCssClass
        {
            get { return this.GetValue(SELECTEDHEADERCSSCLASS, ""); }
            set { this.SetValue(SELECTEDHEADERCSSCLASS, value); }
        }


        /// <summary>
        /// Gets or sets the name of the cascading style sheet (CSS) class in the Grid Cascading Style Sheets 
        /// (CSS) file that will be associated with a grid's selected row's selector.
        /// </summary>
        [LocalizedDescription("LD_P_SelectedRowSelectorCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedRowSelectorCssClass
        {
            get { return this.GetValue(SELECTEDROWSELECTORCSSCLASS, ""); }
            set { this.SetValue(SELECTEDROWSELECTORCSSCLASS, value); }
        }


        /// <summary>
        /// Gets or sets the name of the cascading style sheet (CSS) class in the Grid Cascading Style Sheets 
        /// (CSS) file that will be associated with a grid's selected row's selector image.
        /// </summary>
        [LocalizedDescription("LD_P_SelectedRowSelectorImageCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedRowSelectorImageCssClass
        {
            get { return this.GetValue(SELECTEDROWSELECTORIMGCSSCLASS, ""); }
            set { this.SetValue(SELECTEDROWSELECTORIMGCSSCLASS, value); }
        }

        #endregion // Public properties and events


        #region Serialization Support - client state round trip overloads

        /// <summary>
        /// Allows the behavior to save client specific properties for round trip. Anything stored
        /// through Write functions that were marked as transactable will get processed traditionally.
        /// In addition, any properties changed through WriteClientOnlyProperty will be encoded for trip back to client.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // The resolved class names go to the client every time so that script applies the same
            // classes as the server render.
            WriteClientOnlyProperty("sc", this.ResolveCssClass(this.SelectedCellCssClass, 0));
            WriteClientOnlyProperty("sr", this.ResolveCssClass(this.SelectedRowSelectorCssClass, 1));
            WriteClientOnlyProperty("si", this.ResolveCssClass(this.SelectedRowSelectorImageCssClass, 2));
            WriteClientOnlyProperty("sh", this.ResolveCssClass(this.SelectedHeaderCssClass, 3));

            int count;

            // Cells are stored as pairs of the record IDPair and the cell index; with no
            // selection, null is stored so no stale selection is sent.
            if (this.SelectedCells.Count > 0)
            {
                count = this.SelectedCells.Count;
                ArrayList alCells = new ArrayList();

                for (int i = 0; i < count; i++)
                {
                    GridRecordItem cell = this.SelectedCells[i];
                    if (cell == null)
                        continue;
                    GridRecord record = (GridRecord)cell.Owner.Record;
                    // For example, a cell at index 2 in a record produces { record.IDPair, 2 }.
                    alCells.Add(new object[] { record.IDPair, cell.Index });

                }
                this.SetValue((int)GridSelectionProps.SelectedCells, alCells.ToArray());
            }
            else
                this.SetValue((int)GridSelectionProps.SelectedCells, null);


            if (this.SelectedRows.Count > 0)
            {
                count = this.SelectedRows.Count;
                ArrayList alSelectedrows = new ArrayList();

                for (int i = 0; i < count; i++)
                {
                    GridRecord record = this.SelectedRows[i];
                    if (record == null)
                        continue;
                    alSelectedrows.Add(record.IDPair);
                }
                this.SetValue((int)GridSelectionProps.SelectedRows, alSelectedrows.ToArray());
            }
            else
                this.SetValue((int)GridSelectionProps.SelectedRows, null);

            if (this.SelectedColumns.Count > 0)
            {
                count = this.SelectedColumns.Count;
                ArrayList alSelectedColumns = new ArrayList();

                // Columns are sent only as field indexes, so their order in Grid.Fields must be
                // the same on the postback.
                for (int i = 0; i < count; i++)
                {
                    ControlDataField column = this.SelectedColumns[i];
                    alSelectedColumns.Add(column.Index);
                }
                this.SetValue((int)GridSelectionProps.SelectedColumns, alSelectedColumns.ToArray());
            }
            else
                this.SetValue((int)GridSelectionProps.SelectedColumns, null);

            // This is called last so the values set above are written by the base class.
            base.SaveClientProperties();
        }


        /// <summary>
        /// Used to process the original user values for the client only properties that were changed through WriteClientOnlyProperty.
        /// This function is identical to LoadClientPropsTransactionList, except that it processes the properites
        /// that are marked transactable.
        /// </summary>
        /// <param name="list"></param>
        protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
        {
            object cssClass = null;
            // cssClass is just a null default here.
            object[] arr = this.GetValue((int)GridSelectionProps.SelectedCells, cssClass) as object[];
            if (arr != null)
            {
                // This result is thrown away.
                this.GetValue((int)GridSelectionProps.SelectedCells, null);
                foreach (object[] obj in arr)
                {
                    if (obj == null || obj[0] == null)
                        continue;
                    // The client sends the record IDPair back as a dictionary; obj[1] is the cell
                    // index as text or a number, so it is parsed through ToString.
                    IDPair recordIdPair = new IDPair(obj[0] as Dictionary<string, object>);
                    ItemIDPair pair = new ItemIDPair(recordIdPair, new IDPair(null, Int32.Parse(obj[1].ToString())));
                    this.SelectedCells.Add(pair);
                }
            }

            object[] selected = this.GetValue((int)GridSelectionProps.SelectedRows, cssClass) as object[];
            if (selected != null)
            {
                foreach (object obj in selected)
                {
                    if (obj == null)
                        continue;
                    this.SelectedRows.Add(new IDPair(obj as Dictionary<string, object>));
                }
            }

            selected = this.GetValue((int)GridSelectionProps.SelectedColumns, cssClass) as object[];
            if (selected != null)
            {
                foreach (object obj in selected)
                {
                    // Indexes outside Grid.Fields are skipped, as in LoadPositionalProperty.
                    int fieldIndex = Int32.Parse(obj.ToString());
                    if (fieldIndex < 0 || fieldIndex >= this.Grid.Fields.Count)
                        continue;
                    ControlDataField field = this.Grid.Fields[fieldIndex];
                    if (field != null)
                        this.SelectedColumns.Add(field);
                }
            }

            base.LoadClientPropsTransactionList(list);
        }

        /// <summary>
        /// Used to reload newly passed values for our properties after the grid has been 
        /// created from a client storage point. This creates a server side event record
        /// indicating that you the behavior did some work on the client. If your behavior
        /// has custom general props, then you need to override this function yourself.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void LoadPositionalProperty(int index, object value)
        {
            if (index == (int)GridSelectionProps.SelectedCells)
            {
                if (value is object[])
                {
                    // The current selection is copied before clearing so the change event can
                    // report both the previous and the new sets.
                    SelectedCellCollection oldList = new SelectedCellCollection(this.Grid);
                    foreach (GridRecordItem item in this.SelectedCells)
                        oldList.Add(item);
                    this.SelectedCells.Clear();
                    object[] arr = (object[])value;
                    foreach (object[] obj in arr)
                    {
                        IDPair recordIdPair = new IDPair(obj[0] as Dictionary<string, object>);
                        ItemIDPair pair = new ItemIDPair(recordIdPair, new IDPair(null, Int32.Parse(obj[1].ToString())));
                        this.SelectedCells.Add(pair);
                    }
                    // Records an event to be raised later in RaiseServerEvents: key is the slot,
                    // value is a Pair of (previous, current).
                    this.EventList.Add(new Pair((GridSelectionProps.SelectedCells), new Pair(oldList, this.SelectedCells)));
                    return;
                }
            }
            else if (index == (int)GridSelectionProps.SelectedRows)
            {
                // Values that are not object[] fall out without calling base, so the value is
                // ignored.
                if (value is object[])
                {
                    SelectedRowCollection oldList = new SelectedRowCollection(this.Grid);
                    foreach (GridRecord record in this.SelectedRows)
                        oldList.Add(record);
                    this.SelectedRows.Clear();
                    object[] arr = (object[])value;
                    foreach (object obj in arr)
                        this.SelectedRows.Add(new IDPair(obj as Dictionary<string, object>));
                    this.EventList.Add(new Pair((GridSelectionProps.SelectedRows), new Pair(oldList, this.SelectedRows)));
                    return;
                }
            }
            else if (index == (int)GridSelectionProps.SelectedColumns)
            {
                if (value is object[])
                {
                    SelectedColumnCollection oldList = new SelectedColumnCollection(this.Grid);
                    foreach (ControlDataField column in this.SelectedColumns)
                        oldList.Add(column);
                    this.SelectedColumns.Clear();
                    object[] arr = (object[])value;
                    foreach (object obj in arr)
                    {
                        int index1 = int.Parse(obj.ToString());

                        // Indexes outside Grid.Fields, such as a stale client value after columns
                        // changed, are skipped.
                        if (index1 < 0 || index1 >= this.Grid.Fields.Count)
                            continue;

                        ControlDataField column = this.Grid.Fields[index1];
                        if (column != null)
                            this.SelectedColumns.Add(column);
                    }
                    this.EventList.Add(new Pair((GridSelectionProps.SelectedColumns), new Pair(oldList, this.SelectedColumns)));
                    return;
                }
            }
            else
            {
                base.LoadPositionalProperty(index, value);
            }
        }
        #endregion // Client state roundtrip overloads

        #region ClientEvents

        /// <summary>
        /// Client side events raised by <see cref="UI.GridControls.Selection"/> behavior 
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        public SelectionClientEvents SelectionClientEvents
        {
            // This is null if ClientEvents is not created by CreateClientEvents below.
            get { return this.ClientEvents as SelectionClientEvents; }
        }

        /// <summary>
        /// Creates the client event collection object required by the client event properties so that
        /// only client event names are saved in view state.
        /// </summary>
        /// <returns></returns>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new SelectionClientEvents(this.Grid, this.IsTrackingViewState);
        }
        #endregion // ClientEvents

        #region Server Events

        #region Public events declaration

        /// <summary>
        /// Raised when cell selection changes.
        /// </summary>
        public event SelectedCellEventHandler CellSelectionChanged
        {
            // Handlers are stored on the grid, not on the behavior, so they survive the behavior
            // being reloaded.
            add { this.Grid.CellSelectionChanged += value; }
            remove { this.Grid.CellSelectionChanged -= value; }
        }

        /// <summary>
        /// Raised when row selection changes.
        /// </summary>
        public event SelectedRowEventHandler RowSelectionChanged
        {
            add { this.Grid.RowSelectionChanged += value; }
            remove { this.Grid.RowSelectionChanged -= value; }
        }

        /// <summary>
        /// Raised when column selection changes.
        /// </summary>
        public event SelectedColumnEventHandler ColumnSelectionChanged
        {
            add { this.Grid.ColumnSelectionChanged += value; }
            remove { this.Grid.ColumnSelectionChanged -= value; }
        }
        #endregion // Public events declaration

        #region Protected event raising methods

        /// <summary>
        /// Raises the <see cref="CellSelectionChanged"/> event.
        /// </summary>
        /// <param name="e"><see cref="SelectedCellEventArgs"/> instance.</param>
        protected internal virtual void OnCellSelectionChanged(SelectedCellEventArgs e)
        {
            // Handlers are fetched from the grid's event list, matching the add/remove accessors
            // above; the sender is this behavior.
            SelectedCellEventHandler eh = this.Grid.GridEvents[WebDataGrid.EventCellSelectionChangedID] as SelectedCellEventHandler;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Raises the <see cref="RowSelectionChanged"/> event.
        /// </summary>
        /// <param name="e"><see cref="SelectedRowEventArgs"/> instance.</param>
        protected internal virtual void OnRowSelectionChanged(SelectedRowEventArgs e)
        {
            SelectedRowEventHandler eh = this.Grid.GridEvents[WebDataGrid.EventRowSelectionChangedID] as SelectedRowEventHandler;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Raises the <see cref="ColumnSelectionChanged"/> event.
        /// </summary>
        /// <param name="e"><see cref="SelectedColumnEventArgs"/> instance.</param>
        protected internal virtual void OnColumnSelectionChanged(SelectedColumnEventArgs e)
        {
            SelectedColumnEventHandler eh = this.Grid.GridEvents[WebDataGrid.EventColumnSelectionChangedID] as SelectedColumnEventHandler;
            if (eh != null)
            {
                eh(this, e);
            }
        }
        #endregion // Protected event raising methods

        #region Server Event Round Trip support

        /// <summary>
        /// Called by framework to ask behavior to raise its server event handlers (the event name
        /// listed in this class' implementation of the CommonEvents array property). The implementation
        /// of this method should use the EventList property to find the event records 
        /// it should raise in the order it should raise them. This function is typically called during 
        /// the OnPreRender phase of the Grid's lifecycle.
        /// </summary>
        protected internal override void RaiseServerEvents()
        {
            // Events are raised in the order LoadPositionalProperty recorded them.
            base.RaiseServerEvents();
            foreach (Pair eventPair in this.EventList)
            {
                switch ((GridSelectionProps)eventPair.First)
                {
                    case GridSelectionProps.SelectedCells:
                        Pair pair = (Pair)eventPair.Second;
                        this.OnCellSelectionChanged(new SelectedCellEventArgs(pair.First as SelectedCellCollection, pair.Second as SelectedCellCollection));
                        break;
                    case GridSelectionProps.SelectedRows:
                        Pair pair1 = (Pair)eventPair.Second;
                        this.OnRowSelectionChanged(new SelectedRowEventArgs(pair1.First as SelectedRowCollection, pair1.Second as SelectedRowCollection));
                        break;
                    case GridSelectionProps.SelectedColumns:
                        Pair pair2 = (Pair)eventPair.Second;
                        this.OnColumnSelectionChanged(new SelectedColumnEventArgs(pair2.First as SelectedColumnCollection, pair2.Second as SelectedColumnCollection));
                        break;
                }
            }
        }
        #endregion // Server Event Round Trip support

        #endregion // Server Events
    }
    #endregion //Selection

}
