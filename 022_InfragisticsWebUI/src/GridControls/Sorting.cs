using System;
using System.Text;
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Sorting behavior for <see cref="WebDataGrid"/>
    /// </summary>
    [LocalizedDisplayName("BHVR_Sorting")]
    [LocalizedDescription("BHVRD_Sorting")]
    public class Sorting : GridBehavior, IColumnSettings
    {
        /// <summary>
        /// The client side property 'ascImageUrl'.
        /// </summary>
        const string ASCENDING_IMAGE_URL_PROP = "GS0";

        /// <summary>
        /// The client side property 'descImageUrl'.
        /// </summary>
        const string DESCENDING_IMAGE_URL_PROP = "GS1";

        /// <summary>
        /// The client side property 'sortingMode'.
        /// </summary>
        const string SORTINGMODE_PROP = "GS2";

        /// <summary>
        /// The client side property 'enableAjaxSorting'.
        /// </summary>
        const string ENABLE_AJAX_SORTING = "GS3";

        /// <summary>
        /// The key of the ascending image alt text property.
        /// </summary>
        const string ASCENDING_IMAGE_ALT_PROP = "GS4";

        /// <summary>
        /// The key of the descending image alt text property.
        /// </summary>
        const string DESCENDING_IMAGE_ALT_PROP = "GS5";

        /// <summary>
        /// The default ascending image url.
        /// </summary>
        const string AscendingImageUrlDefault = "igg_sortAsc.gif";

        /// <summary>
        /// The default descending image url.
        /// </summary>
        const string DescendingImageUrlDefault = "igg_sortDesc.gif";

        /// <summary>
        /// The default ascending image alt text.
        /// </summary>
        const string AscendingImageAltDefault = "Ascending";

        /// <summary>
        /// The default descending image alt text.
        /// </summary>
        const string DescendingImageAltDefault = "Descending";

        const string ImageElementFormat = "<img {0} src=\"{1}\" border=\"0\" style=\"margin-left:5px;\" alt=\"{2}\" />";
        internal const string BehaviorName = "Sorting";

        const int SORTED_COLUMNS_PROP_ID = 1;

        bool _isColumnSorted;
        GridBehaviorEvents.PreRenderHandler _gridPreRender;
        GridBehaviorEvents.DataBindingHandler _dataBinding;
        GridBehaviorEvents.DataBoundHandler _dataBound;
        Infragistics.Web.UI.Framework.Data.DataSourceObjectView _dataView;

        SortedColumnInfoCollection _sortedColumns;
        ColumnSettingCollection _columnSettings;

        /// <summary>
        /// Creates new instance of the Sorting gridbehavior.
        /// </summary>
        public Sorting()
        {
        }

        /// <summary>
        /// Gets the count of the properties to persist in ClientState.
        /// </summary>
        protected override int PropCount
        {
            // Two values are persisted: index 1 holds the sorted-column array set in
            // SaveClientProperties.
            get { return 2; }
        }


        /// <summary>
        /// Returns true, because changing the SortExpression and calling DataBind in the Grid.DataBinding event.
        /// </summary>
        protected override bool RequiresDataBinding
        {
            // Returns true because the sort expression is handed to the data source in the
            // DataBinding handler.
            get { return true; }
        }

        /// <summary>
        /// Required by framework.
        /// </summary>
        protected override void OnLoad()
        {
            // The null checks keep a second OnLoad from attaching the same handler twice.
            if (_gridPreRender == null)
            {
                _gridPreRender = new GridBehaviorEvents.PreRenderHandler(BehaviorEvents_PreRender);
                Grid.BehaviorEvents.PreRender += _gridPreRender;
            }
            if (_dataBinding == null)
            {
                _dataBinding = new GridBehaviorEvents.DataBindingHandler(DataBinding);
                Grid.BehaviorEvents.DataBinding += _dataBinding;
            }
            if (_dataBound == null)
            {
                _dataBound = new GridBehaviorEvents.DataBoundHandler(BehaviorEvents_DataBound);
                Grid.BehaviorEvents.DataBound += _dataBound;
            }
        }

        /// <summary>
        /// Event handler called right before the page is rendered.
        /// </summary>
        /// <param name="sender"></param>
        void BehaviorEvents_PreRender(object sender)
        {
            foreach (SortedColumnInfo info in this.SortedColumns)
            {
                SortDirection direction = info.SortDirection;
                
                if( direction != SortDirection.None )
                {
                    // The image markup is rebuilt on every PreRender from the current sort state.
                    // Columns with direction None keep whatever postText they already had.
                    string attString = Grid.RunBot.GetXAttributeString( new string[] {"img", "1"});
                    string imageUrl;
                    string altText;
                    if (direction == SortDirection.Ascending)
                    {
                        imageUrl = this.AscendingImageResolved;
                        altText = this.AscendingImageAltText;
                    }
                    else
                    {
                        imageUrl = this.DescendingImageResolved;
                        altText = this.DescendingImageAltText;
                    }

                    string sortImage = string.Format(ImageElementFormat, attString, imageUrl, altText);
                    // Column returns null when the key is not found among the fields, and the
                    // header is then skipped. Keys that came from ParseSortExpression or client
                    // state are not checked against the fields.
                    if (info.Column != null)
                        info.Column.HeaderCaption.XmlAttributes["postText"] = sortImage;
                }
            }
        }

        /// <summary>
        /// Called by WebGrid when it needs to find out what scripts sorting requires to function properly.
        /// </summary>
        /// <param name="scriptReferences"></param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            ScriptReference script = new ScriptReference();
            script.Assembly = this.GetType().Assembly.FullName;
            script.Name = FrameworkAssemblyRef.IsDebug ?
                        "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridSorting.js" :
                        "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridSorting.js";
            scriptReferences.Add(script);
        }

        /// <summary>
        /// Event handler called by the WebGrid during the data binding step of the control life cycle, before doing any data binding.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataBinding(object sender, EventArgs e)
        {
            // at this point pass the sort expression into the data objetc
            DataView.OwnerDataSource.Sort = this.Sort;
        }

        /// <summary>
        /// Event handler called by the WebDataGrid beofre the data binding process is over.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BehaviorEvents_DataBound(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the handlers attached in OnLoad. The DataBound handler is not removed, so
        /// _dataBound stays set and OnLoad on the same instance will not attach it again.
        /// </summary>
        protected override void OnUnload()
        {
            if (_gridPreRender != null)
            {
                Grid.BehaviorEvents.PreRender -= _gridPreRender;
                _gridPreRender = null;
            }

            if (_dataBinding != null)
            {
                Grid.BehaviorEvents.DataBinding -= _dataBinding;
                _dataBinding = null;
            }
        }
 
        /// <summary>
        /// Handles the OnAction call passed from the client-side behavior.
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="tag"></param>
        protected override void OnAction(string actionType, object id, object value, object tag)
        {
            base.OnAction(actionType, id, value, tag);

            if (actionType == "Sort")
            {
                object[] values = value as object[];
                // A Sort action from the client replaces the whole sort state. If the payload is
                // empty or not an array, every sort is removed and a rebind is requested.
                SortedColumns.Clear();

                if (values != null && values.Length > 0)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        Dictionary<string, object> parameters = values[i] as Dictionary<string, object>;

                        // An entry that is not a dictionary throws here, because its indexer is
                        // read before any null check. An entry whose "id" is not a dictionary is
                        // skipped.
                        Dictionary<string, object> idProps = parameters["id"] as Dictionary<string, object>;
                        if (idProps != null)
                        {
                            IDPair columnTargetID = new IDPair(idProps);
                            // The direction is cast straight from the client payload, so the
                            // client must send the numeric value of the SortDirection enum.
                            SortDirection sortDirection = (SortDirection)parameters["sortDirection"];

                            // The internal Add ignores a key that is already present, so a
                            // duplicate column in the payload keeps its first direction.
                            SortedColumns.Add(new SortedColumnInfo(Grid.Fields, columnTargetID, sortDirection));
                        }
                    }

                    //simulate resetting the  server data source
                    if (Grid.EnableDataViewState)
                        Grid.InvalidateDataSource();

                    //Update the viewstate to reflect the current sort expression.
                    ViewState["SortExpression"] = this.Sort;
                    // The reset runs after the new sort expression is stored in ViewState and
                    // before DataBind, so the rebind uses the new order.
                    this.Grid.ResetToDefault();
                    Grid.DataBind();
                }

                //Determine the column associated with this behavior.
                string columnKey = tag as string;
                ControlDataField column = null;

                if (!string.IsNullOrEmpty(columnKey))
                {
                    column = Grid.Fields.FromKey(columnKey);
                }

                // The sorted event is raised even when the payload was empty. The column argument
                // is null when the tag carries no key or the key matches no field.
                OnColumnSorted(column);

                // Selections are cleared after every sort, because cells and rows that were
                // selected may have moved.
                ClearSelection();
            }
        }

        /// <summary>
        /// Clears all selections and updates the state.
        /// </summary>
        protected void ClearSelection()
        {
            foreach ( IGridBehavior b in Grid.Behaviors )
            {
                if ( b is ISelectionBehavior )
                {
                    ((ISelectionBehavior)b).SelectedCells.Clear();
                    ((ISelectionBehavior)b).SelectedRows.Clear();
                }
            }                                 
        }

        /// <param name="callbackObject"></param>
        protected override void OnCallbackCreated(CallbackObject callbackObject)
        {
            base.OnCallbackCreated(callbackObject);
            // A callback causes a full async render, since a new sort can change every row and
            // every header image.
            Grid.RequestFullAsyncRender();
        }

        /// <summary>
        /// Returns the Name of the behavior.
        /// </summary>
        public override string Name
        {
            get { return BehaviorName; }
        }

        /// <summary>
        /// Gets the instance of the DataSourceObjectView that this behavior is working with.
        /// </summary>
        Infragistics.Web.UI.Framework.Data.DataSourceObjectView DataView
        {
            get
            {
                if (_dataView == null)
                {
                    if (Grid == null)
                        return null;
                    _dataView = Grid.GetDataView();
                }
                return _dataView;
            }
        }


        /// <summary>
        /// Gets the list of ColumnSetting objects that define the end-users ability to sort individual columns of the grid.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Use the <b>ColumnSettings</b> collection to define individual end-user sorting capabilities for every or for specific 
        /// columns of the grid. In order to do that, you should create a <b>SortingColumnSetting</b> object, initialize it and add
        /// it to the collection. The collection can contain one such object per column (can have multiple SortingColumnSetting 
        /// objects with the same <b>ColumnKey</b> property).
        /// </para>
        /// <para class="body">
        /// When the collection doesn't contain any setting object for a specific column then the setting value from the 
        /// <b>EnableSorting</b> field for that column is used. When the collection contains multiple <b>SortingColumnSetting</b>
        /// object for a specific column, the last added <b>SortingColumnSetting</b> object of that column is used.
        /// </para>
        /// </remarks>
        /// <seealso cref="SortingColumnSetting"/>
        /// <seealso cref="SortingColumnSettings"/>
        /// <seealso cref="SortingColumnSetting.ColumnKey"/>
        /// <seealso cref="FieldCollection"/>
        /// <seealso cref="ControlDataField.EnableSorting"/>
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
            typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_P_SortingColumnSettings")]
        public SortingColumnSettings ColumnSettings
        {
            get
            {
                // Wraps the explicit implementation, which creates the collection on first access.
                return ((IColumnSettings)this).ColumnSettings as SortingColumnSettings;
            }
        }

        /// <summary>
        /// Gets the collection of object describing the columns that are sorted in the grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SortedColumnInfoCollection SortedColumns
        {
            get
            {
                if (_sortedColumns == null)
                {
                    _sortedColumns = new SortedColumnInfoCollection(Grid);
                }
                return _sortedColumns;
            }
        }

        /// <summary>
        /// Sets or gets the current sorting information that the DataView is using for sorting data.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        public string Sort
        {
            get
            {
                // Builds a comma-separated expression in SortedColumns order; that order is the
                // sort priority. Columns with direction None are skipped. Example: Name ascending
                // and Price descending give "Name,Price DESC", because ascending adds no suffix.
                StringBuilder sortExp = new StringBuilder(128);
                for (int i = 0; i < this.SortedColumns.Count; i++)
                {
                    if (this.SortedColumns[i].SortDirection != SortDirection.None)
                    {
                        if (sortExp.Length > 0)
                            sortExp.Append(",");

                        ControlDataField column;
                        // When Fields has entries the key is looked up there; otherwise Columns is
                        // used. A bound field writes its data field name rather than its key, so
                        // the expression matches the data source's field names.
                        if (this.Grid.Fields != null && this.Grid.Fields.Count > 0)
                        {
                            column = Grid.Fields.FromKey(this.SortedColumns[i].ColumnKey);
                        }
                        else
                        {
                            column = Grid.Columns.FromKey(this.SortedColumns[i].ColumnKey);
                        }

                        if (column != null && column is BoundDataField)
                        {
                            sortExp.Append(((BoundDataField)column).DataFieldName);
                        }
                        else
                        {
                        // A key that resolves to no column, or to a column that is not a
                        // BoundDataField, is written as the raw key.
                        sortExp.Append(this.SortedColumns[i].ColumnKey);
                        }

                        if (this.SortedColumns[i].SortDirection == SortDirection.Descending)
                        {
                            sortExp.Append(" DESC");
                        }
                    }
                }
                return sortExp.ToString();
            }
            set
            {
                ParseSortExpression(value);
            }
        }


        /// <summary>
        /// Parses the passed in sort expression.
        /// </summary>
        /// <param name="sortExpression"></param>
        void ParseSortExpression(string sortExpression)
        {
            // Setting Sort always replaces the whole sorted-column list. A null or empty
            // expression leaves it empty, which means no sort.
            SortedColumns.Clear();
            if (string.IsNullOrEmpty(sortExpression))
                return;

            // The expression is split on commas only, so a column name that contains a comma
            // cannot round-trip through this parser.
            string[] sortedColumns = sortExpression.Split(',');
            for (int i = 0; i < sortedColumns.Length; i++)
            {
                SortDirection sortDirection = SortDirection.Ascending;
                string columnName = sortedColumns[i].Trim();
                // The suffix test ignores case, so "Price desc" and "Price DESC" both become
                // descending. A leading space is needed, so a name that itself ends in "DESC" with
                // no space before it stays ascending. Example: "Name, Price desc" gives Name
                // ascending, then Price descending.
                if (columnName.EndsWith(" DESC", StringComparison.InvariantCultureIgnoreCase))
                {
                    sortDirection = SortDirection.Descending;
                    columnName = columnName.Substring(0, columnName.Length - " DESC".Length);
                }
                // Each term of the expression becomes a key-only ID with index -1; the column is
                // looked up by key later, when Column is read. Terms with no direction suffix are
                // taken as ascending.
                SortedColumns.Add(new SortedColumnInfo(Grid.Fields, new IDPair(new object[] { columnName }, -1), sortDirection));
            }
        }

        /// <summary>
        /// Gets the resolved ascending image url.
        /// </summary>
        string AscendingImageResolved
        {
            get
            {
                string imageUrl = AscendingImageUrl;
                // An empty URL falls back to the default image file name. The name is resolved
                // through the style bot and then turned into a client URL by the page.
                if (imageUrl.Length == 0)
                    imageUrl = AscendingImageUrlDefault;

                return this.Grid.Page.ResolveClientUrl(this.Grid.RunBot.StyleBot.ResolveImageUrl(imageUrl));
            }
        }
        /// <summary>
        /// Gets the resolves descending image url.
        /// </summary>
        string DescendingImageResolved
        {
            get
            {
                string imageUrl = DescendingImageUrl;
                // An empty URL falls back to the default descending image, resolved the same way
                // as the ascending one.
                if (imageUrl.Length == 0)
                    imageUrl = DescendingImageUrlDefault;

                return this.Grid.Page.ResolveClientUrl(this.Grid.RunBot.StyleBot.ResolveImageUrl(imageUrl));
            }
        }

        /// <summary>
        /// Loads client-only properties to the passed in list.
        /// </summary>
        /// <param name="list"></param>
        protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
        {
            base.LoadClientPropsTransactionList(list);

            object tmp = null;
            // The sorted-column array is written by SaveClientProperties: each element is a pair
            // of the column key and the direction as an int.
            object[] sortedColumns = GetValue(SORTED_COLUMNS_PROP_ID, tmp) as object[];
            if (sortedColumns != null)
            {
                // The list is rebuilt only when the client state holds an array. Otherwise the
                // sort already loaded from ViewState is kept.
                SortedColumns.Clear();
                foreach (object[] column in sortedColumns)
                {
                    // column[0] must be non-null and column[1] must hold a value that can be
                    // unboxed to SortDirection, otherwise this throws.
                    SortedColumns.Add(new SortedColumnInfo(Grid.Fields, new IDPair(new object[] { column[0].ToString() }, -1),
                        (SortDirection)column[1]));
                }
            }
        }

        /// <summary>
        /// Resets client-only properties after a transaction has completed.
        /// </summary>
        protected override void SaveClientProperties()
        {
            GridStyleBot botStyle = Grid.RunBot.StyleBot;
                
            WriteClientOnlyProperty("sm", SortingMode);
            WriteClientOnlyProperty("ics", _isColumnSorted);
					
            // With no sorted columns nothing is written for this property, so any array stored
            // earlier stays in place.
            if (SortedColumns.Count > 0)
            {
                int count = SortedColumns.Count;
                object[] columns = new object[count];
                for (int i = 0; i < count; i++)
                {
                    SortedColumnInfo info = SortedColumns[i];
                    object[] column = new object[2];

                    column[0] = info.ColumnKey;
                    column[1] = (int)info.SortDirection;
                    columns[i] = column;
                }
                SetValue(SORTED_COLUMNS_PROP_ID, columns);
            }
            
            base.SaveClientProperties();
        }

        /// <summary>
        /// Saves the client-side collections that need to be persisted in ClientState.
        /// </summary>
        /// <param name="collectionList"></param>
        protected override void SaveClientCollections(ArrayList collectionList)
        {
            base.SaveClientCollections(collectionList);
            collectionList.Add(((IColumnSettings)this).ColumnSettings);
        }

        /// <summary>
        /// Loads client-side collections from ClientState.
        /// </summary>
        /// <param name="data"></param>
        protected override void LoadClientCollections(object[] data)
        {
            // This expects the first element to be a dictionary that maps a column key to that
            // setting's client properties. If it is not a dictionary, dict is null and the loop
            // throws.
            Dictionary<string, object> dict = data[0] as Dictionary<string, object>;
            SortingColumnSetting col;
            foreach (KeyValuePair<string, object> pair in dict)
            {
                // A setting is created for any key that has none yet, so client state can add
                // settings for columns that were never configured.
                col = this.ColumnSettings[pair.Key];
                if (col == null)
                {
                    col = new SortingColumnSetting();
                    col.ColumnKey = pair.Key;
                    this.ColumnSettings.Add(col);
                }

                if (col != null)
                    ((IClientState)col).LoadClientProperties(pair.Value as object[]);
            }
        }

        /// <summary>
        /// Gets/sets the URL of the image to show as ascending display.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property determines the URL of the image to display in the column header when the column is sorted in ascending 
        /// order. By default (when this property is empty) the image from the theme will be used. You may override this behavior 
        /// by specifying a valid URL to the <b>AscendingImageUrl</b> property. Note, that you can still resolve the image 
        /// location using the '~' representation of the virtual path.
        /// </para>
        /// </remarks>
        /// <seealso cref="DescendingImageUrl"/>
        /// <seealso cref="AscendingImageAltText"/>
        /// <seealso cref="DescendingImageAltText"/>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_S_P_AscendingImageUrl")]
        [DefaultValue("")]
        [UrlProperty]
        [LocalizedCategory("LC_Appearance")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.GridBehaviorUrlEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
            typeof(System.Drawing.Design.UITypeEditor))]
        public string AscendingImageUrl
        {
            get
            {
                return GetValue(ASCENDING_IMAGE_URL_PROP, string.Empty);
            }
            set
            {
                SetValue(ASCENDING_IMAGE_URL_PROP, value);
            }
        }

        /// <summary>
        /// Gets/sets the URL of the image to show as descending display.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property determines the URL of the image to display in the column header when the column is sorted in descending 
        /// order. By default (when this property is empty) the image from the theme will be used. You may override this behavior 
        /// by specifying a valid URL to the <b>DescendingImageUrl</b> property. Note, that you can still resolve the image 
        /// location using the '~' representation of the virtual path.
        /// </para>
        /// </remarks>
        /// <seealso cref="AscendingImageUrl"/>
        /// <seealso cref="AscendingImageAltText"/>
        /// <seealso cref="DescendingImageAltText"/>
        [LocalizedDescription("LD_WDG_S_P_DescendingImageUrl")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [UrlProperty]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.GridBehaviorUrlEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
            typeof(System.Drawing.Design.UITypeEditor))]
        public string DescendingImageUrl
        {
            get
            {
                return GetValue(DESCENDING_IMAGE_URL_PROP, string.Empty);
            }
            set
            {
                SetValue(DESCENDING_IMAGE_URL_PROP, value);
            }
        }

        /// <summary>
        /// Gets/sets the description of the image that gets displayed along the sort order.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property specifies the description of the image that is displayed in the column meaning that the column is sorted
        /// in ascending order.
        /// </para>
        /// </remarks>
        /// <seealso cref="AscendingImageUrl"/>
        /// <seealso cref="DescendingImageUrl"/>
        /// <seealso cref="DescendingImageAltText"/>
        [LocalizedDescription("LD_WDG_S_P_AscendingImageAltText")]
        [NotifyParentProperty(true)]
        [DefaultValue(AscendingImageAltDefault)]
        [LocalizedCategory("LC_Appearance")]
        public string AscendingImageAltText
        {
            get
            {
                return GetValue(ASCENDING_IMAGE_ALT_PROP, AscendingImageAltDefault);
            }
            set
            {
                SetValue(ASCENDING_IMAGE_ALT_PROP, value);
            }
        }

        /// <summary>
        /// Gets/sets the description of the image that gets displayed along the sort order.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property specifies the description of the image that is displayed in the column meaning that the column is sorted
        /// in descending order.
        /// </para>
        /// </remarks>
        /// <seealso cref="AscendingImageUrl"/>
        /// <seealso cref="DescendingImageUrl"/>
        /// <seealso cref="AscendingImageAltText"/>
        [LocalizedDescription("LD_WDG_S_P_DescendingImageAltText")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [DefaultValue(DescendingImageAltDefault)]
        public string DescendingImageAltText
        {
            get
            {
                return GetValue(DESCENDING_IMAGE_ALT_PROP, DescendingImageAltDefault);
            }
            set
            {
                SetValue(DESCENDING_IMAGE_ALT_PROP, value);
            }
        }

        /// <summary>
        /// Gets/sets the type of sorting.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this property is set to <b>Single</b>, the end-user will be able to perform single column sorting for all desired columns.
        /// That would mean that only one column would be sorted at any point of time. Similarly, if the property is set to Multiple, 
        /// user will be able to perform multi-column sorting. The property is defaulted to <b>Single</b>.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_WDG_S_P_SortingMode")]
        [DefaultValue(typeof(SortingMode), "Single")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        public SortingMode SortingMode
        {
            get
            {
                // When nothing is stored, the value 0 is cast to SortingMode. The DefaultValue
                // attribute names Single.
                return (SortingMode)GetValue(SORTINGMODE_PROP, 0);
            }
            set
            {
                SetValue(SORTINGMODE_PROP, value);
            }
        }

        /// <summary>
        /// Gets the client-side events that are specific to this behavior.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_ClientEvents")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public SortingClientEvents SortingClientEvents
        {
            get
            {
                return base.ClientEvents as SortingClientEvents;
            }
        }

        /// <summary>
        /// Creates the SortingEvents object from the behavior.
        /// </summary>
        /// <returns></returns>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new SortingClientEvents(Grid, this, this.IsTrackingViewState);
        }

        /// <summary>
        /// Raised when any column is sorted.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Use the ColumnSorted event to determine when the user has finished changing the sort order of columns in the grid.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [LocalizedDescription("LD_WDG_SORTING_E_ColumnSorted")]
        public event ColumnSortedHandler ColumnSorted
        {
            add
            {
                Grid.ColumnSorted += value;
            }
            remove
            {
                Grid.ColumnSorted -= value;
            }
        }

        /// <summary>
        /// Gets a flag indicating if the ColumnSorted has been wired up.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasColumnSortedHandled
        {
            get
            {
                // Checks the grid's event list, because the ColumnSorted accessors store handlers
                // on the grid and not on this behavior.
                return (Grid.GridEvents[WebDataGrid.EventColumnSortedID] != null);
            }
        }

        /// <summary>
        /// Raises the ColumnSorted event.
        /// </summary>
        /// <param name="column"></param>
        public void OnColumnSorted(ControlDataField column)
        {
            // The flag is set even when no server handler is attached, so the client is told that
            // a sort took place.
            if (this.HasColumnSortedHandled)
            {
                SortingEventArgs args = new SortingEventArgs(SortedColumns, column);
                ((ColumnSortedHandler)Grid.GridEvents[WebDataGrid.EventColumnSortedID]).Invoke(Grid, args);
            }
            _isColumnSorted = true;
        }

        /// <summary>
        /// Loads the view state for the behavior.
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // A stored expression is restored even when empty, so sorts removed earlier stay
            // removed; with none stored the current list is kept.
            string sort = ViewState["SortExpression"] as string;
            if (sort != null)
            {
                this.Sort = sort;
            }
        }

        /// <summary>
        /// Saves the view state for the behavior.
        /// </summary>
        /// <returns></returns>
        protected override object SaveViewState()
        {
            // The expression is always written back, so an empty expression replaces any entry
            // stored earlier in ViewState.
            string sort = this.Sort;
            ViewState["SortExpression"] = sort;

            return base.SaveViewState();
        }
        #region IColumSetting Members

        /// <summary>
        /// Made this explicit because this is also implemented by other behaviors.
        /// </summary>
        ColumnSettingCollection IColumnSettings.ColumnSettings
        {
            get
            {
                if (_columnSettings == null)
                    _columnSettings = new SortingColumnSettings(this.Grid);
                return _columnSettings;
            }
        }

        /// <summary>
        /// Made this explicit because this is also implemented by other behaviors.
        /// </summary>
        string IColumnSettings.ItemName
        {
            get
            {
                return "Sorting Column Setting";
            }
        }
        #endregion
    }
    /// <summary>
    /// Class that contains information about the column that is currently sorted in the grid.
    /// </summary>
    public class SortedColumnInfo
    {
        SortDirection _sortDirection;
        FieldCollection _fields; //used to retrieve actual column header
        IDPair _columnID; //used to identify the column in the collection

        /// <summary>
        /// Creates a new instance of SortedColumnInfo.
        /// </summary>
        /// <param name="fieldCollection"></param>
        /// <param name="columnID"></param>
        /// <param name="direction"></param>
        public SortedColumnInfo(FieldCollection fieldCollection, IDPair columnID, SortDirection direction)
        {
            _fields = fieldCollection;
            _columnID = columnID;
            _sortDirection = direction;
        }

        /// <summary>
        /// Gets/sets the direction of the sorting applied to the column.
        /// </summary>
        public SortDirection SortDirection
        {
            get
            {
                return _sortDirection;
            }
            set
            {
                _sortDirection = value;
            }
        }


        /// <summary>
        /// Gets/sets the identifier for the column.
        /// </summary>
        public IDPair ColumnID
        {
            get
            {
                return _columnID;
            }
            set
            {
                _columnID = value;
            }
        }

        /// <summary>
        /// Gets the column key for a column identified by <see cref="ColumnID"/>.
        /// </summary>
        public string ColumnKey
        {
            get
            {
                // Returns null when the first key element is not a string.
                if (_columnID != null)
                    return _columnID.Key[0] as string;

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the index of the column identified by <see cref="ColumnID"/>.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                if (_columnID != null)
                {
                    return _columnID.Index;
                }
                return -1;    
            }
        }

        /// <summary>
        /// Gets the column object itself identified by <see cref="ColumnID"/>.
        /// </summary>
        public GridField Column
        {
            get
            {
                if (_fields != null && _columnID != null)
                {
                    return _fields.FromIDPair(_columnID) as GridField;
                }

                return null;
            }
        }
    }

    /// <summary>
    /// A collection of <see cref="SortedColumnInfo"/> objects.
    /// </summary>
    public class SortedColumnInfoCollection : System.Collections.CollectionBase
    {
        WebDataGrid _grid;
        /// <summary>
        /// Creates an instance of the <see cref="SortedColumnInfoCollection"/> object.
        /// </summary>
        /// <param name="grid"></param>
        public SortedColumnInfoCollection(WebDataGrid grid)
        {
            _grid = grid;
        }

        internal void Add(SortedColumnInfo item)
        {
            // A null item or a key already in the list is ignored, so at most one entry exists per
            // key. Unlike the public overloads, this Add does not request a rebind.
            if (item != null && !Contains(item.ColumnKey))
                InnerList.Add(item);
        }

        /// <summary>
        /// Adds a new <see cref="SortedColumnInfo"/> object to the collection.
        /// </summary>
        /// <param name="column"></param>
        /// <param name="sortDirection"></param>
        public void Add(GridField column, SortDirection sortDirection)
        {
            if (column != null)
            {
                // For a key already in the list only its direction changes, so the column keeps
                // its place in the sort priority.
                if (!this.Contains(column.Key))
                {
                    InnerList.Add(new SortedColumnInfo(column.OwnerCollection.Grid.Fields, column.IDPair, sortDirection));
                }
                else
                    this[column.Key].SortDirection = sortDirection;

                _grid.RequireDataBinding(true);
            }
        }

        /// <summary>
        /// Adds a new <see cref="SortedColumnInfo"/> object to the collection based on the column key.
        /// </summary>
        /// <remarks>
        /// <para class="body"> If the column key is invalid or empty string it will be ignored and an object will not be added
        /// to the collection.</para>
        /// </remarks>
        /// <param name="columnKey"></param>
        /// <param name="sortDirection"></param>
        public void Add(string columnKey, SortDirection sortDirection)
        {
            // A null or empty key does nothing and does not request a rebind.
            if (string.IsNullOrEmpty(columnKey))
                return;

            if (!this.Contains(columnKey))
            {
                InnerList.Add(new SortedColumnInfo(_grid.Fields, new IDPair(new object[] { columnKey }, -1), sortDirection));
            }
            else
                this[columnKey].SortDirection = sortDirection;

            _grid.RequireDataBinding(true);
        }

        /// <summary>
        ///  Searches for the specified object and returns the zero-based index of the first occurrence 
        ///  within the collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(SortedColumnInfo item)
        {
            return InnerList.IndexOf(item);
        }

        /// <summary>
        /// Inserts an object to the collection at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, SortedColumnInfo item)
        {
            InnerList.Insert(index, item);
            _grid.RequireDataBinding(true);
        }

        /// <summary>
        /// Determines whether the collection contains a specific item.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(SortedColumnInfo item)
        {
            return InnerList.Contains(item);
        }

        /// <summary>
        /// Determines if the collection contains the specified collumn key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            for (int i = 0; i < InnerList.Count; i++)
            {
                if (((SortedColumnInfo)InnerList[i]).ColumnKey == key)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes a specified item from the collection.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(SortedColumnInfo item)
        {
            InnerList.Remove(item);
            _grid.RequireDataBinding(true);
        }

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        protected override void OnClear()
        {
            base.OnClear();
            _grid.RequireDataBinding(true);
        }

        /// <summary>
        /// Gets or sets an item at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SortedColumnInfo this[int index]
        {
            get
            {
                return (SortedColumnInfo)InnerList[index];
            }
            set
            {
                InnerList[index] = value;
                _grid.RequireDataBinding(true);
            }
        }

        /// <summary>
        /// Returns a <see cref="SortedColumnInfo"/> for the specified column key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public SortedColumnInfo this[string key]
        {
            get
            {
                for (int i = 0; i < InnerList.Count; i++)
                {
                    if (((SortedColumnInfo)InnerList[i]).ColumnKey == key)
                        return (SortedColumnInfo)InnerList[i];
                }

                return null;
            }
        }
    }

    /// <summary>
    /// Client events implementation for Sorting.
    /// </summary>
    public class SortingClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        private const int ColumnSortingID = 1;
        private const int ColumnSortedID = 2;
        private const int NumberOfPropertiesLocal = 2;
        /// <summary>
        /// Hides the base count: the base properties plus the two sorting events.
        /// </summary>
        protected new const int NumberOfProperties = 3;

        private Sorting _sorting;
        private string[] _namesLocal =  {
			"ColumnSorting",
			"ColumnSorted"
		};

        /// <summary>
        /// Creates the ClientEvents object for the Sorting behavior.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="sorting"></param>
        /// <param name="trackViewState"></param>
        public SortingClientEvents(WebDataGrid owner, Sorting sorting, bool trackViewState) : base(owner, trackViewState)
        {
            this.AddNames(_namesLocal);
            _sorting = sorting;
        }

        private Sorting Sorting
        {
            get { return _sorting; }
        }

        /// <summary>
        /// Gets/sets the function to call when the grid is about to sort a column.
        /// </summary>
        [LocalizedDescription("LE_Sorting_ColumnSorting")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ColumnSorting
        {
            get
            {
                return GetProperty(ColumnSortingID);
            }
            set
            {
                SetProperty(ColumnSortingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the function to call when the grid is has just completed sorting a column.
        /// </summary>
        [LocalizedDescription("LE_Sorting_ColumnSorted")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ColumnSorted
        {
            get
            {
                return GetProperty(ColumnSortedID);
            }
            set
            {
                SetProperty(ColumnSortedID, value);
            }
        }


        /// <summary>
        /// Overriden method that takes care of posting back to the server when given event is raised.
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // ColumnSorting posts back, and does so asynchronously when the grid has Ajax enabled.
            // ColumnSorted never posts back.
            if (indexOfClientEventName == ColumnSortingID)
            {
                if (this.Sorting.Grid.EnableAjax)
                {
                    return AutoPostBackFlag.Async;
                }

                return AutoPostBackFlag.On;
            }
            else if (indexOfClientEventName == ColumnSortedID)
            {
                return AutoPostBackFlag.Off;
            }

            return base.PostBackAction(indexOfClientEventName);
        }
    }

    /// <summary>
    /// Event arguments class for the column-sorted event.
    /// </summary>
    public class SortingEventArgs : EventArgs
    {
        /// <summary>
        /// Creates and initializes the event argument object.
        /// </summary>
        /// <param name="sortedColumns"></param>
        /// <param name="column"></param>
        public SortingEventArgs(SortedColumnInfoCollection sortedColumns, ControlDataField column)
        {
            _sortedColumns = sortedColumns;
            _column = column;
        }

        private SortedColumnInfoCollection _sortedColumns;
        private ControlDataField _column;
        /// <summary>
        /// Gets the sorted coumns collection that changed.
        /// </summary>
        public SortedColumnInfoCollection SortedColumns
        {
            get
            {
                return _sortedColumns;
            }
        }

        /// <summary>
        /// Gets the column being sorted.
        /// </summary>
        public ControlDataField Column
        {
            get
            {
                return _column;
            }
        }
    }
    public static class DictionarySerialization
    {
        public static T GetValue<T>(object dictionary, string name)
        {
            return GetValue<T>(dictionary as IDictionary<string, object>, name);
        }

        public static T GetValue<T>(IDictionary<string, object> dictionary, string name)
        {
            if (dictionary != null)
            {
                // A missing key or a null dictionary gives default(T). A stored value of another
                // type throws on the cast.
                if (dictionary.ContainsKey(name))
                    return (T)dictionary[name];
            }
            return default(T);
        }
    }
}
