using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.Xml;


namespace Infragistics.WebUI.UltraWebGrid {
    public partial class UltraWebGrid : BaseDataList, IPostBackDataHandler, IPostBackEventHandler, IUltraLicensedComponent, INamingContainer,
        Infragistics.WebUI.Design.IGetClientSideEvents, IPlugInConsumer, Infragistics.WebUI.Design.IProvideDesignTimeHtml,
        ICanEditNavBar, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, Infragistics.WebUI.CalcEngine.IUltraCalcParticipant,        
        ICallbackEventHandler,
        IResolveStyles, Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution, IXPathDataNavigable, Infragistics.WebUI.Shared.ISmartCallbackRender,
        IProvideStyleSheet, IProvideAppStyling, IProvideDefaultStyles {

        #region Events

        /// <summary>
        /// This event is fired after the control's structure has been initialized, 
        /// but before any rows are loaded.
        /// </summary>        
        [
        LocalizedDescription("LD_UltraWebGrid_E_InitializeFooter"),
        LocalizedCategory("LC_Initialization")
        ]
        public event InitializeFooterEventHandler InitializeFooter
        {
            // Synchronized accessors lock on this instance while the handler list is combined or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.InitializeFooterHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.InitializeFooterHandler -= value;
            }
        }

        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <remarks>
        /// <para class="body">
        /// This event is fired before the control loads any rows in a band's footer. It can 
        /// be used for setting up custom properties for the footers for rows in that band. 
        /// This event will generally provide more efficiency if more than one row has to be 
        /// changed, as it is fired before the rows are loaded, and all rows use the changed 
        /// properties.
        /// </para>
        /// </remarks>
        public virtual void OnInitializeFooter(RowsCollection rows) 
        {
            // The event arguments are built only when a handler is attached.
            if (this.InitializeFooterHandler != null) 
            {
                this.InitializeFooterHandler(this, new FooterEventArgs(rows) );
            }
        }

        /// <summary>
        /// The *Handled methods let callers skip preparing data for an event that nobody listens
        /// to.
        /// </summary>
        internal bool InitializeFooterHandled()
        {
            return this.InitializeFooterHandler != null;
        }		


