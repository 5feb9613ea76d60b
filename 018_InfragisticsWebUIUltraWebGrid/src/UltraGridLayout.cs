using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text;
using System.Collections;
using System.Data;
using System.Drawing.Design;
using System.Drawing;
using System.Security.Principal;
using System.Security.Permissions;
using System.Web;
using System.Text.RegularExpressions;

using Infragistics.WebUI;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util;
using Infragistics.WebUI.Util.Serialization;
using System.Web.UI.Design;



namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// A collection of properties that define the presentation and behavior of an <b>UltraGridLayout</b> object. 
	/// </summary>
	public partial class UltraGridLayout : IStateManager, ISupportPresetSerialization, IXPathDataNavigable, System.Xml.XPath.IXPathNavigable, IParticipateInAppStyling
	{
		/// <summary>
		/// <b>QUALIFIER</b> contains javascript files foulder qualifier.
		/// </summary>
		internal const string JS_Path = "Infragistics.WebUI.UltraWebGrid.js.";
		internal const string Xsl_Path = "Infragistics.WebUI.UltraWebGrid.xsl.";

		/// <summary>
		/// Contains the JavaScript file name definite part.
		/// </summary>
		internal const string JS_FileNameDef = "ig_WebGrid";
	
		/// <summary>
		/// Contains the JavaScript file extension definite part.
		/// </summary>
		internal const string JS_extDef = ".js";

		/// <summary>
		/// Represents down-level JavaScript file name postfix.
		/// </summary>
		internal const string JS_dl = "_dl";

		/// <summary>
		/// Represents DHTML JavaScript file name postfix.
		/// </summary>
		internal const string JS_dom = "_dom";

		/// <summary>
		/// Represents printing JavaScript file name postfix.
		/// </summary>
		internal const string JS_srt = "_srt";

		/// <summary>
		/// Represents Nav4x JavaScript file name postfix.
		/// </summary>
		internal const string JS_nn = "_nn";

		/// <summary>
		/// Represents Ie4x JavaScript file name postfix.
		/// </summary>
		internal const string JS_ie = "_ie";

		/// <summary>
		/// Represents An5x JavaScript file name postfix.
		/// </summary>
		internal const string JS_an = "_an";

		internal const string JS_kb = "_kb";

		internal const string JS_ml = "_ml";

		internal const string JS_ie6 = "_ie6";

		internal const string JS_gb = "_gb";

		// Footers
		internal const string JS_ft = "_ft";

		internal const string JS_ro = "_ro";
		internal const string JS_ro2 = "_ro2";

		internal const string JS_xml = "_xml";

		internal const string JS_cb = "_cb";

		/// <summary>
		/// PRI_Control.
		/// </summary>
		internal const int PRI_Control = 50;

		/// <summary>
		/// PRI_Item.
		/// </summary>
		internal const int PRI_Item = 100;
		
		/// <summary>
		/// PRI_AltItem.
		/// </summary>
		internal const int PRI_AltItem = 150;

		/// <summary>
		/// PRI_Header.
		/// </summary>
		internal const int PRI_Header = 200;

		/// <summary>
		/// PRI_Footer.
		/// </summary>
		internal const int PRI_Footer = 250;

		/// <summary>
		/// PRI_DropDown.
		/// </summary>
		internal const int PRI_DropDown = 350;

		/// <summary>
		/// PRI_DropDownOverride.
		/// </summary>
		internal const int PRI_DropDownOverride = 375;

		/// <summary>
		/// PRI_DropDownSel.
		/// </summary>
		internal const int PRI_DropDownSel = 375;

		/// <summary>
		/// PRI_DropDownSelOverride.
		/// </summary>
		internal const int PRI_DropDownSelOverride = 400;

		/// <summary>
		/// PRI_Selection.
		/// </summary>
		internal const int PRI_Selection = 400;

		/// <summary>
		/// PRI_SelectionOverride.
		/// </summary>
		internal const int PRI_SelectionOverride = 425;

		/// <summary>
		/// PRI_ControlOverride.
		/// </summary>
		internal const int PRI_ControlOverride = 75;

		/// <summary>
		/// PRI_ItemOverride.
		/// </summary>
		internal const int PRI_ItemOverride = 125;

		/// <summary>
		/// PRI_AltItemOverride.
		/// </summary>
		internal const int PRI_AltItemOverride = 175;

		/// <summary>
		/// PRI_HeaderOverride.
		/// </summary>
		internal const int PRI_HeaderOverride = 300;

		/// <summary>
		/// PRI_FooterOverride.
		/// </summary>
		internal const int PRI_FooterOverride = 325;

		
		//-------------------------------------------------

		/// <summary>
		/// PRI_Label. 
		/// </summary>
		internal const int PRI_Label = 300;

		/// <summary>
		/// PRI_ExpArea. 
		/// </summary>
		internal const int PRI_ExpArea = 300;

		/// <summary>
		/// PRI_GrpItem. 
		/// </summary>
		internal const int PRI_GrpItem = 300;

		/// <summary>
		/// PRI_FormulaError. 
		/// </summary>
		internal const int PRI_FormulaError = 175;

		//-------------------------------------------------
		/// <summary>
		/// PRI_FixedCell. 
		/// </summary>
		internal const int PRI_FixedCell = 175;

		/// <summary>
		/// PRI_FixedHeader. 
		/// </summary>
		internal const int PRI_FixedHeader = 300;

		/// <summary>
		/// PRI_FixedFooter. 
		/// </summary>
		internal const int PRI_FixedFooter = 325;

		/// <summary>
		/// PRI_FixedFooterOverride. 
		/// </summary>
		internal const int PRI_FixedFooterOverride = 350;
		//-------------------------------------------------


		/// <summary>
		/// PRI_PagerArea.
		/// </summary>
		internal const int PRI_PagerArea = 75;


		/// <summary>
		/// PRI_Default.
		/// </summary>
		internal const int PRI_Default = 900;

		/// <summary>
		/// PRI_Low.
		/// </summary>
		internal const int PRI_Low = 0;

		/// <summary>
		/// PRI_High.
		/// </summary>
		internal const int PRI_High = 1000;


		/// <summary>
		/// GroupBy:
		/// Specifies a default value for <see cref="UltraGridColumn.GroupByRowDescriptionMask"/>.
		/// </summary>
		internal const string groupByRowDescriptionMaskDefault = "[caption] : [value] ([count])";


		/// <summary>
		/// Contains the default value for the JavaScriptFileName property.
		/// </summary>
		internal const string javaScriptFileNameDefault = null;
		internal const string javaScriptFileNameCommonDefault = null;

		/// <summary>
		/// Default value of <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridLayout.NullText"/> property.
		/// </summary>
		internal const string nullTextDefault = "";

		/// <summary>
		/// Default century for two-digit year parsing.
		/// </summary>
		private const int defaultCentury = 1900;

		/// <summary>
		/// The default message to be displayed when the grid is empty.
		/// </summary>
		internal const string noDataMessage = "No Data To Display";


		/// <summary>
		/// The length of view state they use to expect
		/// </summary>
		private const int expectedViewStateLength = 28;



		/// <summary>
		/// Specifies an indication whether this is a trial or licensed version.
		/// </summary>
		internal bool trial;


		/// <summary>
		/// Specifies the scrolled left in pixels of the grid.
		/// </summary>
		internal int scrollLeft;

		/// <summary>
		/// Specifies the scrolled top in pixels of the grid.
		/// </summary>
		internal int scrollTop;

		/// <summary>
		/// Specifies the level of the XHtml browser on the client. It could be one of the <see cref="BrowserLevel"/> enum values.
		/// </summary>
		internal int browserLevel;
		

		/// <summary>
		/// Specifies the level of the XSL/JavaScript XHtml browser on the client. 
		/// It could be one of the <see cref="BrowserTarget"/> enum values.
		/// </summary>
		private BrowserTarget browser;
		
		/// <summary>
		/// Indicates whether the requestor is at design time or not.
		/// </summary>
		internal bool bDesignTime;

		/// <summary>
		/// Frame style definition.
		/// </summary>
		internal GridItemStyle frameStyle = null;

		private ImageUrls imageUrls = null;

		/// <summary>
		/// Alternate style for odd/last rows.
		/// </summary>
		internal GridItemStyle rowAlternateStyleDefault = null;

		private GridItemStyle rowAlternateStyleMerged = null;


		/// <summary>
		/// Create and assign here the ClientSideEvents of the Band to its private member
		/// </summary>
		private ClientSideEvents clientSideEvents = null;


		/// <summary>
		/// Edit Cell style definition.
		/// </summary>
		internal GridItemStyle editCellStyleDefault = null;

		/// <summary>
		/// Footer style definition.
		/// </summary>
		internal GridItemStyle footerStyleDefault = null;

		private GridItemStyle footerStyleMerged = null;

		/// <summary>
		/// Header style definition.
		/// </summary>
		internal GridItemStyle headerStyleDefault = null;

		private GridItemStyle headerStyleMerged = null;

		/// <summary>
		/// Row selector style.
		/// </summary>
		internal GridItemStyle rowSelectorStyleDefault = null;

		private GridItemStyle rowSelectorStyleMerged = null;

		/// <summary>
		/// Selected header style definition.
		/// </summary>
		internal GridItemStyle selectedHeaderStyleDefault = null;
		private GridItemStyle selectedHeaderStyleMerged = null;

		/// <summary>
		/// Item style definition.
		/// </summary>
		internal GridItemStyle rowStyleDefault = null;

		private GridItemStyle rowStyleMerged = null;


		/// <summary>
		/// GroupBy: Item style definition.
		/// </summary>
		internal GridItemStyle groupByRowStyleDefault = null;

		private GridItemStyle groupByRowStyleMerged = null;

		/// <summary>
		/// GroupBy: Selected Item style definition.
		/// </summary>
		internal GridItemStyle selectedGroupByRowStyleDefault = null;

		private GridItemStyle selectedGroupByRowStyleMerged = null;


		/// <summary>
		/// Selected item style definition.
		/// </summary>
		internal GridItemStyle selectedRowStyleDefault = null;
		private GridItemStyle selectedRowStyleMerged = null;

		/// <summary>
		/// Represents the active UltraGridRow or null. 
		/// </summary>
		/// <remarks>
		/// An UltraGridRow that represents the user's "active row"; that a the row where the user has last 
		/// made a selection or set the focus to.  The active row is marked as such by surrounding it 
		/// with an outline.
		/// <p class="body">There will always be an active row as long as there is one or more rows in the 
		/// control.</p> 
		/// </remarks>
		internal UltraGridRow activeRow = null;

		/// <summary>
		/// Represents the active UltraGridCell or null. 
		/// </summary>
		/// <remarks>
		/// May return null if no cell in the control is currently active.
		/// <p class="body">At any given time, only one cell in a control may be the active cell. When a cell  
		/// is active, you may use its KeyDown, KeyPress, and KeyUp events to take special  
		/// action before these normal events occur. 
		/// You may test for the Ctrl, Alt, or Shift keys pressed simultaneously with  
		/// your active cell key down events. The ActiveRow property will also be set to the  
		/// row of the active cell.</p>
		/// </remarks>
		private UltraGridCell activeCell = null;

		private long currentRowNumber;

		/// <summary>
		/// Represents the type of view of the grid.
		/// </summary>
		internal ViewType viewType;

		private UltraWebGrid grid;

		/// <summary>
		/// Specifies the position of the grid.
		/// </summary>
		private string position;

		/// <summary>
		/// Specifies the left position of the grid in CSS unit.
		/// </summary>
		private string left;

		/// <summary>
		/// Specifies the top position of the grid in CSS unit.
		/// </summary>
		private string top;


		private AddNewBox addNewBox;


		private ActivationObject activationObject;

		/// <summary>
		/// Created runtime style property based on the Region design time settings.
		/// </summary>
		internal GridItemStyle rowExpAreaStyleDefault = null;

		/// <summary>
		/// Non-public (and not serialized)
		/// </summary>
		private GridItemStyle rowExpAreaStyleMerged = null;


		/// <summary>
		/// Non-public (not serialized either!) style object.
		/// </summary>
		private GridItemStyle rowExpAreaStyleModified = null;


		private GridItemStyle stopperStyle;

		private static bool _isDocumentExporting;

		/// <summary>
		/// Stores the add-new-row area properties.
		/// </summary>
		private AddNewRow addNewRow;

		/// <summary>
		/// Specifies the filter options to be applied for a layout
		/// </summary>
		private FilterOptions filterOptions;

		/// <summary>
		/// Strings object.
		/// </summary>
		private Strings strings;

		/// <summary>
		/// StateChanges object.
		/// </summary>
		private StateChanges stateChanges;

		// Fixed cell style
		internal GridItemStyle fixedCellStyleDefault = null;

		private GridItemStyle fixedCellStyleMerged = null;

		// Fixed header style
		internal GridItemStyle fixedHeaderStyleDefault = null;

		private GridItemStyle fixedHeaderStyleMerged = null;


		// Fixed footer style
		internal GridItemStyle fixedFooterStyleDefault = null;

		private GridItemStyle fixedFooterStyleMerged = null;

		private bool isTrackingViewState;

		private System.Web.UI.StateBag _viewState;

		private GridReference calcReference = null;

		/// <summary>
		/// The current value of the CalcManagerNotificationsSuspended counter.
		/// </summary>
		private int calcManagerNotificationsSuspended_Counter = 0;

		[EditorBrowsableAttribute( EditorBrowsableState.Advanced )]
		internal bool allBandRefsInvalid = false;


		/// <summary>
		/// Formula error style.
		/// </summary>
		private GridItemStyle formulaErrorStyle = null;


		/// <summary>
		/// GroupBy box.
		/// </summary>
		private GroupByBox groupByBox = new GroupByBox();

		/// <summary>
		/// Contains a list of group-by <see cref="UltraGridColumn"/>s.
		/// </summary>
		private SortedList groupByColumns;

		/// <summary>
		/// Non-serialized; needed for XmlData implementation.
		/// </summary>
		private Hashtable xpathAttributes;

		internal System.Collections.ArrayList preregStyles;
		// style preregistration
		internal System.Collections.ArrayList preregRowStyles;

		/// <summary>
		/// Hash of roles for current user
		/// </summary>
		private Hashtable hashedRoles = null;
		/// <summary>
		/// All roles.
		/// </summary>
		private Hashtable hashedRolesLocal = null;

		private SortRowsCollection sortImplementation;

		internal SelectedRowsCollection selectedRows = new SelectedRowsCollection();

		internal SelectedCellsCollection selectedCells = new SelectedCellsCollection();

		internal SelectedColsCollection selectedColumns = new SelectedColsCollection();


		/// <summary>
		/// Initializes a new instance of the <b>UltraGridLayout</b>.
		/// </summary>
		public UltraGridLayout() : base()
		{
			this.selectedCells.lo = this;
			this.selectedRows.lo = this;
			this.selectedColumns.lo = this;

			// Each child gets a back-reference to this layout so it can reach the grid and shared
			// settings. addNewBox is still null at construction, so it is linked only if it was
			// set.
			this.pager.Lo = this;
			this.groupByBox.lo = this;

			if ( this.addNewBox != null )
				this.addNewBox.lo = this;

			// now initialize the multilingual version of the NoDataMessage property
			// in the runtime
			string sMessage = SR.GetString("IV_UltraGridLayout_P_NoDataMessage");
			// The constructor swaps in the localized empty-grid message only when it differs from
			// the built-in text, so NoDataMessage is written to view state only for a non-default
			// culture.
			if (sMessage != UltraGridLayout.noDataMessage)
			{
				this.NoDataMessage = sMessage;
			}

			// processing the nested bands
			bands.Lo = this;
			// the root band is there before the grid is bound (pages set up Bands[0] first)
			bands.Add(new UltraGridBand());
		}

		internal bool OptSelectRow
		{
			get
			{
				// the server row/cell selection should be
				// turned off explicitly for the XML browser level
				if (this.Grid.Browser == BrowserLevel.Xml) 
				{
					return false; // the first check for performance reasons
				}
				
				return optSelectRow;
			}
			set
			{
				// Writes are ignored while the grid is rendering or when no grid is attached, so
				// the value set before rendering stays in force for the whole render.
				if ( this.Grid != null && !this.Grid.IsRendertime )
				{
					optSelectRow = value;
				}
			}
		}

		internal BrowserTarget Browser
		{
			get
			{
				return this.browser;
			}
			set
			{
				this.browser = value;
			}
		}

		private bool optSelectRow = true;

		/// <summary>
		/// Represents the <see cref="Infragistics.WebUI.UltraWebGrid.RowsCollection"/> collection object.
		/// </summary>
		/// <remarks>
		/// This property references a <see cref="RowsCollection"/> collection object, which in turn contain references to <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow"/> objects that represent the actual rows of the control. As you iterate through the collection, you can extract information about the columns in each <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow"/> object through its <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow.Cells"/> collection.
		///	<p class="body">The Rows property on the <see cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid"/> returns a RowsCollection that contains all  
		/// loaded <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow">UltraGridRows</see>.</p>
		/// <p class="body">If no columns are loaded, the the Rows property will contain no elements.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden )]	
		[Browsable(false)]	
		public RowsCollection Rows 
		{ 
			get 
			{
				// The rows collection is tied to the first band lazily, on first read after bands
				// exist. Before any band is added, Band stays null.
				if ( this.rows.Band == null && Bands.Count > 0 )
				{
					this.rows.Band = Bands[0];
				}
				return this.rows; 
			} 
			set
			{
				this.rows = value;
			} 
		}

		/// <summary>
		/// The '_Rows' variable contains an instance of <see cref="Infragistics.WebUI.UltraWebGrid.RowsCollection"/> corresponding Band.
		/// </summary>
		internal RowsCollection rows = new RowsCollection();


		/// <summary>
		/// Sets an instance of <see cref="Infragistics.WebUI.UltraWebGrid.RowsCollection"/>
		/// </summary>
		/// <param name="rows">An instance of <see cref="Infragistics.WebUI.UltraWebGrid.RowsCollection"/></param>
		internal void setRows( RowsCollection rows )
		{
			this.rows = rows;
		}


		/// <summary>
		/// Gets a value that indicates the number of rows actually retrieved from the data source.
		/// </summary>
		/// <remarks>
		/// A value of -1 indicates that either the number of rows retrieved is unknown, or the number of rows retrieved 
		/// from the database was greater than 100.
		/// </remarks>
		internal int rowsRetrieved = -1; 

		/// <summary>
		/// Retrieves the last loaded IGXML version from the grid view state; the version defines the exact igXML
		/// markup and serializaiton algorigm that should be respected.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		[Browsable(false)]
		public string Version
		{
			get
			{
				// When no version is stored, Version returns null rather than an empty string.
				object o = ViewState["Version"];
				if (o != null)
					return (string)o;

				return null;
			}
			set
			{
				ViewState["Version"] = value;
			}
		}

		private string serActiveRowString = "";

		private string serActiveCellString = "";

		/// <summary>
		/// Default value of <see cref="Infragistics.WebUI.UltraWebGrid.AllowDelete"/> property.
		/// </summary>
		internal AllowDelete allowDeleteDefault = AllowDelete.No;


		/// <summary>
		/// Gets a value indicating what type of cells selection capabilities are available to the user by default.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specify Yes, No, or Extended selections.</p>
		/// <p class="body">Use this property to specify whether the user may select one cell (Yes) and one or more cells (Extended )  
		/// at a time.</p>
		/// </remarks>
		[DefaultValue(typeof(SelectType),"None")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraGridLayout_P_SelectTypeCellDefault")]
		public SelectType SelectTypeCellDefault
		{
			get
			{
				object o = this.ViewState["SelectTypeCellDefault"]; 
				if(o != null)
					return (SelectType)o;
				return SelectType.None;
			}
			set
			{
				this.ViewState["SelectTypeCellDefault"] = value;
			}
		}

		/// <summary>
		/// Gets a value indicating what type of row selection capabilities are available to the user by default.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specify Yes, No, or Extended selections.</p>
		/// <p class="body">Use this property to specify whether the user may select one row (Yes) and one or more rows (Extended)  
		/// at a time.</p>
		/// </remarks>
		[DefaultValue(typeof(SelectType),"None")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraGridLayout_P_SelectTypeRowDefault")]
		[NotifyParentProperty(true)]
		public SelectType SelectTypeRowDefault
		{
			get
			{
				object o = this.ViewState["SelectTypeRowDefault"];
				if(o != null)
					return (SelectType)o;
				return SelectType.None;
			}

			set
			{
				this.ViewState["SelectTypeRowDefault"] = value;
			}
		}

		/// <summary>
		/// Gets a value indicating what type of column selection capabilities are available to the user by default.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specify Yes, No, or Extended selections.</p>
		/// <p class="body">Use this property to specify whether the user may select one column (Yes) and one or more columns (Extended )  
		/// at a time.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraGridLayout_P_SelectTypeColDefault")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(SelectType),"None")]
		public SelectType SelectTypeColDefault
		{
			get
			{
				object o = this.ViewState["SelectTypeColDefault"];
				if(o != null)
					return (SelectType)o;
				return SelectType.None;
			}

			set
			{
				this.ViewState["SelectTypeColDefault"] = value;
			}
		}

		/// <summary>
		/// Styles created at design-time (Frame style is serialized at design-time!)
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> Not-serialized style settings in the runtime, used in the 
		/// deisgn-time are as follows:
		/// <ul>
		///		<li><b>ActiveRowStyle</b> - HotTrackRowStyle or SelectedRowStyle</li>
		///		<li><b>RowAlternateStyle</b> - RowStyle</li>
		/// </ul>
		/// </p>
		/// </remarks>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Styles")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraGridLayout_P_FrameStyle")]
		public GridItemStyle FrameStyle
		{
			get
			{
				if (this.frameStyle == null)
				{
					// The frame style is created lazily. It tracks view state only if the layout
					// already does, so a style created after tracking starts still records its
					// changes.
					this.frameStyle = new GridItemStyle( this.IsTrackingViewState, this.Grid );
					
					// The frame style is pre-registered for app styling once, when it is created,
					// at the Control priority (50). A style assigned to the field directly is
					// never registered.
					AppStylingParticipant.PreRegisterStyle( this.frameStyle, null, GridStyleRole.Control, UltraGridLayout.PRI_Control );
				}
				
				// The grid reference may be null when the style was created before the layout had
				// a grid, so it is filled in on each read.
				if ( this.frameStyle.Grid == null )
					this.frameStyle.Grid = this.Grid;

				return this.frameStyle;
			}
		}
	
		/// <summary>
		/// Resets the <b>FrameStyle</b> collection.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		[Browsable(false)]
		public void ResetFrameStyle()
		{
			// ResetFrameStyle resets an existing style in place, keeping any references to it.
			// When no style exists it creates one without pre-registering it, unlike the getter.
			if ( this.frameStyle != null )
			{
				this.frameStyle.Reset();
			}
			else
			{
				this.frameStyle = new GridItemStyle( this.IsTrackingViewState, this.Grid );
			}
		}
	
		/// <summary>
		/// Determines if the <b>FrameStyle</b> collection should be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		[Browsable(false)]
		public bool ShouldSerializeFrameStyle()
		{
			// An empty or never-created frame style is not serialized.
			return ( this.frameStyle != null && !this.frameStyle.IsEmpty() );  
		}

		/// <summary>
		/// Gets a value describing how much column labels are indented.
		/// </summary>
		/// <remarks>
		/// <p class="body">Get or set a value that defines indenting of the band headers relative to the parent band.</p>
		/// <p class="body">When bands are nested under other bands, you can indent the child bands to indicate the relationship 
		/// hierarchy. The IndentationBandHeadersDefault property gets or sets the number of pixels will be used for indaenting
		/// the band headers.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(22)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_UltraGridLayout_P_IndentationDefault")]
		public int IndentationDefault
		{
			get
			{
				object o = this.ViewState["IndentationDefault"];

				if(o != null)
					return (int)o;

				// 22 is the fallback indentation in pixels when nothing is stored. It must match
				// the DefaultValue attribute so the designer doesn't serialize the default.
				return 22;
			}
			set
			{
				this.ViewState["IndentationDefault"] = value;
			}
		}


		/// <summary>
		/// GroupBy: Specifies a <seealso cref="Mask"/> of the row (<see cref="UltraGridRow"/>),
		/// in the case of <b>Group by</b> view mode.</summary>
		[DefaultValue(UltraGridLayout.groupByRowDescriptionMaskDefault)]
		[LocalizedDescription("LD_UltraGridLayout_P_GroupByRowDescriptionMaskDefault")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public string GroupByRowDescriptionMaskDefault
		{
			get
			{
				object o = ViewState["GroupByRowDescriptionMask"];
				if (o != null)
					return (string)o;

				// An unset mask falls back to the constant "[caption] : [value] ([count])", which
				// the DefaultValue attribute also uses.
				return UltraGridLayout.groupByRowDescriptionMaskDefault;
			}
			set
			{
				ViewState["GroupByRowDescriptionMask"] = value;
			}
		}


		/// <summary>
		/// Determines if the grid contains a reference to an <see cref="ImageUrls"/> collection. (called within ShouldSerialize methods of the grid).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasImageUrls
		{
			get
			{
				return this.imageUrls != null;
			}

		}

		/// <summary>
		/// Gets a reference to an <see cref="ImageUrls"/> collection.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageUrls ImageUrls
		{
			get
			{
				if ( imageUrls == null )
				{
					imageUrls = new ImageUrls();
					// A new ImageUrls joins view state tracking if the layout is already tracking,
					// so changes made after creation still persist.
					if ( this.IsTrackingViewState )
						((IStateManager)imageUrls).TrackViewState();
					
					imageUrls.grid = grid;
				}

				if ( imageUrls.grid == null )
					imageUrls.grid = grid;

				return this.imageUrls;
			}
			set
			{
				imageUrls = value;
			}
		}

		/// <summary>
		/// Resets the <b>ImageUrls</b> collection to its default values.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetImageUrls()
		{
			// ImageUrls and Images reset the same object. Resetting either one clears both.
			this.ImageUrls.Reset();
		}

		/// <summary>
		/// Determines if the <b>ImageUrls</b> collection should be serialized.
		/// </summary>
		/// <returns>True if an <b>ImageUrls</b> object has been created; otherwise False.</returns>
		[Browsable(false)]
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public bool ShouldSerializeImageUrls()
		{
			return this.imageUrls != null;
		}

		/// <summary>
		/// Determines if the grid contains a reference to an images collection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasImages
		{
			get
			{
				return this.imageUrls != null;
			}
		}

		/// <summary>
		/// Gets images for the UltraWebGrid. An instance of the <see cref="ImageUrlsEx"/> object.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the following property settings to change the appearance of the control's 
		/// major components.</p></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_UltraGridLayout_P_ImageUrls")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		public ImageUrlsEx Images
		{
			get
			{
				// The Images getter creates ImageUrls the same way ImageUrls does. It also moves
				// the grid's legacy imageDirectory into it and clears the grid value, so the
				// directory is carried over only once.
				if ( this.imageUrls == null)
				{
					// only for backwards compatibility
					
					this.imageUrls = new ImageUrls();
					if ( this.IsTrackingViewState )
						((IStateManager)this.imageUrls).TrackViewState();
					
					this.imageUrls.grid = grid;
					
					if ( this.grid != null && this.grid.imageDirectory.Length > 0 )
					{
						imageUrls.ImageDirectory = grid.imageDirectory; 
						this.grid.imageDirectory = string.Empty;
					}
				}

				if ( imageUrls.grid == null )
				{
					imageUrls.grid = grid;

					// When ImageUrls existed before a grid was attached, the legacy directory is
					// moved on the first read after the grid is set.
					if ( this.grid != null && this.grid.imageDirectory.Length > 0 )
					{
						imageUrls.ImageDirectory = grid.imageDirectory; 
						this.grid.imageDirectory = string.Empty;
					}
				}

				return this.imageUrls.innerImpl;	
			}
			set
			{
				// The setter creates ImageUrls without tracking view state and without assigning
				// the grid. The getter fills in the grid later.
				if ( this.imageUrls == null)
				{
					// only for backwards compatibility
					
					this.imageUrls = new ImageUrls();
					
					if ( this.grid != null && this.grid.imageDirectory.Length > 0 )
					{
						imageUrls.ImageDirectory = grid.imageDirectory; 
						this.grid.imageDirectory = string.Empty;
					}
				}
				imageUrls.innerImpl = value;
			}
		}

		/// <summary>
		/// Resets the <b>Images</b> collection to its default values.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetImages()
		{
			this.ImageUrls.Reset();
		}

		/// <summary>
		/// Determines if the <b>Images</b> collection should be serialized.
		/// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		[Browsable(false)]
		public bool ShouldSerializeImages()
		{
			// This reads ImageUrls, which creates the object if it is missing, so checking
			// serialization can create it as a side effect.
			return this.ImageUrls.innerImpl.ShouldSerialize();
		}

		/// <summary>
		/// JavaScript file name to use. 
		/// </summary>
		/// <remarks>For more info see <a href="HowToScripting.htm"> Implement Client-Side Scripting</a>.</remarks>
		[LocalizedCategory("LC_JavaScript")]
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileName")]
		[DefaultValue(javaScriptFileNameDefault)]
		[NotifyParentProperty(true)]
		public string JavaScriptFileName
		{
			// An unset value reads as null, which matches javaScriptFileNameDefault, so the
			// designer treats null as the default.
			get{ return (this.ViewState["JavaScriptFileName"] == null ? null : (string)this.ViewState["JavaScriptFileName"]); }
			set
			{
				this.ViewState["JavaScriptFileName"] = value;
			}
		}

		
		/// <summary>
		/// JavaScript file name containing documentation strings. 
		/// </summary>
		/// <remarks>For more info see <a href="HowToScripting.htm"> Implement Client-Side Scripting</a>.</remarks>
		[NotifyParentProperty(true)]
		[DefaultValue(javaScriptFileNameCommonDefault)]	
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileNameCommon")]
		[LocalizedCategory("LC_JavaScript")]
		public string JavaScriptFileNameCommon
		{
			get{ return (this.ViewState["JavaScriptFileNameCommon"] == null ? null : (string)this.ViewState["JavaScriptFileNameCommon"]); }
			set
			{
				this.ViewState["JavaScriptFileNameCommon"] = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether bands are expandable by default.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraGridLayout_P_ExpandableDefault")]
		[DefaultValue(Expandable.Yes)]
		public Expandable ExpandableDefault
		{
			get
			{
				object o = this.ViewState["ExpandableDefault"];
				if(o != null)
					return (Expandable)o;

				return Expandable.Yes;
			}
			set
			{
				this.ViewState["ExpandableDefault"] = value;
			}
		}


		/// <summary>
		/// Gets or sets a value indicating whether to merge Layout's specific styles for headers, rows, edit cells and footers or not.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_UltraGridLayout_P_MergeStyles")]
		public bool MergeStyles
		{
			get
			{
				object o = this.ViewState["MergeStyles"];
				// MergeStyles defaults to true. Only an explicit false stored in view state turns
				// merging off.
				return o == null || (bool)o;
			}
			set
			{
				this.ViewState["MergeStyles"] = value;
			}
		}
	
		


		/// <summary>
		/// Gets the name for the band.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_UltraGridLayout_P_Name")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Name
		{	
			get
			{
				return this.name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Name associated with layout.
		/// </summary>
		private string name = string.Empty;	

		/// <summary>
		/// Specifies the BW sorting mode.
		/// </summary>
		[DefaultValue(typeof(AllowSorting),"No")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraGridLayout_P_AllowSortingDefault")]
		public AllowSorting AllowSortingDefault
		{
			get
			{
				object o = this.ViewState["AllowSortingDefault"];
				if(o != null)
					return (AllowSorting)o;
				return AllowSorting.No;
			}
			set
			{
				this.ViewState["AllowSortingDefault"] = value;
			}
		}

		/// <summary>
		/// Specifies the alternate style for odd/last rows.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Styles")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_UltraGridLayout_P_RowAlternateStyleDefault")]
		[DefaultValue(null)]
		public GridItemStyle RowAlternateStyleDefault
		{
			get
			{
				// The default styles are created on first access and pre-registered with their
				// role and priority. For example, the alternate row uses PRI_AltItem (150), which
				// sits between item (100) and header (200).
				if( this.rowAlternateStyleDefault == null )
				{
					this.rowAlternateStyleDefault = new GridItemStyle( this.IsTrackingViewState, this.Grid );
					AppStylingParticipant.PreRegisterStyle( this.rowAlternateStyleDefault, null, GridStyleRole.Alt, UltraGridLayout.PRI_AltItem );
				}
				return this.rowAlternateStyleDefault;
			}
		}


		/// <summary>
		/// Gets the merged <b>RowAlternateStyle</b> settings with <see cref="RowStyleMerged"/> settings.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> this is internal read-only property (non-public in this version of the grid)</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ) ]
		[Browsable(false)]
		internal GridItemStyle RowAlternateStyleMerged
		{
			get
			{
				// The merged style is built once and cached. Later changes to
				// RowAlternateStyleDefault, RowStyleMerged or MergeStyles are not seen until this
				// field is cleared or reassigned.
				if ( this.rowAlternateStyleMerged == null )
				{
					this.rowAlternateStyleMerged = new GridItemStyle( this.Grid );

					// The Has check avoids calling RowAlternateStyleDefault, whose getter would
					// create and pre-register an empty style.
					if ( this.HasRowAlternateStyleDefault )
					{
						this.rowAlternateStyleMerged.CopyFrom( this.RowAlternateStyleDefault );
					}
					
					if ( this.MergeStyles )
					{
						this.rowAlternateStyleMerged.MergeWith( RowStyleMerged );
						// Besides the plain merge, height and width are merged again by name, so
						// the alternate row gets the row's height and width whenever it doesn't
						// set them itself.
						this.rowAlternateStyleMerged.MergeWith( RowStyleMerged, "height" );
						this.rowAlternateStyleMerged.MergeWith( RowStyleMerged, "width" );
					
						// a user defined cssClass (other then the default empty string) turns off 
						// server row selection rendering, in favor of the clientside
						if ( this.rowAlternateStyleMerged.CssClass.Length > 0 )
							this.OptSelectRow = false;
					}
				}
				return this.rowAlternateStyleMerged;
			}
			set
			{
				this.rowAlternateStyleMerged = value;

				if ( value != null )
					// ugly! - this is always assigned runtime 
					// so that we're avoiding the problem if the grid is somehow isolated from the layout (galleryitems, etc.)
					value.Grid = this.Grid;
			}
		}


		/// <summary>
		/// Gets a value indicating the spacing between adjacent cells and their contents.
		/// </summary>
		/// <remarks>
		/// <p class="body">Default spacing around each cell is one pixel. Set the CellSpacing to zero if you do not want any space left between each cell.</p>
		/// <p class="body">The ColumnSpacing property on a column determines how much spacing is allowed around each cell.</p>
		/// <p class="note"><b>Note:</b> The spacing is measured in pixels and is applied to all cells within the row.</p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGridLayout_P_CellPaddingDefault")]
		[DefaultValue(0)]
		public int CellPaddingDefault
		{
			get
			{
				object o = this.ViewState["CellPaddingDefault"];
				
				if (o != null)
					return (int)o;

				return 0;
			}
			set
			{
				this.ViewState["CellPaddingDefault"] = value;
			}
		}

		/// <summary>
		/// Gets a value indicating the spacing between adjacent cells.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The spacing is measured in pixels and is applied to all cells within the row.</p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGridLayout_P_CellSpacingDefault")]
		[DefaultValue(0)]
		public int CellSpacingDefault
		{
			get
			{
				object o = this.ViewState["CellSpacingDefault"];
				
				if (o != null)
					return (int)o;

				return 0;
			}
			set
			{
				this.ViewState["CellSpacingDefault"] = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasClientSideEvents
		{
			get
			{
				return this.clientSideEvents != null;
			}
		}

		/// <summary>
		/// Gets an instance of a <see cref="Infragistics.WebUI.UltraWebGrid.ClientSideEvents"/> construct.
		/// This collection allows you to control specific JavaScript events on the client's UltraGrid.
		/// </summary>
		/// <remarks>Use these to add scripting to the control, either at design 
		/// time through the Property page or Code Builder in the Object Inspector, or at run time. For more 
		/// information about the events and how to handle them using either method, see <a 
		/// href="javascript:if(!parent.syncTOC)parent.syncTOC();parent.logBody.document.location='howtoscripting.htm'" 
		/// target="_self">Implementing Client-side Scripting</a> and <a 
		/// href="javascript:if(!parent.syncTOC)parent.syncTOC();parent.logBody.document.location='clientweb_objectmodel.htm'" 
		/// target="_self">Client-Side Object Model</a>.</remarks>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[LocalizedDescription("LD_UltraGridLayout_P_ClientSideEvents")]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[Themeable(false)]
		[LocalizedCategory("LC_Behavior")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
				{
					// Client-side events are created on demand. They start tracking view state
					// when the layout already tracks, so changes made after creation persist.
					this.clientSideEvents = new ClientSideEvents();
					if (this.IsTrackingViewState)
						((IStateManager)this.clientSideEvents).TrackViewState();
				}

				return clientSideEvents;
			}
		}

		/// <summary>
		/// Gets an instance of a <see cref="BandsCollection"/> collection object used to contain <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/> objects.
		/// </summary>
		/// <value>An instance of a <see cref="Infragistics.WebUI.UltraWebGrid.BandsCollection"/> construct used to contain <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/> objects.</value>
		/// <remarks>
		/// <p class="body">
		/// Use the Items property of the collection to retrieve a <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/> object
		/// in the <b>Items</b> collection of the <b>UltraGridLayout</b>.  You can set the <span class="argument">visible</span>, <span 
		/// class="argument">tabIndex</span>, <span class="argument">colSpan</span>, <span class="argument">rowSpan</span>, <span 
		/// class="argument">width</span>, <span class="argument">hsAlign</span>, <span class="argument">style</span>, <span 
		/// class="argument">vsAlign</span>, <span class="argument">noWrap</span>, and <span class="argument">scope</span> properties of 
		/// each <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/> through the <span class="argument">o</span> parameter of the <span 
		/// class="argument">RenderCellItem</span> method.
		/// </p>
		/// <p class="body">
		/// Use the Size property of the collection to retrieve the number of  <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// objects in the collection.
		/// </p>
		/// <p class="body">By default when the height of the row is autogenerated, the rows will expand
		/// to their "natural height", given their content, which is required to support the browser 
		/// line-wrap feature when in grid mode; if you set the row height (the HeightDefault property) 
		/// of the parent band to the non-zero value, all the rows will have the specified height, which also 
		/// supports clipping behavior (overflow style).</p>
		/// <p class="body">This property replaces the DisplayLayout.Bands property.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ) ]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public BandsCollection Bands
		{
			get
			{
				return bands;
			}
		}

		/// <summary>
		/// Contains the referenced band collection of the grid.
		/// </summary>
		internal BandsCollection bands = new BandsCollection();


		/// <summary>
		/// Sets an instance of <see cref="BandsCollection"/>
		/// </summary>
		/// <param name="passInBands">An instance of <see cref="BandsCollection"/></param>
		internal void setBands( BandsCollection passInBands )
		{
			this.bands = passInBands;
		}


		/// <summary>
		/// Gets a <see cref="Pager"/> object.
		/// </summary>
		/// <remarks>The <see cref="Pager"/> object can be configured by setting its properties in the control's property editor or through the code.
		/// <p class="body">Get or set a property to describe the type of pager to use in the grid's <see cref="UltraGridLayout.Pager"/>  property.</p>
		/// <p class="body">The alignment of the labels and text boxes displayed in the pager are by default alternating left and right.</p>
		/// <p class="body">To control both horizontal and vertical alignement of the pages in the 
		/// pager, use the <see cref="Pager.Pattern" /> property of the <b>Pager</b> object.</p>
		/// <p class="body">
		/// The contents of the pager are determined by the value of the Type property.
		/// </p></remarks>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.Pager" />
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.PagerStyle" />
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.PagerLabel" />
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.PagerTextBoxes" />
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.PagerBoundsMode" />
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGridLayout_P_Pager")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Pager Pager
		{
			get
			{
				return pager;
			}
		}


		/// <summary>
		/// Specifies the Pager for the grid layout.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> Since Pager class is not designed to support IStateManager, the Pager class 
		/// doesn't support Load/Save/TrackViewState; no ViewState-& serialization functionality for the 
		/// Pager class.
		/// </p>
		/// </remarks>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void setPager( Pager passInPager )
		{
			// The pager replaced here is not tied back to this layout, and the pager does not take
			// part in view state.
			this.pager = passInPager;
		}


		/// <summary>
		/// Specifies the layout's pager.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> Since Pager class is not designed to support IStateManager, the Pager class 
		/// doesn't support Load/Save/TrackViewState; no ViewState-& serialization functionality for the 
		/// Pager class.
		/// </p>
		/// </remarks>
		internal Pager pager = new Pager();


		/// <summary>
		/// Indicates whether unloaded styles should be dynamically created or not.
		/// </summary>
		internal bool allowStyleCreation = true;

		
		/// <summary>
		/// Styles created at designtime.
		/// </summary>
		/// <remarks>Not-serialized style settings in the runtime (used in designtime): 
		/// <ul>
		///		<li><b>ActiveRowStyle</b> (HotTrackRowStyle or SelectedRowStyle)</li>
		///		<li><b>RowAlternateStyle</b> (RowStyle)</li>
		/// </ul>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Styles")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraGridLayout_P_EditCellStyleDefault")]
		[NotifyParentProperty(true)]
		public GridItemStyle EditCellStyleDefault
		{
			get
			{
				if( this.editCellStyleDefault == null )
				{
					this.editCellStyleDefault = new GridItemStyle( this.IsTrackingViewState, this.Grid );
					// Edit cells are pre-registered at PRI_Default (900), above every role
					// priority except PRI_High (1000).
					AppStylingParticipant.PreRegisterStyle( this.editCellStyleDefault, null, GridStyleRole.Edit, UltraGridLayout.PRI_Default );
				}
				return this.editCellStyleDefault;
			}
		}


		/// <summary>
		/// Gets a <b>GridItemStyle</b> used to draw footers.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Styles")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraGridLayout_P_FooterStyleDefault")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public GridItemStyle FooterStyleDefault
		{
			get
			{
				if( this.footerStyleDefault == null )
				{
					this.footerStyleDefault = new GridItemStyle( this.IsTrackingViewState, this.Grid );
					AppStylingParticipant.PreRegisterStyle( this.footerStyleDefault, null, GridStyleRole.Footer, UltraGridLayout.PRI_Footer );
				}
				return this.footerStyleDefault;
			}
		}

		/// <summary>
		/// Gets the merged <b>FooterStyle</b> settings with <see cref="HeaderStyleMerged"/> settings.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> this is internal read-only property (non-public in this version of the grid)</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ) ]
		internal GridItemStyle FooterStyleMerged
		{
			get
			{
				// The merged footer style is built once and cached, like the other merged styles.
				// The footer starts from its own default, and headers fill the values it leaves
				// unset, not rows.
				if ( this.footerStyleMerged == null )
				{
					this.footerStyleMerged = new GridItemStyle( this.Grid );
					
					// The Has check keeps the footer default from being created just to be read.
					if ( this.HasFooterStyleDefault )
					{
						this.footerStyleMerged.CopyFrom( this.FooterStyleDefault );
					}
					
					// With MergeStyles off, the merged footer holds only the footer default, or an
					// empty style if none was created.
					if ( this.MergeStyles )
						this.footerStyleMerged.MergeWith( this.HeaderStyleMerged );
				}
				return this.footerStyleMerged;
			}
			set
			{
				this.footerStyleMerged = value;

				// The same grid assignment is made here for merged footer styles.
				if ( value != null )
					// ugly! - this is always assigned runtime 
					// so that we're avoiding the problem if the grid is somehow isolated from the layout (galleryitems, etc.)
					value.Grid = this.Grid;
			}
		}


		/// <summary>
		/// Controls the the appearance of gridlines.
		/// </summary>
		/// <remarks>Allows you to control the appearance of the gridlines, as you would in a regular table.
		/// <p class="body">Set a value to describe the gridline (row/column) rendering pattern in the grid's <see cref="UltraGridLayout"/> in the UltraGridLines enum.
		/// Valid settings are <b>Both</b>, <b>Horizontal</b>, <b>None</b>, and <b>Vertical</b>. The default setting is Both; 
		/// set the property to <b>None</b> if you do not want to display gridlines.
		/// </p></remarks>
		[DefaultValue(typeof(UltraGridLines),"Both")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGridLayout_P_GridLinesDefault")]
		public UltraGridLines GridLinesDefault
		{
			get
			{
				object o = this.ViewState["GridLinesDefault"];
				if(o != null)
					return (UltraGridLines)o;
				return UltraGridLines.Both;
			}
			set
			{
				this.ViewState["GridLinesDefault"] = value;
			}
		}

		/// <summary>
		/// Gets a <b>GridItemStyle</b> used to draw headers.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Styles")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraGridLayout_P_HeaderStyleDefault")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public GridItemStyle HeaderStyleDefault
		{
			get
			{
				if( this.headerStyleDefault == null )
				{
					this.headerStyleDefault = new GridItemStyle( this.IsTrackingViewState, this.Grid );
					AppStylingParticipant.PreRegisterStyle( this.headerStyleDefault, null, GridStyleRole.Header, UltraGridLayout.PRI_Header );
				}
				return this.headerStyleDefault;
			}
		}
	}
}
