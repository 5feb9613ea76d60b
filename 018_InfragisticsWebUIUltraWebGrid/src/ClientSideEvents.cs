namespace Infragistics.WebUI.UltraWebGrid {
    using System;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Design;
    using System.ComponentModel;
    /// <summary>
    /// An object that contains client side event handler information.
    /// </summary>
    [ System.Web.UI.Themeable(false)]
    public class ClientSideEvents : WebComponentBase  
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ClientSideEvents"/> class.
		/// </summary>
		public ClientSideEvents(){}

        #region Private properties
        /// <summary>
        /// The editor is named by an assembly-qualified type string instead of a typeof reference.
        /// This assembly then needs no compile-time reference to the design assembly, which is
        /// loaded only by a designer that asks for the editor. The string must match the design
        /// assembly's full name exactly. If it does not, the type cannot be resolved and the
        /// property falls back to a plain text box at design time.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        #endregion

        #region AfterXmlHttpResponseProcessed

        /// <summary>
        /// A function to be called on the client-side after the response back from the server has been processed. (Object Model)
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterHttpXmlResponseProcessed"),
        ClientSideEventArguments("gridName"),
        DefaultValue( "" ),
        Editor( ClientSideEventEditor , typeof( System.Drawing.Design.UITypeEditor ) ),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterXmlHttpResponseProcessed
        {
            get
            {
                // Every getter here follows one rule. A key that was never set reads back as an
                // empty string, never null. This matches the DefaultValue("") attribute, so the
                // designer treats an unset handler as the default and does not persist it into the
                // page markup.
                object oValue = ViewState["AfterXmlHttpResponseProcessed"];
                // The cast assumes only strings are ever stored under this key. All writes go
                // through the string setter below.
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                // Assigning null stores null under the key. The getter then reports it as an empty
                // string, so null and "" behave alike for readers. Values live in view state, so
                // they survive postbacks only while the key name stays the same.
                ViewState["AfterXmlHttpResponseProcessed"] = value;
            }
        }
        #endregion
        #region BeforeXmlHttpRequest

        /// <summary>
        /// A function to be called on the client-side before a request is sent to the server.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeXmlHttpRequest"),
        ClientSideEventArguments("gridName,type"),
        DefaultValue( "" ),
        Editor( ClientSideEventEditor , typeof( System.Drawing.Design.UITypeEditor ) ),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeXmlHttpRequest
        {
            get
            {
                // The key matches the property name. Renaming either side on its own would leave
                // values saved by an earlier request unread.
                object oValue = ViewState["BeforeXmlHttpRequest"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                // A value set here persists across requests through view state. It carries only a
                // client function name, not the function itself.
                ViewState["BeforeXmlHttpRequest"] = value;
            }
        }
        #endregion
        #region BeforeFilterDroppedDown

        /// <summary>
        /// A function to be called on the client-side before the column header's filter gets dropped down.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeFilterDroppedDown"),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oFilterDropDown"),
        Editor( ClientSideEventEditor , typeof( System.Drawing.Design.UITypeEditor ) ),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeFilterDroppedDown
        {
            get
            {
                // An unset key yields an empty string, so callers can test for a handler with a
                // length check instead of a null check.
                object oValue = ViewState["BeforeFilterDroppedDown"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["BeforeFilterDroppedDown"] = value;
            }
        }
        #endregion
        #region AfterFilterDroppedDown

        /// <summary>
        /// A function to be called on the client-side after the column header's filter gets dropped down.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterFilterDroppedDown"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oFilterDropDown"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterFilterDroppedDown
        {
            get
            {
                // Same empty-string rule as the other getters; the designer's default of ""
                // depends on it.
                object oValue = ViewState["AfterFilterDroppedDown"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["AfterFilterDroppedDown"] = value;
            }
        }
        #endregion
        #region BeforeFilterPopulated

        /// <summary>
        /// A function to be called on the client-side before filter drop-down is populated.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeFilterPopulated"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue("" ),
        ClientSideEventArguments("gridName,oColumnFilter,oColumn, workingFilterList, lastKnownFilterList"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeFilterPopulated
        {
            get
            {
                // The key must stay unique within this object's view state. Two properties sharing
                // a key would overwrite each other.
                object oValue = ViewState["BeforeFilterPopulated"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["BeforeFilterPopulated"] = value;
            }
        }
        #endregion
        #region AfterFilterPopulated

        /// <summary>
        /// A function to be called on the client-side after filter drop-down is populated.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterFilterPopulated"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oColumn, workingList"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterFilterPopulated
        {
            get
            {
                // An unset key reads back as an empty string.
                object oValue = ViewState["AfterFilterPopulated"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["AfterFilterPopulated"] = value;
            }
        }
        #endregion
        #region BeforeFilterClosed

        /// <summary>
        /// A function to be called on the client-side before the column header's filter gets closed.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeFilterClosed"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oColumn"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeFilterClosed
        {
            get
            {
                // Unset reads as an empty string, matching DefaultValue("").
                object oValue = ViewState["BeforeFilterClosed"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["BeforeFilterClosed"] = value;
            }
        }
        #endregion
        #region AfterFilterClosed

        /// <summary>
        /// A function to be called on the client-side after the column header's filter gets closed.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterFilterClosed"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oColumn"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterFilterClosed
        {
            get
            {
                // Unset reads as an empty string, matching DefaultValue("").
                object oValue = ViewState["AfterFilterClosed"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["AfterFilterClosed"] = value;
            }
        }
        #endregion
        #region AfterRowFilterApplied

        /// <summary>
        /// A function to be called on the client-side after a filter has been applied.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowFilterApplied"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oColumn"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowFilterApplied
        {
            get
            {
                // Unset reads as an empty string, matching DefaultValue("").
                object oValue = ViewState["AfterRowFilterApplied"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["AfterRowFilterApplied"] = value;
            }
        }
        #endregion
        #region BeforeRowFilterApplied

        /// <summary>
        /// A function to be called on the client-side before a filter is being applied.
        /// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowFilterApplied"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, oColumn"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowFilterApplied
        {
            get
            {
                // Unset reads as an empty string, matching DefaultValue("").
                object oValue = ViewState["BeforeRowFilterApplied"];
                return oValue != null ? (string)oValue : string.Empty;
            }

            set
            {
                ViewState["BeforeRowFilterApplied"] = value;
            }
        }
        #endregion
        #region AfterRowUpdateHandler

		/// <summary>
		/// A function to be called on the client-side after a row is updated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowUpdateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowUpdateHandler
		{
			get
			{
				// The view state key drops the "Handler" suffix of the property name. Code that
				// reads this object's view state directly must use "AfterRowUpdate", not the
				// property name.
				object oValue = ViewState["AfterRowUpdate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				// Writes under the shortened key, so values saved by earlier requests stay
				// readable only while it is unchanged.
				ViewState["AfterRowUpdate"] = value;
			}
		}
		#endregion

		#region BeforeRowUpdateHandler

		/// <summary>
		/// A function to be called on the client-side before a row is updated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowUpdateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowUpdateHandler
		{
			get
			{
				// The key drops the "Handler" suffix, so it is "BeforeRowUpdate".
				object oValue = ViewState["BeforeRowUpdate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowUpdate"] = value;
			}
		}
		#endregion
    
		#region XmlHTTPResponseHandler

		/// <summary>
		/// A function to be called on the client-side as a response from the server
		/// This event is executed after the responce from the server is processed 
		/// and before the grid is updated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_XmlHTTPResponse"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, gridResponse"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string XmlHTTPResponseHandler
		{
			get
			{
				// The key is "XmlHTTPResponse", without the suffix. It differs from the
				// "AfterXmlHttpResponseProcessed" key, so the two handlers are stored
				// independently.
				object oValue = ViewState["XmlHTTPResponse"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["XmlHTTPResponse"] = value;
			}
		}
		#endregion
        #region AfterCellUpdateHandler
		/// <summary>
		/// A function to be called on the client-side after a cell is updated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterCellUpdateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterCellUpdateHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterCellUpdate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterCellUpdate"] = value;
			}
		}
		#endregion
		#region AfterColumnMoveHandler

		/// <summary>
		/// A function to be called on the client-side after a column is moved via drag-drop by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterColumnMove"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterColumnMoveHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterColumnMove"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterColumnMove"] = value;
			}
		}
		#endregion
		#region AfterColumnSizeChangeHandler

		/// <summary>
		/// A function to be called on the client-side after a column size is changed by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterColumnSizeChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId, width"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterColumnSizeChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterColumnSizeChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterColumnSizeChange"] = value;
			}
		}
		#endregion
		#region AfterEnterEditModeHandler

		/// <summary>
		/// A function to be called on the client-side after a cell has entered edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterEnterEditModeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterEnterEditModeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterEnterEditMode"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterEnterEditMode"] = value;
			}
		}
		#endregion
		#region AfterExitEditModeHandler

		/// <summary>
		/// A function to be called on the client-side after a cell has exit edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterExitEditModeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterExitEditModeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterExitEditMode"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterExitEditMode"] = value;
			}
		}
		#endregion
		#region AfterRowActivateHandler

		/// <summary>
		/// A function to be called on the client-side after a row is activated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowActivateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowActivateHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowActivate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowActivate"] = value;
			}
		}
		#endregion

		#region AfterRowCollapsedHandler

		/// <summary>
		/// A function to be called on the client-side after a row is collapsed.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowCollapsedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowCollapsedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowCollapsed"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowCollapsed"] = value;
			}
		}
		#endregion
		#region AfterRowDeletedHandler

		/// <summary>
		/// A function to be called on the client-side after a row has been deleted (pending until UpdateData method is called).
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowDeletedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowDeletedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowDeleted"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowDeleted"] = value;
			}
		}
		#endregion
		#region AfterRowTemplateCloseHandler

		/// <summary>
		/// A function to be called on the client-side after RowTemplate has been closed.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowTemplateClose"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, bSaveChanges"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowTemplateCloseHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowTemplateClose"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowTemplateClose"] = value;
			}
		}
		#endregion
		#region AfterRowTemplateOpenHandler

		/// <summary>
		/// A function to be called on the client-side after a RowTemplate is opened.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowTemplateOpen"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowTemplateOpenHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowTemplateOpen"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowTemplateOpen"] = value;
			}
		}
		#endregion
		#region AfterRowExpandedHandler

		/// <summary>
		/// A function to be called on the client-side after a row is expanded.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowExpandedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowExpandedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowExpanded"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowExpanded"] = value;
			}
		}
		#endregion

		#region AfterRowInsertHandler
		
		/// <summary>
		/// A function to be called on the client-side after a new row has been created and inserted for batch updates mode (pending until UpdateData method is called).
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowInsertHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, index"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowInsertHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowInsert"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowInsert"] = value;
			}
		}
		#endregion
		#region AfterRowSizeChangeHandler

		/// <summary>
		/// A function to be called on the client-side after a row size is changed by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterRowSizeChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, height"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterRowSizeChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterRowSizeChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterRowSizeChange"] = value;
			}
		}
		#endregion

		#region AfterSelectChangeHandler

		/// <summary>
		/// A function to be called on the client-side after the selection is changed by the user on the client-side.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterSelectChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterSelectChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterSelectChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterSelectChange"] = value;
			}
		}
		#endregion
		#region AfterSortColumnHandler

		/// <summary>
		/// A function to be called on the client-side after a column is sorted by the user.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterSortColumnHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterSortColumnHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["AfterSortColumn"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterSortColumn"] = value;
			}
		}
		#endregion	

		#region BeforeCellChangeHandler

		/// <summary>
		/// A function that can stop the activation of the newly selected cell.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeCellChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeCellChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix. It is kept distinct from "CellChange", which
				// stores the handler run after the active cell changes.
				object oValue = ViewState["BeforeCellChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeCellChange"] = value;
			}
		}
		#endregion
		#region BeforeCellUpdateHandler

		/// <summary>
		/// A function to be called on the client-side before a cell is updated
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeCellUpdateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, value"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeCellUpdateHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeCellUpdate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeCellUpdate"] = value;
			}
		}
		#endregion
		#region BeforeColumnMoveHandler

		/// <summary>
		/// A function to be called on the client-side before a column is moved via drag-drop by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeColumnMove"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeColumnMoveHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeColumnMove"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeColumnMove"] = value;
			}
		}
		#endregion
		#region BeforeColumnSizeChangeHandler

		/// <summary>
		/// A function to be called on the client-side before a column size is changed by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeColumnSizeChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId, width"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeColumnSizeChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeColumnSizeChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeColumnSizeChange"] = value;
			}
		}
		#endregion
		#region BeforeEnterEditModeHandler

		/// <summary>
		/// A function to be called on the client-side before a cell enters edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeEnterEditModeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeEnterEditModeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeEnterEditMode"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeEnterEditMode"] = value;
			}
		}
		#endregion
		#region BeforeExitEditModeHandler

		/// <summary>
		/// A function to be called on the client-side before the cell exits edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeExitEditModeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, newValue"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeExitEditModeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeExitEditMode"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeExitEditMode"] = value;
			}
		}
		#endregion

		#region BeforeRowActivateHandler

		/// <summary>
		/// A function to be called on the client-side before a row is activated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowActivateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowActivateHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowActivate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowActivate"] = value;
			}
		}
		#endregion
		#region BeforeRowDeactivateHandler

		/// <summary>
		/// A function to be called on the client-side before a row is deactivated.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowDeactivateHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowDeactivateHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowDeactivate"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowDeactivate"] = value;
			}
		}
		#endregion
		#region BeforeRowCollapsedHandler

		/// <summary>
		/// A function to be called on the client-side before a row is collapsed.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowCollapsedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowCollapsedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowCollapsed"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowCollapsed"] = value;
			}
		}
		#endregion
		#region BeforeRowDeletedHandler

		/// <summary>
		/// A function to be called on the client-side before a row is deleted (pending until UpdateData method is called).
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowDeletedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowDeletedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowDeleted"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowDeleted"] = value;
			}
		}
		#endregion
		#region BeforeRowTemplateCloseHandler

		/// <summary>
		/// A function to be called on the client-side before a RowTemplate is closed
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowTemplateClose"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, bSaveChanges"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowTemplateCloseHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowTemplateClose"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowTemplateClose"] = value;
			}
		}
		#endregion
		#region BeforeRowTemplateOpenHandler

		/// <summary>
		/// A function to be called on the client-side before a RowTemplate is opened
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowTemplateOpen"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, templateId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowTemplateOpenHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowTemplateOpen"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowTemplateOpen"] = value;
			}
		}
		#endregion
		#region BeforeRowExpandedHandler

		/// <summary>
		/// A function to be called on the client-side before a row is expanded.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowExpandedHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowExpandedHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowExpanded"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowExpanded"] = value;
			}
		}
		#endregion

		#region BeforeRowInsertHandler
		
		/// <summary>
		/// A function to be called on the client-side before a new row is created and inserted for batch updates mode (pending until UpdateData method is called).
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowInsertHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, parentRowId, rowId, index"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowInsertHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowInsert"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowInsert"] = value;
			}
		}
		#endregion
		#region BeforeRowSizeChangeHandler

		/// <summary>
		/// A function to be called on the client-side before a row size is changed by the enduser.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeRowSizeChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeRowSizeChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeRowSizeChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeRowSizeChange"] = value;
			}
		}
		#endregion

		#region BeforeSelectChangeHandler

		/// <summary>
		/// A function to be called on the client-side before the selection is changed by the user on the client-side.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeSelectChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["BeforeSelectChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeSelectChange"] = value;
			}
		}
		#endregion
		#region BeforeSortColumnHandler

		/// <summary>
		/// A function to be called on the client-side before a column is sorted by the user.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeSortColumnHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeSortColumnHandler
		{
			get
			{
				object oValue = ViewState["eforeSortColumn"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["eforeSortColumn"] = value;
			}
		}
		#endregion

		#region ClickCellButtonHandler

		/// <summary>
		/// A function to be called on the client-side when a user clicks a cell's button.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_ClickCellButtonHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string ClickCellButtonHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["ClickCellButton"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["ClickCellButton"] = value;
			}
		}
		#endregion
		#region CellChangeHandler

		/// <summary>
		/// A function to be called on the client-side when a user changes the active cells via mouse click or the keyboard.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_CellChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string CellChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["CellChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["CellChange"] = value;
			}
		}
		#endregion
		#region CellClickHandler

		/// <summary>
		/// A function to be called on the client-side when a user clicks a cell.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_CellClickHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, button"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string CellClickHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["CellClick"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["CellClick"] = value;
			}
		}
		#endregion
		#region ColumnDragHandler

		/// <summary>
		/// A function to be called on the client-side when a user drags a column.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_ColumnDragHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId, insertBeforeColumnId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string ColumnDragHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["ColumnDrag"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["ColumnDrag"] = value;
			}
		}
		#endregion
		#region ColumnHeaderClickHandler

		/// <summary>
		/// A function to be called on the client-side when a user clicks a header cell.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_ColumnHeaderClickHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, columnId, button"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string ColumnHeaderClickHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["ColumnHeaderClick"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["ColumnHeaderClick"] = value;
			}
		}
		#endregion

		#region DblClickHandler

		/// <summary>
		/// A function to be called on the client-side when a user double-clicks on a cell.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_DblClickHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string DblClickHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["DblClick"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["DblClick"] = value;
			}
		}
		#endregion
		#region EditKeyDownHandler

		/// <summary>
		/// A function to be called on the client-side when a user presses a key down when in cell edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_EditKeyDownHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, key"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string EditKeyDownHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["EditKeyDown"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["EditKeyDown"] = value;
			}
		}
		#endregion
		#region EditKeyUpHandler

		/// <summary>
		/// A function to be called on the client-side when a user releases a key when in cell edit mode.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_EditKeyUpHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, key"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string EditKeyUpHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["EditKeyUp"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["EditKeyUp"] = value;
			}
		}
		#endregion
		#region GridCornerImageClickHandler

		/// <summary>
		/// A function to be called on the client-side when a user clicks on the corner image.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_GridCornerImageClickHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string GridCornerImageClickHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["GridCornerImageClick"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["GridCornerImageClick"] = value;
			}
		}		
		#endregion
		#region InitializeLayoutHandler

		/// <summary>
		/// A function to be called on the client-side when the layout object of the Grid is initialized.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_InitializeLayoutHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string InitializeLayoutHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["InitializeLayout"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["InitializeLayout"] = value;
			}
		}		
		#endregion
		#region InitializeRowHandler

		/// <summary>
		/// A function to be called on the client-side when a row object of the Grid is initialized.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_InitializeRowHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string InitializeRowHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["InitializeRow"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["InitializeRow"] = value;
			}
		}		
		#endregion
		#region KeyDownHandler

		/// <summary>
		/// A function to be called on the client-side when a user presses a key down when a cell is active.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_KeyDownHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, key"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string KeyDownHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["KeyDown"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["KeyDown"] = value;
			}
		}
		#endregion
		#region KeyUpHandler

		/// <summary>
		/// A function to be called on the client-side when a user releases a key when a cell is active.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_KeyUpHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, cellId, key"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string KeyUpHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["KeyUp"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["KeyUp"] = value;
			}
		}
		#endregion

		#region MouseDownHandler

		/// <summary>
		/// A function to be called on the client-side when a user presses a mouse button.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_MouseDownHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id, button"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string MouseDownHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["MouseDown"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["MouseDown"] = value;
			}
		}
		#endregion
		#region MouseOverHandler

		/// <summary>
		/// A function to be called on the client-side when a user hovers over a cell, row, or grid.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_MouseOverHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id, objectType"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string MouseOverHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["MouseOver"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["MouseOver"] = value;
			}
		}
		#endregion
		#region MouseOutHandler

		/// <summary>
		/// A function to be called on the client-side when a user hovers off a cell, row, or grid.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_MouseOutHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id, objectType"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string MouseOutHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["MouseOut"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["MouseOut"] = value;
			}
		}
		#endregion
		#region MouseUpHandler

		/// <summary>
		/// A function to be called on the client-side when a user releases a mouse button.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_MouseUpHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, id, button"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string MouseUpHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["MouseUp"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["MouseUp"] = value;
			}
		}
		#endregion
		#region RowSelectorClickHandler

		/// <summary>
		/// A function to be called on the client-side when a user clicks a row selector cell.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_RowSelectorClickHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, rowId, button"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string RowSelectorClickHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["RowSelectorClick"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["RowSelectorClick"] = value;
			}
		}
		#endregion
		#region TemplateUpdateCellsHandler

		/// <summary>
		/// A function to be called on the client side to update cells on server.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_TemplateUpdateCellsHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, controlId, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string TemplateUpdateCellsHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["TemplateUpdateCells"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["TemplateUpdateCells"] = value;
			}
		}
		#endregion
		#region TemplateUpdateControlsHandler

		/// <summary>
		/// A function to be called on the client side to update controls on server.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_TemplateUpdateControlsHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, controlId, cellId, value"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string TemplateUpdateControlsHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["TemplateUpdateControls"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["TemplateUpdateControls"] = value;
			}
		}
		#endregion

		#region ValueListSelChangeHandler
		/// <summary>
		/// A function to be called on the client when a drop-down has a client side selection change.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_ValueListSelChangeHandler"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, selectId, cellId"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string ValueListSelChangeHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["ValueListSelChange"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["ValueListSelChange"] = value;
			}
		}

		#region XmlVirtualScroll
		/// <summary>
		/// A function to be called on the client for client side Xml scrolling.
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_XmlVirtualScroll"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, topRowNo"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string XmlVirtualScrollHandler
		{
			get
			{
				// The key drops the "Handler" suffix.
				object oValue = ViewState["XmlVirtualScroll"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["XmlVirtualScroll"] = value;
			}
		}
		#endregion
		#endregion

		#region BeforeClipboardOperation|AfterClipboardOperation
		/// <summary>
		/// A function to call before a Clipboard operation such as Copy, Cut or Paste 
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_BeforeClipboardOperation"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, operationType, options"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string BeforeClipboardOperation
		{
			get
			{
				// The key matches the property name, as with the other clipboard handlers.
				object oValue = ViewState["BeforeClipboardOperation"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["BeforeClipboardOperation"] = value;
			}
		}
		/// <summary>
		/// A function to call after  a Clipboard operation such as Copy, Cut or Paste has taken place
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_AfterClipboardOperation"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, operationType, data"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string AfterClipboardOperation
		{
			get
			{
				// Unset reads as an empty string, matching DefaultValue("").
				object oValue = ViewState["AfterClipboardOperation"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["AfterClipboardOperation"] = value;
			}
		}
		/// <summary>
		/// A function to call when an error has occurred during the Clipboard operation
		/// </summary>
        [
        LocalizedDescription("LD_ClientSideEvents_P_ClipboardError"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor) ),
        DefaultValue( "" ),
        ClientSideEventArguments("gridName, errorNumber, message, oError"),
        NotifyParentProperty( true ),
        SwitchToDesignView( true )
        ]
        public string ClipboardError
		{
			get
			{
				// Unset reads as an empty string, matching DefaultValue("").
				object oValue = ViewState["ClipboardError"];
				return oValue != null ? (string)oValue : string.Empty;
			}

			set
			{
				ViewState["ClipboardError"] = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns the string representation of this instance.
		/// </summary>
		/// <returns>The string representation of this instance.</returns>
        public override string ToString()
        {
            // Always returns an empty string, whatever handlers are set on this instance.
            return "";
        }

        /// <summary>
        /// Copies the passed in ClientSideEvents to this instance.
        /// </summary>
        /// <param name="passin">The ClientSideEvents to copy to this instance.</param>
        /// <returns>This instance.</returns>
        public ClientSideEvents CopyFrom( ClientSideEvents passin )
        {
            // Copying an instance onto itself returns at once, because each assignment below would
            // only write a value back to the key it came from. A null argument is not checked, so
            // the first read from it throws a NullReferenceException.
            if (object.ReferenceEquals(passin, this))
                return this;

            // Each value is assigned through the property setter rather than copied as raw view
            // state. The value lands under this instance's own key, and if this instance is
            // tracking view state, the copied value is saved with it on the next request. A
            // handler left empty on the source is copied as an empty string, which clears any
            // handler already set here.
            this.AfterCellUpdateHandler = passin.AfterCellUpdateHandler;
            this.AfterColumnMoveHandler = passin.AfterColumnMoveHandler;
            this.AfterColumnSizeChangeHandler = passin.AfterColumnSizeChangeHandler;
            this.AfterEnterEditModeHandler = passin.AfterEnterEditModeHandler;
            this.AfterExitEditModeHandler = passin.AfterExitEditModeHandler;
            this.AfterRowActivateHandler = passin.AfterRowActivateHandler;
            this.AfterRowCollapsedHandler = passin.AfterRowCollapsedHandler;
            this.AfterRowDeletedHandler = passin.AfterRowDeletedHandler;
            this.AfterRowTemplateCloseHandler = passin.AfterRowTemplateCloseHandler;
            this.AfterRowTemplateOpenHandler = passin.AfterRowTemplateOpenHandler;
            this.AfterRowExpandedHandler = passin.AfterRowExpandedHandler;
            this.AfterRowInsertHandler = passin.AfterRowInsertHandler;
            this.AfterRowSizeChangeHandler = passin.AfterRowSizeChangeHandler;
            this.AfterSelectChangeHandler = passin.AfterSelectChangeHandler;
            this.BeforeCellChangeHandler = passin.BeforeCellChangeHandler;
            this.BeforeCellUpdateHandler = passin.BeforeCellUpdateHandler;
            this.BeforeColumnMoveHandler = passin.BeforeColumnMoveHandler;
            this.BeforeColumnSizeChangeHandler = passin.BeforeColumnSizeChangeHandler;
            this.BeforeEnterEditModeHandler = passin.BeforeEnterEditModeHandler;
            this.BeforeExitEditModeHandler = passin.BeforeExitEditModeHandler;
            this.BeforeRowActivateHandler = passin.BeforeRowActivateHandler;
            this.BeforeRowDeactivateHandler = passin.BeforeRowDeactivateHandler;
            this.BeforeRowCollapsedHandler = passin.BeforeRowCollapsedHandler;
            this.BeforeRowDeletedHandler = passin.BeforeRowDeletedHandler;
            this.BeforeRowTemplateCloseHandler = passin.BeforeRowTemplateCloseHandler;
            this.BeforeRowTemplateOpenHandler = passin.BeforeRowTemplateOpenHandler;
            this.BeforeRowExpandedHandler = passin.BeforeRowExpandedHandler;
            this.BeforeRowInsertHandler = passin.BeforeRowInsertHandler;
            this.BeforeRowSizeChangeHandler = passin.BeforeRowSizeChangeHandler;
            this.BeforeSelectChangeHandler = passin.BeforeSelectChangeHandler;
            this.DblClickHandler = passin.DblClickHandler;
            this.EditKeyDownHandler = passin.EditKeyDownHandler;
            this.EditKeyUpHandler = passin.EditKeyUpHandler;
            this.GridCornerImageClickHandler = passin.GridCornerImageClickHandler;
            this.CellChangeHandler = passin.CellChangeHandler;
            this.CellClickHandler = passin.CellClickHandler;
            this.ClickCellButtonHandler = passin.ClickCellButtonHandler;
            this.ColumnDragHandler = passin.ColumnDragHandler;
            this.ColumnHeaderClickHandler = passin.ColumnHeaderClickHandler;
            this.InitializeLayoutHandler = passin.InitializeLayoutHandler;
            this.InitializeRowHandler = passin.InitializeRowHandler;
            this.KeyDownHandler = passin.KeyDownHandler;
            this.KeyUpHandler = passin.KeyUpHandler;
            this.MouseDownHandler = passin.MouseDownHandler;
            this.MouseOverHandler = passin.MouseOverHandler;
            this.MouseOutHandler = passin.MouseOutHandler;
            this.MouseUpHandler = passin.MouseUpHandler;
            this.RowSelectorClickHandler = passin.RowSelectorClickHandler;
            this.TemplateUpdateCellsHandler = passin.TemplateUpdateCellsHandler;
            this.TemplateUpdateControlsHandler = passin.TemplateUpdateControlsHandler;
            this.ValueListSelChangeHandler = passin.ValueListSelChangeHandler;
            this.XmlHTTPResponseHandler = passin.XmlHTTPResponseHandler;
            this.AfterSortColumnHandler = passin.AfterSortColumnHandler;
            this.BeforeSortColumnHandler = passin.BeforeSortColumnHandler;
            this.AfterRowUpdateHandler = passin.AfterRowUpdateHandler;
            this.BeforeRowUpdateHandler = passin.BeforeRowUpdateHandler;
            this.BeforeFilterDroppedDown = passin.BeforeFilterDroppedDown;
            this.AfterFilterDroppedDown = passin.AfterFilterDroppedDown;
            this.BeforeFilterPopulated = passin.BeforeFilterPopulated;
            this.AfterFilterPopulated = passin.AfterFilterPopulated;
            this.BeforeFilterClosed = passin.BeforeFilterClosed;
            this.AfterFilterClosed = passin.AfterFilterClosed;
            this.AfterRowFilterApplied = passin.AfterRowFilterApplied;
            this.BeforeRowFilterApplied = passin.BeforeRowFilterApplied;
            this.BeforeClipboardOperation = passin.BeforeClipboardOperation;
            this.AfterClipboardOperation = passin.AfterClipboardOperation;
            this.ClipboardError = passin.ClipboardError;
            this.AfterXmlHttpResponseProcessed = passin.AfterXmlHttpResponseProcessed;
            this.BeforeXmlHttpRequest = passin.BeforeXmlHttpRequest;
            this.XmlVirtualScrollHandler = passin.XmlVirtualScrollHandler;

            // Returns this instance rather than a new one, so a call can be chained and the caller
            // keeps the object it already holds.
            return this;
        }
	}
}