        /// <summary>
        /// This event is fired after the control's structure has been initialized, but before any rows 
        /// are loaded.
        /// </summary>        
        [
        LocalizedDescription("LD_UltraWebGrid_E_InitializeLayout"),
        LocalizedCategory("LC_Initialization")
        ]
        public event InitializeLayoutEventHandler InitializeLayout 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.InitializeLayoutHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.InitializeLayoutHandler  -= value;
            }
        }

        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="layout">The layout.</param>
        /// <remarks>
        /// <para class="body">
        /// This event is fired after the control's structure has been initialized, 
        /// but before any rows are loaded. You can use it to set up custom properties 
        /// for the structure. You cannot add or remove rows from the grid at this point, 
        /// however. For that, use the InitializeRow event.
        /// </para>
        /// <para class="body">
        /// The NewUI scenario is illustrated below: the InitializeLayout event is used to 
        /// set up custom properties for all bands in the grid. In this case, all columns 
        /// are made non-editable and only one row may be selected at a time.
        /// </para>
        /// <para class="code">NewUI routine:</para>
        /// <code>
        ///   <para Prefix="Visual Basic" xml:space="preserve">Private Sub UltraWebGrid1_InitializeLayout(ByVal sender As Object, ByVal e As Infragistics.WebUI.UltraWebGrid.LayoutEventArgs)
        /// '
        /// 'Define band variable and counters.
        /// '
        /// Dim band As UltraGridBand
        /// Dim col As UltraGridColumn
        /// Dim Band_2 As Integer = 0
        /// Dim Col_3 As Integer = 0
        /// For Each band In Me.UltraWebGrid1.DisplayLayout.Bands
        ///     For Each col In band.Columns
        ///         col.AllowUpdate = Infragistics.WebUI.UltraWebGrid.AllowUpdate.No
        ///         Col_3 = Col_3 + 1
        ///     Next
        ///     Band_2 = Band_2 + 1
        /// Next
        /// Me.UltraWebGrid1.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single</para> 
        ///   <para Prefix="CSharp" xml:space="preserve">private void UltraWebGrid1_InitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e) {
        ///    //
        ///    // Define band variable and counters.
        ///    //
        ///    UltraGridBand band;
        ///    UltraGridColumn col;
        ///    int Band_2 = 0;
        ///    int Col_3 = 0;
        ///    foreach (UltraGridBand band in UltraWebGrid1.DisplayLayout.Bands) 
        ///    {
        ///        foreach (UltraGridColumn col in band.Columns)
        ///        {
        ///            col.AllowUpdate = Infragistics.WebUI.UltraWebGrid.AllowUpdate.No;
        ///            Col_3 = Col_3 + 1;
        ///        }
        ///        Band_2 = Band_2 + 1;
        ///    }
        ///    UltraWebGrid1.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;</para> 
        ///</code>
        /// </remarks>
        public virtual void OnInitializeLayout(UltraGridLayout layout) 
        {
            if (this.InitializeLayoutHandler != null) 
            {
                this.InitializeLayoutHandler(this, new LayoutEventArgs(layout));
            }
        }

        internal bool InitializeLayoutHandled()
        {
            return this.InitializeLayoutHandler != null;
        }		



        /// <summary>
        /// This event can be used for setting up custom values (in addition to StyleSet and 
        /// StyleSetName), for the rows. This event will generally provide more efficiency if 
        /// more than one col has to be changed, as it is fired before the rows are loaded, and 
        /// all rows use the changed properties.
        /// </summary>

        [
        LocalizedDescription("LD_UltraWebGrid_E_InitializeRow"),
        LocalizedCategory("LC_Initialization")
        ]
        public event InitializeRowEventHandler InitializeRow 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.InitializeRowHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.InitializeRowHandler  -= value;
            }
        }


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <remarks>
        /// <para class="body">
        /// This event is fired before the control loads any row. You can 
        /// use it to set up custom properties for that row, as well as 
        /// dynamically add child rows through the <see cref="UltraGridRow.Rows"/> collection property.
        /// </para>
        /// </remarks>
        public virtual void OnInitializeRow(UltraGridRow row) 
        {
            // InInitializeRowEvent is true only while the handlers run, so row code can tell it is
            // being initialized. A null row is passed through without setting the flag.
            if (this.InitializeRowHandler != null) 
            {
                if(row != null)
                    row.InInitializeRowEvent = true;

                this.InitializeRowHandler(this, new RowEventArgs(row));

                if(row != null)
                    row.InInitializeRowEvent = false;
            }
        }

        /// <summary>
        /// Performs the InitializeRow event.
        /// </summary>
        /// <param name="row">An <see cref="UltraGridRow"/>.</param>
        /// <param name="data">Contains information about the item the row.</param>
        /// <remarks>
        /// <para class="body">
        /// If data binding or templating is used, two additional arguments are 
        /// passed into the InitializeRow event. Data contains information about 
        /// the row and the index is the index of the item.
        /// </para>        
        /// </remarks>
        public virtual void OnInitializeRow(UltraGridRow row, object data) 
        {
            if (this.InitializeRowHandler != null) 
            {
                if(row != null)
                    row.InInitializeRowEvent = true;

                this.InitializeRowHandler(this, new RowEventArgs(row, data));

                if(row != null)
                    row.InInitializeRowEvent = false;
            }
        }

         internal bool InitializeRowHandled()
        {
            return this.InitializeRowHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <remarks>
        /// </remarks>
        [
        LocalizedCategory("LC_Initialization"),
        LocalizedDescription("LD_UltraWebGrid_E_InitializeGroupByRow")
        ]
        public event InitializeGroupByRowEventHandler InitializeGroupByRow 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.InitializeGroupByRowHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.InitializeGroupByRowHandler  -= value;
            }
        }

        public virtual void OnInitializeGroupByRow(GroupByRow row) 
        {
            if (this.InitializeGroupByRowHandler != null) 
            {
                this.InitializeGroupByRowHandler(this, new RowEventArgs(row) );
            }
        }

        internal bool InitializeGroupByRowHandled()
        {
            return this.InitializeGroupByRowHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="data">Contains information about the item the row.</param>
        /// <returns>Returns a <see cref="Boolean"/> value indicating whether this event was successfully fired.</returns>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_MoveRow")
        ]
        public event MoveRowEventHandler MoveRow 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.MoveRowHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.MoveRowHandler  -= value;
            }
        }
        /// <summary>
        /// Returns true when a handler set Cancel. With no handler, it always returns false, so the
        /// move proceeds.
        /// </summary>
        public virtual bool OnMoveRow(UltraGridRow row, object data) 
        {
            if (this.MoveRowHandler != null) 
            {
                RowEventArgs rea = new RowEventArgs(row, data);
                this.MoveRowHandler(this, rea);
                return rea.Cancel;
            }

            return false;
        }

        internal bool MoveRowHandled()
        {
            return this.MoveRowHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="newPageIndex">New index of the page.</param>
        /// <param name="oldPageIndex">Old index of the page.</param>
        /// <returns>Returns a <see cref="Boolean"/> value indicating whether this event was successfully fired.</returns>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_PageIndexChanged")
        ]
        public event PageIndexChangedEventHandler PageIndexChanged 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.PageIndexChangedHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.PageIndexChangedHandler  -= value;
            }
        }
        /// <summary>
        /// Returns the handlers' Cancel choice for the page change. With no handler, it returns
        /// false.
        /// </summary>
        public virtual bool OnPageIndexChanged(int newPageIndex, int oldPageIndex) 
        {
            if (this.PageIndexChangedHandler != null) 
            {
                PageEventArgs pea = new PageEventArgs(newPageIndex, oldPageIndex);
                this.PageIndexChangedHandler(this, pea);
                return pea.Cancel;
            }

            return false;
        }

        internal bool PageIndexChangedHandled()
        {
            return this.PageIndexChangedHandler != null;
        }		


        /// <summary>
        /// This event is fired when a row size is changed interactively, and 
        /// the AllowColSizing property of the column is set to AllowColSizing.Fixed.
        /// </summary>
        /// <param name="row">.</param>
        /// <returns>Returns a <see cref="bool"/> indicating whether the event was successfully requested.</returns>
        /// <remarks>
        /// <para class="body">
        /// This event may be fired when a row is being sized interactively, and the RowSizing property of the row or column is set to fixed.
        /// </para>
        /// <para class="body">
        /// This event may be fired when a row is being sized interactively, and the RowSizing property of the row or column is set to fixed. Since sizing
        /// of rows cannot take place if load on demand is on, this event is not needed. The event is raised only if the load on demand is turned off.
        /// </para>
        /// </remarks>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraWebGrid_E_RowSizeChange")
        ]
        public event RowSizeChangeEventHandler RowSizeChange 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.RowSizeChangeHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.RowSizeChangeHandler  -= value;
            }
        }
        /// <summary>
        /// Returns true when a handler cancels the size change. With no handler, it returns false.
        /// </summary>
        public virtual bool OnRowSizeChange(UltraGridRow row) 
        {
            if (this.RowSizeChangeHandler != null) 
            {
                RowEventArgs rea = new RowEventArgs(row);
                this.RowSizeChangeHandler(this, rea);
                return rea.Cancel;
            }

            return false;
        }

        internal bool RowSizeChangeHandled()
        {
            return this.RowSizeChangeHandler != null;
        }		


        [
        LocalizedCategory("LC_Selection"),        
        LocalizedDescription("LD_UltraWebGrid_E_SelectedCellsChange")
        ]
        public event SelectedCellsChangeEventHandler SelectedCellsChange 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.SelectedCellsChangeHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.SelectedCellsChangeHandler  -= value;
            }
        }
        /// <summary>
        /// The Cancel value from the selection handlers is returned. False means the change stands.
        /// </summary>
        public virtual bool OnSelectedCellsChange(SelectedCellsCollection selectedCells) 
        {
            if (this.SelectedCellsChangeHandler != null) 
            {
                SelectedCellsEventArgs spc = new SelectedCellsEventArgs(selectedCells);
                this.SelectedCellsChangeHandler(this, spc);
                return spc.Cancel;
            }

            return false;
        }

        internal bool SelectedCellsChangeHandled()
        {
            return this.SelectedCellsChangeHandler != null;
        }		


        [
        LocalizedCategory("LC_Selection"),
        LocalizedDescription("LD_UltraWebGrid_E_SelectedColumnsChange")
        ]
        public event SelectedColumnsChangeEventHandler SelectedColumnsChange 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.SelectedColumnsChangeHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.SelectedColumnsChangeHandler  -= value;
            }
        }
        public virtual bool OnSelectedColumnsChange(SelectedColsCollection selectedCols) 
        {
            if (this.SelectedColumnsChangeHandler != null) 
            {
                SelectedColumnsEventArgs scc = new SelectedColumnsEventArgs(selectedCols);
                this.SelectedColumnsChangeHandler(this, scc );
                return scc.Cancel;
            }

            return false;
        }

        internal bool SelectedColumnsChangeHandled()
        {
            return this.SelectedColumnsChangeHandler != null;
        }		


        [
        LocalizedCategory("LC_Selection"),
        LocalizedDescription("LD_UltraWebGrid_E_SelectedRowsChange")
        ]
        public event SelectedRowsChangeEventHandler SelectedRowsChange 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SelectedRowsChangeHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.SelectedRowsChangeHandler  -= value;
            }
        }
        public virtual bool OnSelectedRowsChange(SelectedRowsCollection selectedRows) 
        {
            if (this.SelectedRowsChangeHandler != null) 
            {
                SelectedRowsEventArgs scr = new SelectedRowsEventArgs(selectedRows);
                this.SelectedRowsChangeHandler(this, scr );
                return scr.Cancel;
            }
            return false;
        }

        internal bool SelectedRowsChangeHandled()
        {
            return this.SelectedRowsChangeHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="bandNo">The band no.</param>
        /// <param name="columnNo">The column no.</param>
        /// <returns>Returns a <see cref="Boolean"/> value indicating whether this event was successfully fired.</returns>
        /// <remarks>
        /// <para class="body">
        /// This event is fired when the user clicks on a column in the control for the purpose 
        /// of sorting by the items in that column. If a multi-column key is not used during sorting,
        /// the grid sorts the items in ascending order. If the user clicks again on the column, the 
        /// grid sorts the items in descending order (so that the first click fires the event twice). 
        /// You may cancel any sorting operation, if desired .
        /// </para>        
        /// </remarks>
        [
        LocalizedDescription("LD_UltraWebGrid_E_SortColumn"),
        LocalizedCategory("LC_Behavior")
        ]
        public event SortColumnEventHandler SortColumn 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SortColumnHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.SortColumnHandler  -= value;
            }
        }
        /// <summary>
        /// The shiftKey overload below carries whether Shift was held, for multi-column sorting.
        /// Both return Cancel, or false when unhandled.
        /// </summary>
        public virtual bool OnSortColumn(int bandNo, int columnNo) 
        {
            if (this.SortColumnHandled()) 
            {
                SortColumnEventArgs sce = new SortColumnEventArgs(bandNo, columnNo); 
                this.SortColumnHandler(this, sce );
                return sce.Cancel;
            }
            return false;
        }	

        public virtual bool OnSortColumn(int bandNo, int columnNo,bool shiftKey) 
        {
            if(this.SortColumnHandled()) 
            {
                SortColumnEventArgs sce = new SortColumnEventArgs(bandNo, columnNo, shiftKey); 
                this.SortColumnHandler(this, sce );
                return sce.Cancel;
            }
            return false;
        }

        internal bool SortColumnHandled()
        {
            return this.SortColumnHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns>Returns a <see cref="Boolean"/> value indicating whether this event was successfully fired.</returns>
        [
        LocalizedDescription("LD_UltraWebGrid_E_UnGroupColumn"),
        LocalizedCategory("LC_Behavior")
        ]
        public event UnGroupColumnEventHandler UnGroupColumn 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.UnGroupColumnHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UnGroupColumnHandler  -= value;
            }
        }
        /// <summary>
        /// Returns true when a handler cancels the ungrouping of the column.
        /// </summary>
        public virtual bool OnUnGroupColumn(UltraGridColumn column) 
        {
            if (this.UnGroupColumnHandler != null) 
            {
                ColumnEventArgs uc = new ColumnEventArgs(column);
                this.UnGroupColumnHandler(this, uc);        
                return uc.Cancel;
            }
            return false;
        }
        internal bool UnGroupColumnHandled()
        {
            return this.UnGroupColumnHandler != null;
        }		


        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_UpdateGrid")
        ]
        public event UpdateGridEventHandler UpdateGrid 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.UpdateGridHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UpdateGridHandler  -= value;
            }
        }
        public virtual void OnUpdateGrid(UltraWebGrid grid) 
        {
            if (this.UpdateGridHandler != null) 
            {
                this.UpdateGridHandler(this, new UpdateEventArgs(grid) );
            }
        }

        internal bool UpdateGridHandled()
        {
            return this.UpdateGridHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="cell">.</param>
        /// <param name="oldValue">.</param>
        /// <remarks>
        /// <para class="body">
        /// This event is fired when the user interactively updates the value
        /// of a cell in the grid. The event is fired once, at the end of the
        /// update operation. If a batch of cell modifications is performed,
        /// use the UpdateCellBatch event.
        /// </para>
        /// </remarks>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_UpdateCell")
        ]
        public event UpdateCellEventHandler UpdateCell 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.UpdateCellHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UpdateCellHandler  -= value;
            }
        }
        public virtual void OnUpdateCell(UltraGridCell cell, object oldValue) 
        {    
            if (this.UpdateCellHandler != null) 
            {
                this.UpdateCellHandler(this, new CellEventArgs(cell, oldValue) );
            }
        }

        internal bool UpdateCellHandled()
        {
            return this.UpdateCellHandler != null;
        }		


        /// <summary>
        /// Fires the event.
        /// </summary>
        /// <param name="cell">.</param>
        /// <param name="oldValue">.</param>
        /// <remarks>
        /// <para class="body">
        /// This event is fired when the user interactively updates the value
        /// of a number of cell in the grid. The event is fired once for each cell,
        /// at the end of a batch of modifications.
        /// </para>
        /// </remarks>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_UpdateCellBatch")
        ]
        public event UpdateCellBatchEventHandler UpdateCellBatch 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.UpdateCellBatchHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UpdateCellBatchHandler  -= value;
            }
        }
        public virtual void OnUpdateCellBatch(UltraGridCell cell, object oldValue) 
        {    
            if (this.UpdateCellBatchHandler != null) 
            {
                this.UpdateCellBatchHandler(this, new CellEventArgs(cell, oldValue) );
            }
        }

        internal bool UpdateCellBatchHandled()
        {
            return this.UpdateCellBatchHandler != null;
        }		


        [
        LocalizedDescription("LD_UltraWebGrid_E_UpdateRow"),
        LocalizedCategory("LC_Data")
        ]
        public event UpdateRowEventHandler UpdateRow 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.UpdateRowHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UpdateRowHandler  -= value;
            }
        }
        /// <summary>
        /// Returns the handlers' Cancel flag for the row update. With no handler, it returns false.
        /// </summary>
        public virtual bool OnUpdateRow(UltraGridRow row, object oldRow) 
        {
            if (this.UpdateRowHandler != null) 
            {
                RowEventArgs rec = new RowEventArgs(row, oldRow);
                this.UpdateRowHandler(this, rec );
                return rec.Cancel;
            }
            return false;
        }

        internal bool UpdateRowHandled()
        {
            return this.UpdateRowHandler != null;
        }		


        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_UpdateRowBatch")
        ]
        public event UpdateRowBatchEventHandler UpdateRowBatch 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.UpdateRowBatchHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.UpdateRowBatchHandler  -= value;
            }
        }
        /// <summary>
        /// This is the same rule as for UpdateRow, applied per row of a batch.
        /// </summary>
        public virtual bool OnUpdateRowBatch(UltraGridRow row, object oldRow) 
        {
            if (this.UpdateRowBatchHandler != null) 
            {
                RowEventArgs rec = new RowEventArgs(row, oldRow);
                this.UpdateRowBatchHandler(this, rec );
                return rec.Cancel;
            }
            return false;
        }

        internal bool UpdateRowBatchHandled()
        {
            return this.UpdateRowBatchHandler != null;
        }		


        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_UltraWebGrid_E_DemandLoad")
        ]
        public event DemandLoadEventHandler DemandLoad 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.DemandLoadHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.DemandLoadHandler  -= value;
            }
        }
        /// <summary>
        /// The handler is given the row whose children are to be loaded on demand.
        /// </summary>
        public virtual void OnDemandLoad(UltraGridRow row) 
        {
            if (this.DemandLoadHandler != null) 
            {
                this.DemandLoadHandler(this, new RowEventArgs(row));
            }
        }

        internal bool DemandLoadHandled()
        {
            return this.DemandLoadHandler != null;
        }		


        [
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)
        ]
        public event EventHandler SelectedIndexChanged 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.SelectedIndexChangedHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.SelectedIndexChangedHandler  -= value;
            }
        }

        /// <summary>
        /// This event fires after a templated column's items have been recreated.
        /// </summary>
        [LocalizedDescription("LD_UltraWebGrid_E_TemplatedColumnRestored")]
        public event TemplatedColumnRestoredEventHandler TemplatedColumnRestored 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.TemplatedColumnRestoredHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                this.TemplatedColumnRestoredHandler -= value;
            }
        }

        /// <summary>
        /// This is raised after a templated column's items have been rebuilt, so handlers can
        /// reattach state to the new controls.
        /// </summary>
        public virtual void OnTemplatedColumnRestored(UltraGridColumn column)
        {
            if (this.TemplatedColumnRestoredHandler != null) 
            {
                this.TemplatedColumnRestoredHandler(this, new ColumnEventArgs(column));
            }
        }

        internal bool TemplatedColumnRestoredHandled()
        {
            return this.TemplatedColumnRestoredHandler != null;
        }		

#endregion //Events

        UltraLicense IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

        /// <summary>
        /// Disposes the control.
        /// </summary>
        public override void Dispose()
        {
		    try 
		    {
                this.isDisposing = true;
			    if (this.license != null) 
			    {
				    ((System.ComponentModel.License)this.license).Dispose();
				    this.license = null;
			    }

                // Kept out of the previous if-block because we don't always
                // have a license.
                //
				if (this.calcManager != null)
				{
					// The calc manager references are dropped here whether or not a license
					// exists.
					this.calcManager = null;
					this.lastCalcManagerGridRegisteredTo = null;
				}
		    }
		    finally 
		    {
			    base.Dispose();
		    }
        }

       
        /// <summary>
        /// This property is not used. To display the control's
        /// information, click on the button (...) beside the
        /// property.
        /// </summary>
        [
        LocalizedCategory("LC_Design"),
        LocalizedDescription("LD_UltraWebGrid_P_Aboutgetreturn"),
        DesignOnly(true),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ParenthesizePropertyName(true),
        Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof (System.Drawing.Design.UITypeEditor))
        ]
        public object About
        {
            // This always returns null. The property exists only to host the design-time editor.
            get { return null;}
        }


        /// <summary>
        /// Returns the cached renderer once one exists, so the browser is sniffed at most once per
        /// instance. The layout's Browser target is set alongside the renderer and must stay
        /// consistent with it.
        /// </summary>
        internal GridRendererBase getRenderer(bool protection) {
            // Caching means a later change to Browser or DisplayLayout.Browser on this instance
            // does not change the renderer already picked.
            if (this.renderer != null) 
            {
                return this.renderer;
            }
            UltraGridLayout layout = this.DisplayLayout;
            // At design time there is no real request to inspect, so the design renderer is always
            // used with an IE6 target.
            if (this.IsDesign)
            {
                this.renderer = new RenderDesignHTML(layout);
                layout.Browser = BrowserTarget.IE6;
                return this.renderer;
            }

            // With protection, no page, or a crawler, no HTTP headers are read and the DHTML
            // renderer is used. Crawlers get the FireFox target and the other cases get IE6.
            if (protection || this.Page == null || this.IsDesign || this.IsWebCrawler())
            {
                // PERF: Avoid checking HTTP headers
                this.renderer = new RenderDHTMLGrid(layout);
                if (this.IsWebCrawler()) 
                {
                    layout.Browser = BrowserTarget.FireFox;
                } 
                else 
                {
                    layout.Browser = BrowserTarget.IE6;
                }
                return this.renderer;
            }

            // A down-level setting forces the simple HTML renderer without inspecting the request,
            // and leaves the layout's Browser target as it is.
            if (this.Browser == BrowserLevel.DownLevel) 
            {
                this.renderer = new RenderDnLvlHTML(layout);
                return this.renderer;
            }

            // The browser name and the "major.minor" version string come from the request's
            // browser capabilities.
            String browser = this.Page.Request.Browser.Browser;
            String version = this.Page.Request.Browser.Version;
            // For example, "5.5" gives major 5 and minor 5, "6.0" gives 6 and 0, and "7" gives 7
            // and 0.
            String[] versionArray = version.Split('.');
            // Both parts default to 0. A version part that fails to parse leaves its value at 0
            // instead of failing the render.
            int majorVersion = 0;
            int minorVersion = 0;
            // Only argument, format and overflow errors from Convert.ToInt32 are swallowed. Any
            // other exception propagates.
            try 
            {
                if (versionArray.Length>0)
                    majorVersion = Convert.ToInt32(versionArray[0]);
                if (versionArray.Length>1)
                    minorVersion = Convert.ToInt32(versionArray[1]);
            } 
            catch (ArgumentException) { }
            catch (FormatException) { }
            catch (OverflowException) { }

            // Crawler detection takes precedence over the browser name, matching the crawler rule
            // used above.
            if (Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page))
            {
                this.DisplayLayout.Browser = BrowserTarget.FireFox;
            }
            else if (browser.Equals("IE"))
            {
                // An up-level setting lets an IE version below 5 still get an IE5/IE6 target.
                if (majorVersion >= 5 || this.Browser == BrowserLevel.UpLevel)
                {
                    // Only versions up to 5.4 map to IE5. For example, "5.01" gives IE5, while
                    // "5.5" and "6.0" give IE6. A version of "4.0" that reaches here through the
                    // up-level setting also maps to IE5.
                    if (majorVersion <= 5 && minorVersion <5)
                    {
                        this.DisplayLayout.Browser = BrowserTarget.IE5;
                    }
                    else
                    {
                        this.DisplayLayout.Browser = BrowserTarget.IE6;
                    }
                }
                else
                {
                    layout.Browser = BrowserTarget.IE4;
                }
            }
                // Added support for Apple Safari browser.
            else if (browser.Equals("Netscape") || browser.Equals("AppleMAC-Safari"))
            {
                // As with IE, a major version of 5 or more, or an up-level setting, selects a
                // modern target. Otherwise the target is Net4.
                if (majorVersion >= 5 || this.Browser == BrowserLevel.UpLevel)
                {
                    // "Firefox" is tested before the Netscape versions, so a user agent naming
                    // Firefox always gets the FireFox target.
                    if (this.Page.Request.UserAgent != null && this.Page.Request.UserAgent.IndexOf("Firefox") >= 0)
                        layout.Browser = BrowserTarget.FireFox;
                    // FireFox 1.5 Up-Level css modified to work with the newest version of Netscape. It will work in IE.
                    else if (this.Page.Request.UserAgent != null && this.Page.Request.UserAgent.IndexOf("Netscape/8") >= 0)
                        layout.Browser = BrowserTarget.FireFox;
                    else if (this.Page.Request.UserAgent != null && this.Page.Request.UserAgent.IndexOf("Netscape/7") >= 0 || this.Page.Request.UserAgent.IndexOf("Safari") >= 0)
                        layout.Browser = BrowserTarget.Net7;
                    else
                        layout.Browser = BrowserTarget.Net6;
                }
                else
                {
                    layout.Browser = BrowserTarget.Net4;
                }
            }
            else if (browser.Equals("Gecko"))
            {
                if (this.Page.Request.UserAgent != null && this.Page.Request.UserAgent.IndexOf("Firefox") >= 0)
                {
                    layout.Browser = BrowserTarget.FireFox;
                }
            }
            else
            {
                if (this.Page.Request.UserAgent != null && this.Page.Request.UserAgent.IndexOf("Firefox")>=0 )
                { 
                         layout.Browser = BrowserTarget.FireFox;
                }
            }

                
            // The XML renderer is chosen only when the browser level is Xml, the target is not
            // Custom, and the request is not from a crawler.
            if (this.DisplayLayout.Browser != BrowserTarget.Custom 
                && this.Browser == BrowserLevel.Xml &&
                !Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page))
            {
                this.renderer = new RenderXmlGrid(lo);
            }
            else if ((this.DisplayLayout.Browser != BrowserTarget.Custom
                && layout.Browser != BrowserTarget.Net4)
                || this.Browser == BrowserLevel.UpLevel)
            {
                this.renderer = new RenderDHTMLGrid(lo);
            }
            else
            {
                this.renderer = new RenderDnLvlHTML(lo);
            }
            return this.renderer;
        }

        /// <summary>
        /// Returns the pieces of str split at any of the given characters. An empty character array
        /// splits on white space, following String.Split.
        /// </summary>
        internal static string[] SplitName(string str, string gridName, params char[] splitChar)
        {
            return str.Split(splitChar);
        }
                   
        /// <summary>
        /// ViewState "ItemCount" records how many items were bound, with -1 meaning no data source.
        /// On postback without a data source, a dummy source of that size stands in for the real
        /// one.
        /// </summary>
        protected override void CreateControlHierarchy(bool useDataSource) 
        {
            object dataSource = null;
            int itemCount = -1;

            if (!useDataSource) 
            {
                itemCount = (int) this.ViewState["ItemCount"];
                if (itemCount != -1) 
                {
                    dataSource = new DummyDataSource(itemCount);
                }
            } 
            else 
            {
                dataSource = this.DataSource;
            }

            if (useDataSource) 
            {
                // This is stored only when binding, so a later postback can rebuild the same
                // number of items.
                this.ViewState["ItemCount"] = ((dataSource != null) ? itemCount : -1);
            }
        }

        protected override void PrepareControlHierarchy()
        {
            bool doOnce = this.HasControls();  // the call itself ensures that the control child collections
                                               // have been created.  Simply getting the reference does not
                                               // guarantee that.
        }

        /// <summary>
        /// Expands all rows in rows collection.
        /// </summary>
        public void ExpandAll()
        {
            ExpandRows(null, this.Rows, true);
        }

        /// <summary>
        /// Expands all rows in rows collection to specificed state.
        /// </summary>
        public void ExpandAll(bool expand)
        {
            ExpandRows(null, this.Rows, expand);
        }

	/// <summary>
	/// With a null band, every row with children is set and its children are visited. With a band,
	/// only rows whose band is that band are set. Rows whose band index is not above it are
	/// descended into, so deeper bands are never walked.
	/// </summary>
	internal void ExpandRows(UltraGridBand band, RowsCollection rows, bool expand)
	{
    // When loading on demand through XML, child rows are not all present on the server, so
    // expanding or collapsing here is refused with an exception.
    if (this.DisplayLayout.LoadOnDemand == LoadOnDemand.Xml)
        {
                        throw new Exception(SR.GetString("LD_UltraGridLayout_ExpandAll_Not_Supported"));
        }

		foreach (UltraGridRow row in rows)
		{
			if (band == null || row.Band.Index <= band.Index)
			{
				// Rows without children are neither set nor descended into.
				if (row.HasChildRows)
				{
					if (band == null || row.Band == band)
                {
						row.Expanded = expand;
                }

					ExpandRows(band, row.Rows, expand);
				}

			}
		}
	}

        /// <summary>
        /// A null input is returned unchanged. Plus signs in the encoded text are turned back into
        /// spaces, so "a b" encoded as "a+b" is returned as "a b".
        /// </summary>
        internal static string ConvertToUrlEncode(string input)
        {
        if (input == null) 
            {
                return input;
            }
            input = RenderDHTMLGrid.UrlEncode(input);
            return input.Replace("+", " ");
        }

        /// <summary>
        /// Sets style of the grid.
        /// </summary>
        /// <param name="style">A <see cref="GridItemStyle"/>.</param>
        public void MergeStyle(GridItemStyle style) 
        {
            // This merges into the existing frame style rather than replacing it.
            this.DisplayLayout.FrameStyle.MergeWith(style);
        }

        /// <summary>
        /// Creates child controls.
        /// </summary>
        /// <seealso cref="GetInvalidCellsEnumerator"/>
        protected override void CreateChildControls()
        {
			// DataBind() is not called here, so we need this check, because this method is called from EnsureChildControls which can
			// be called any time.
			if (this.bCreateChildrenAllowed == false ||
				(this.Page != null && this.IsDesign == false && this.Page.IsPostBack == false && this.DataSource != null))
			{
				// No children are built while creation is disallowed. They are also not built on a
				// first, non-postback request at run time that has a data source, because binding
				// builds them later.
				return; 
			}

            // clear the controls collection (for post back postings)
            this.Controls.Clear();
            // This flag records whether any column has a cell template. Only then are rows walked
            // to build cell items, because that walk visits every cell of every row.
            bool templatedColPresent = false;
            for (int bandIndex = 0; bandIndex < this.DisplayLayout.Bands.Count; bandIndex++)
            {
                // Each band's row edit template is instantiated into a fresh item and added to
                // Controls before DataBind. Adding it first places its child controls under this
                // naming container before binding expressions run.
                if (this.DisplayLayout.Bands[bandIndex].RowEditTemplate != null) {
                    this.DisplayLayout.Bands[bandIndex].RowEditItem = new RowEditItem(this.DisplayLayout.Bands[bandIndex]);
                    (this.DisplayLayout.Bands[bandIndex].RowEditTemplate).InstantiateIn(this.DisplayLayout.Bands[bandIndex].RowEditItem);
                    this.Controls.Add(this.DisplayLayout.Bands[bandIndex].RowEditItem);
                    this.DisplayLayout.Bands[bandIndex].RowEditItem.DataBind();
                }
				// loop through bands' columns
                for (int colIndex = 0; colIndex < this.DisplayLayout.Bands[bandIndex].Columns.Count; colIndex++)
                {
                    if (this.DisplayLayout.Bands[bandIndex].Columns[colIndex] is TemplatedColumn)
                    {
						TemplatedColumn templatedColumn = (TemplatedColumn)this.DisplayLayout.Bands[bandIndex].Columns[colIndex];
                        if (templatedColumn.HeaderTemplate != null)
                        {
                            // Instantiate the Header Template in a designated Header Item
                            templatedColumn.HeaderItem = new HeaderItem(templatedColumn);
							templatedColumn.HeaderTemplate.InstantiateIn(templatedColumn.HeaderItem);
							this.Controls.Add(templatedColumn.HeaderItem);
							templatedColumn.HeaderItem.DataBind();
                        }
                        if (templatedColumn.FooterTemplate != null)
                        {
                            // Instantiate the Footer Template in a designated Footer Item
                            templatedColumn.FooterItem = new FooterItem(templatedColumn);
                            templatedColumn.FooterTemplate.InstantiateIn(templatedColumn.FooterItem);
                            this.Controls.Add(templatedColumn.FooterItem);
                            templatedColumn.FooterItem.DataBind();
                        }
                        if (templatedColumn.CellTemplate != null)
                        {
                            templatedColPresent = true;
                            // empty the cell item collection before filling it up with all row-levels' cell items.
                            templatedColumn.CellItems.Clear();
                        } // if cellTemplate != null
                    } // if ultraGridColumn is templatedColumn
                } // for loop
            } // for loop

            if (templatedColPresent)
            {
				// Fill CellItems (multidimensional) collection and Controls collection
                // Using recursion
                this.InstantiateCellItems(this.DisplayLayout.Rows);
                this.FillCellItemsControlsCollection(this.DisplayLayout.Rows);
            }
            
        }

        /// <summary>
        /// Instantiate the cell items of all cells in the grid
        /// </summary>
        /// <param name="rows"></param>
        private void InstantiateCellItems(RowsCollection rows) 
        {
            for (int i=0; i<rows.Count; i++) 
			{
                UltraGridRow row = rows[i];
                // Do not create a cell item for the group-by row
                if (!(rows[i] is GroupByRow))
                {
                    for (int cellIndex=0; cellIndex<row.Cells.Count; cellIndex++) 
                    {
						if ((row.Cells[cellIndex].Column is TemplatedColumn) &&
                            (((TemplatedColumn) row.Cells[cellIndex].Column).CellTemplate != null))
                        {
							TemplatedColumn tempCol = (TemplatedColumn) row.Cells[cellIndex].Column;
							CellItem cellItem = new CellItem(row.Cells[cellIndex]);
							// A new item is built and bound for every templated cell on every
							// pass, replacing any earlier one at the same slot.
							tempCol.CellTemplate.InstantiateIn(cellItem);
							cellItem.DataBind();

                            // create a cell item to hold each cell
							if (row.Cells[cellIndex].CellItemIndex == -1) 
                            {
								row.Cells[cellIndex].CellItemIndex = tempCol.CellItems.Add(cellItem);
                            }
							else 
                            {                                
								// A cell that already holds a slot keeps it. The list is padded
								// with nulls until the slot exists. For example, with slot 3 and
								// Count 1, three nulls are added (Count becomes 4) and the item
								// goes into index 3.
								while (row.Cells[cellIndex].CellItemIndex >= tempCol.CellItems.Count)
									tempCol.CellItems.Add(null);
								tempCol.CellItems[row.Cells[cellIndex].CellItemIndex] = cellItem;
                            }

							// The ID is assigned only after the item is in the list, using the
							// generator of the collection the row belongs to.
							cellItem.ID = rows.GenerateCellItemID(cellItem);
                        }
                    }
                }
                if (row.Rows.Count > 0)
                {
                    this.InstantiateCellItems(row.Rows);
                }
            }
        }

        /// <summary>
        /// Instantiate the cell items of all cells in the grid
        /// </summary>
        /// <param name="rows"></param>
        /// <remarks>
        /// This instantiates the Controls collection.
        /// </remarks>
        private void FillCellItemsControlsCollection(RowsCollection rows) 
        {
            for (int i=0; i<rows.Count; i++) 
			{
				for (int cellIndex=0; cellIndex<rows[i].Cells.Count; cellIndex++) 
				{
					if ((rows[i].Cells[cellIndex].Column is TemplatedColumn) &&
						(((TemplatedColumn) rows[i].Cells[cellIndex].Column).CellTemplate != null))
					{
						TemplatedColumn tempCol = (TemplatedColumn) rows[i].Cells[cellIndex].Column;
                        // Items are looked up by the cell's CellItemIndex within the column's
                        // CellItems list.
                        int index = rows[i].Cells[cellIndex].CellItemIndex;
                        if (index >= 0 && index < tempCol.CellItems.Count)
						{
							CellItem cellItem = (CellItem) (tempCol.CellItems[index]);
                    
							// add the cell item to the grid's controls collection
							if (cellItem != null) 
							{
								this.Controls.Add(cellItem);
							}
						}
					}
				}
                if (rows[i].Rows.Count > 0)
                {
                    this.FillCellItemsControlsCollection(rows[i].Rows);
                }
            }
        }

        /// <summary>
        /// Invalid cells.
        /// </summary>
        /// <returns></returns>
        public InvalidCellsEnumerator GetInvalidCellsEnumerator()
        {
            return new InvalidCellsEnumerator(this);
        }

        /// <summary>
        /// Until initialization has completed, requests to ensure child controls are ignored. This
        /// keeps template instantiation from running against a layout that is not yet set up.
        /// </summary>
        protected override void EnsureChildControls()
        {
            if (!bInitialized)
            {
                return;
            }

            base.EnsureChildControls();
        }

    }
}
