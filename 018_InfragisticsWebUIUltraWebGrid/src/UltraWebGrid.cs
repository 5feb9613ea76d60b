using System;
using System.Security.Permissions;

using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

using System.Xml;
using System.Xml.XPath;
using System.Text;

using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.CalcEngine;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.UltraWebGrid 
{
	/// <summary>
	/// Represents a control, which displays data in particular cells columns and rows.
	/// </summary>
	public partial class UltraWebGrid
		: BaseDataList
		, IPostBackDataHandler
		, IPostBackEventHandler
		, IUltraLicensedComponent
		, INamingContainer
		, IGetClientSideEvents
		, IPlugInConsumer
		, IProvideDesignTimeHtml
		, ICanEditNavBar
		, ISupportPresetSerialization
		, IUltraCalcParticipant
		, ICallbackEventHandler
		, IResolveStyles
		, Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution
		, IXPathDataNavigable
		, IXPathNavigable
		, ISmartCallbackRender
		, IProvideStyleSheet
		, IProvideAppStyling
		, IProvideDefaultStyles
	{
		#region Properties
		#region CSS printing properties
		/// <summary>
		/// Represents value for HTML attribute CELLPADDING.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebGrid_P_CellPadding")]
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CellPadding
		{
			get
			{
				return DisplayLayout.CellPaddingDefault;
			}

			set
			{
				DisplayLayout.CellPaddingDefault = value;
				RaiseComponentChanged();
			}
		}

		/// <summary>
		/// Represents value of HTML attribute CELLSPACING.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebGrid_P_CellSpacing")]
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CellSpacing
		{
			get
			{
				return DisplayLayout.CellSpacingDefault;
			}

			set
			{
				DisplayLayout.CellSpacingDefault = value;
				RaiseComponentChanged();
			}
		}

		/// <summary>
		/// Obsolete. Please use UltraGridLayout.FrameStyle.HorizontalAlign instead.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_UltraWebGrid_P_HorizontalAlign")]
		[DefaultValue(HorizontalAlign.NotSet)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HorizontalAlign HorizontalAlign
		{
			get
			{
				return DisplayLayout.FrameStyle.HorizontalAlign;
			}
			set
			{
				DisplayLayout.FrameStyle.HorizontalAlign = value;
				RaiseComponentChanged();
			}
		}
		

		/// <summary>
		/// Obsolete property.
		/// Determines which set of gridlines are visible in the rendered UltraWebGrid 
		/// and on inherited columns
		/// Value -- Description
		/// Both -- Display both horizontal and vertical gridlines
		/// Vertical -- Display only Vertical gridlines, specified on Columns
		/// Horizontal -- Display only horizontal gridlines
		/// None -- No gridlines
		/// Inherited -- inherits setting of its parent UltraWebGrid
		///
		/// Use UltraGridLayout.GridLinesDefault instead.
		/// </summary>
		[DefaultValue(UltraGridLines.Both)]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraWebGrid_P_UltraGridLines")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraGridLines GridLines
		{
			get
			{
				return DisplayLayout.GridLinesDefault;
			}

			set 
			{
				DisplayLayout.GridLinesDefault = value;
			}
		}
		#endregion
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebGrid_P_Rows")]
		public RowsCollection Rows
		{
			get
			{
				// Before the layout exists, Rows and Bands return temporary collections so that
				// callers get a non-null value.
				if (lo == null) 
				{
					if (tempRows == null) 
					{
						tempRows = new RowsCollection();
					}
					return tempRows;
				}
				else 
				{
					return DisplayLayout.Rows;
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeRows()
		{
			return lo != null && DisplayLayout.Rows.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetRows()
		{
			if (!ShouldSerializeRows())
				return;

			this.Rows.Clear(true);

			if ( IsDesign )
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Rows");
		}

		/// <summary>
		/// Specifies a collection of UI columns that show data from data source.
		/// <seealso>SingleBandData</seealso>
		/// <seealso>Band</seealso>
		/// <seealso>By default grid contains one band which is always present and can be accessed by Band[0]</seealso>
		/// </summary>
		[Editor("Infragistics.WebUI.UltraWebGrid.ColumnsEditor, Pelvalio.WebUI.UltraWebGrid.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebGrid_P_Columns")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColumnsCollection Columns
		{
			get
			{
				return DisplayLayout.Bands[0].Columns;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeColumns()
		{
			return lo != null && DisplayLayout.Bands[0] != null && DisplayLayout.Bands[0].Columns != null && DisplayLayout.Bands[0].Columns.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumns()
		{
			if (!ShouldSerializeColumns())
				return;

			Columns.Clear();

			if ( IsDesign )
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Columns");
		}

		/// <summary>
		/// Allowed user to display multiline table compound of master-detail tables
		/// this a collection of ColumnBand objects, each usually corresponds to DataAdapter
		/// </summary>
		[Editor("Infragistics.WebUI.UltraWebGrid.BandsEditor, Pelvalio.WebUI.UltraWebGrid.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebGrid_P_Bands")]
		public BandsCollection Bands
		{
			get
			{
				if (lo == null)
				{
					if (tempBands == null) 
					{
						tempBands = new BandsCollection();
					}
					return tempBands;
				}
				else
				{
					return DisplayLayout.Bands;
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeBands()
		{
			// Only more than one band counts as a change from the default, since band 0 always
			// exists.
			return lo != null && DisplayLayout.Bands.Count > 1;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBands()
		{
			if( ! ShouldSerializeBands() )
				return;

			// Band 0 is always kept. Only the extra bands are removed, starting from the end so
			// that the remaining indexes stay valid.
			for (int i = Bands.Count - 1; i > 0; i--)
				Bands.RemoveAt(i);

			if ( IsDesign )
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "Bands");
		}

		/// <summary>
		/// Sets a grid height style, that should be HTML-valid units.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_UltraWebGrid_P_Height")]
		public override Unit Height
		{
			get 
			{
				return ((System.Web.UI.WebControls.Style)DisplayLayout.FrameStyle).Height;
			}
			set 
			{
				if( lo != null )
				{
					((System.Web.UI.WebControls.Style)DisplayLayout.FrameStyle).Height = value;
				}
				
				if ( IsDesign ) 
					RaiseComponentChanged();
			}
		}
        
		/// <summary>
		/// Sets a grid width style, that should be HTML-valid units.
		/// </summary>
		[LocalizedDescription("LD_UltraWebGrid_P_Width")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Layout")]
		public override Unit Width
		{
			get
			{
				return ((System.Web.UI.WebControls.Style)DisplayLayout.FrameStyle).Width;
			}
			set
			{
				if( lo != null )
				{
					((System.Web.UI.WebControls.Style)DisplayLayout.FrameStyle).Width = value;
				}

				if ( IsDesign )
					RaiseComponentChanged();
			}
		}

		/// <summary>
		/// Has a key field name which will be used to uniquely characterize each row from the set.
		/// -- see for details: http://msdn.microsoft.com/library/en-us/cpguide/html/cpconformsdatakeyproperty.asp
		/// </summary>
		public override string DataKeyField
		{
			get
			{
				return base.DataKeyField;
			}
			set
			{
				if ( base.DataKeyField != value )
				{
					base.DataKeyField = value;

					// The key field is passed to band 0 only when the layout and a band exist.
					if ( lo != null && Bands != null && Bands.Count > 0 )
						Bands[0].DataKeyField = value;
				}
			}
		}

		/// <summary>
		/// Returns if this is DropDownCombo grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool DropDownCombo
		{
			get
			{
				return dropDownCombo;
			}

			set
			{
				dropDownCombo = value;
			}
		}

		/// <summary>
		/// Returns if the DropDownCombo grid initializes its data source.
		/// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool DropDownComboInitDataSource
		{
			get
			{
				return dropDownComboInitDS;
			}

			set
			{
				dropDownComboInitDS = value;
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript rendered after the grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public StringBuilder RenderedPostJavaScript
		{
			get
			{
				return renderedPostJavaScript;
			}

			set
			{
				renderedPostJavaScript = value;
			}
		}
		
		/// <summary>
		/// Returns the amount of rows after running top X or sorting, grouping etc top X.
		/// This is for internal processing.
		/// </summary>
		internal int AutoRowCount
		{
			get
			{
				return _autoRowCount;
			}

			set
			{
				_autoRowCount = value;
			}
		}

		/// <summary>
		/// SortOrderReturned
		/// </summary>
		internal string SortOrderReturned
		{
			get
			{
				return _sortOrder;
			}
		}

		/// <summary>
		/// SortOrder
		/// </summary>
		internal string SortOrder
		{
			get
			{
				// An explicitly set order wins. Otherwise the order is built from band 0's sorted
				// columns, for example "Name, Age DESC".
				if ( this._sortOrder != null && this._sortOrder.Length > 0 )
					return this._sortOrder;

				StringBuilder sb = new StringBuilder();

				SortedColsCollection sortedColumns = this.Bands[0].SortedColumns;

				for ( int i = 0; i < sortedColumns.Count; i++ )
				{
					if ( sb.Length > 0 )
						sb.Append( ", " );

					sb.Append( sortedColumns[i].Key );

					if ( sortedColumns[i].SortIndicator == SortIndicator.Descending )
						sb.Append( " DESC" );
				}
				return sb.ToString();
			}

			set
			{
				this._sortOrder = value;

				if ( this._sortOrder != null && this._sortOrder.Length > 0 )
				{
					string[] sortOrders = this._sortOrder.Split( ';' );

					// SortOrder holds one order per band, separated by ';'. It is applied only
					// when there are no more parts than bands, and empty parts leave that band
					// unchanged.
					if ( sortOrders.Length <= this.Bands.Count )
					{
						for ( int i = 0; i < sortOrders.Length; i++ )
						{
							if ( sortOrders[i].Length > 0 )
								this.Bands[i].sortOrder = sortOrders[i];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets whether the grid is processing an XML HTTP request.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsXmlHttpRequest
		{
			get
			{
				return isXmlHttpRequest;
			}
			set
			{
				isXmlHttpRequest = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the grid's JavaScript file.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_JavaScript")]
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileName")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		public string JavaScriptFileName
		{
			get
			{
				return DisplayLayout.JavaScriptFileName;
			}
			set
			{
				DisplayLayout.JavaScriptFileName = value;

				if ( IsDesign ) 
					RaiseComponentChanged();
			}
		}

		/// <summary>
		/// Gets or sets the name of the common JavaScript file.
        /// </summary>
		[DefaultValue(null)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_JavaScript")]
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileNameCommon")]
        public string JavaScriptFileNameCommon
        {
			get
			{
				return DisplayLayout.JavaScriptFileNameCommon;
			}
			set
			{
				DisplayLayout.JavaScriptFileNameCommon = value;

				if ( IsDesign ) 
					RaiseComponentChanged();
			}
        }

		/// <summary>
		/// This property returns the full path to the images folder referenced by the grid. images are
		/// organized into subfolders, same as the CSS and JavaScript files.
		/// </summary>
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), LocalizedCategory("LC_Images"), LocalizedDescription("LD_UltraGridLayout_P_ImageUrls"), Obsolete("The Images property on DisplayLayout has replaced ImageUrls. Images offers your Web application greater flexibility in defining image-related properties and should be used instead of ImageUrls.", false)]
		public ImageUrls ImageUrls
		{
			get
			{
				if ( DisplayLayout.ImageUrls.grid == null )
					DisplayLayout.ImageUrls.grid = this;

				return DisplayLayout.ImageUrls;

			}
			set
			{
				DisplayLayout.ImageUrls = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value determining whether any rows have been deleted in the UI without postback.
		/// These details are sent to the server to in order for the database to be updated allowing the grid's data to
		/// be in synch with that in the database.
		/// </summary>
		private bool RowsDeleted
		{
			get
			{
				// When the data source is initialized by a handler, deleted rows are never
				// reported.
				if ( InitializeDataSourceHandled() )
					return false;

				object rd = ViewState["RowsDeleted"];
				return (rd == null) ? false : (bool)rd;
			}

			set
			{
				ViewState["RowsDeleted"] = value;
			}
		}
		#endregion

		#region Grid Creation Properties

		/// <summary>
		/// Prepares the grid for rendering.
		/// </summary>
		private void PreRenderGrid() 
		{
			// Search crawlers get numeric pager links.
			if (lo.Pager.AllowPaging && IsWebCrawler()) 
			{
				lo.Pager.StyleMode = PagerStyleMode.Numeric;
			}

			if (renderer == null)
			{
				renderer = getRenderer(false);
			}

			IdentifyDocumentType( this.Page );

			// iterate thru the columns collection to see if any columns are of
			// type Custom and have an EditorControlID. If so, find the
			// assigned control and if it hosts an UltraWebGrid, assign it
			// to the columns ValueList.WebCombo property. Also set
			// the HIDDEN style for each control.
			for (int bNdx  = 0; bNdx < DisplayLayout.Bands.Count; bNdx++)
			{
				for (int cNdx = 0; cNdx < DisplayLayout.Bands[bNdx].Columns.Count; cNdx++)
				{
					if (DisplayLayout.Bands[bNdx].Columns[cNdx].Type == ColumnType.Custom && 
						DisplayLayout.Bands[bNdx].Columns[cNdx].EditorControlID != null &&
						DisplayLayout.Bands[bNdx].Columns[cNdx].EditorControlID.Length > 0)
					{
						Control control = RenderDHTMLGrid.FindControlNearGrid( DisplayLayout.Grid, DisplayLayout.Bands[bNdx].Columns[cNdx].EditorControlID );

						if ( control != null )
						{
							if (control.Controls != null && 
								control.Controls.Count > 0 && 
								control.Controls[0] is UltraWebGrid &&
								DisplayLayout.Bands[bNdx].Columns[cNdx].ValueList.WebCombo == null)
							{
								DisplayLayout.Bands[bNdx].Columns[cNdx].ValueList.WebCombo =(WebControl) control;
							}

							((WebControl)control).Style["display"] = "none";
						}
					}
				}
			}

			// An XML HTTP request stops after marking render time and registering for postback.
			// Grouping, calc and script registration are skipped.
			if (IsXmlHttpRequest)
			{
				isRendertime = true;

				if( this.Page != null )
					this.Page.RegisterRequiresPostBack(this);

				return;
			}

			// If sorting was specified, then here we insert the proper GroupByRows into the collection
			// This is done here so that top level grids and child grids will be handled properly before
			// we pick up the client JS file references
			//
			if (NeedPerformGroupRows || ( DataSource == null && DisplayLayout.Pager.AllowPaging && 
				DisplayLayout.Pager.PageCount == 1 && DisplayLayout.Rows.Count > DisplayLayout.Pager.PageSize) )
			{
				PerformGroupRows();
			}

			ReadyFooterFormulas();

			if ( CalcManager != null )
				CalcManager.EnsureCalculated( DisplayLayout.CalcReference, true );

			int validatorCount = DisplayLayout.Grid.Page.Validators.Count;


			if (this.Page == null)
				return;

			this.Page.RegisterRequiresRaiseEvent(this);
			this.Page.RegisterRequiresPostBack(this);

			this.Page.ClientScript.GetPostBackEventReference(this, null);

			// render the common scripts
			renderer.RenderGeneralJavaScript(this.Page);

			lo.Name = GetGridName();
	
			WebAgent.HandleAppStylingPreRender();

			// set the render flag
			//
			isRendertime = true;
		}

		/// <summary>
		/// CalculatePageCount
		/// </summary>
		/// <returns></returns>
		internal int CalculatePageCount()
		{
			UltraGridLayout layout = this.DisplayLayout;
			Pager lPgr = layout.Pager;
			// With custom paging the caller owns PageCount, so it is returned unchanged and
			// nothing is computed.
			if ( lPgr.AllowCustomPaging )
				return lPgr.PageCount;
			
			int pagecount = 1;
			if (lPgr.AllowPaging) 
			{
				int rowsCount = this.AutoRowCount;
				// AutoRowCount takes priority when it is nonzero. Otherwise the server-side row
				// total is used for paged XML load-on-demand (when it is not negative) or for
				// custom binding, because then only part of the rows is held in Rows.
				if ( rowsCount == 0 )
					rowsCount = ((lPgr.AllowPaging && (layout.LoadOnDemand == LoadOnDemand.Xml 
						&& this.serverRowsLength >= 0  || CustomBind == true) ) ? 
						this.serverRowsLength : layout.Rows.Count);


				int iPageSize = lPgr.PageSize;

				// A PageSize of 0 means everything on one page: the size becomes the row count and
				// is written back to the pager. With zero rows the size stays 0, the division
				// below is skipped and the count remains 1.
				if ( iPageSize == 0 ) 
				{
					iPageSize = rowsCount;
					lPgr.PageSize = iPageSize;
				}

				if ( iPageSize > 0 )
				{
					// Page count is rowsCount / PageSize rounded up, and never below 1. Example:
					// 25 rows with PageSize 10 gives 2, remainder 5 adds one, so 3 pages. Zero
					// rows still yields 1 page.
					pagecount = rowsCount / iPageSize;
					if ( (rowsCount % iPageSize) > 0 || rowsCount == 0 )
						pagecount++; 
				}
				lPgr.PageCount = pagecount;
			}
			return pagecount;
		}

		
		/// <summary>
		/// Performs the sorting and group-ing
		/// </summary>
		public void PerformGroupRows()
		{
			// Must do this because it might contain active filter elements 
			//
			EnsureChildControls();

			// Capture the current active cell and active row and restore it
			// later. Make sure to only do this if the active row and cell are
			// not GroupByRows.
			//
			UltraGridCell activeCell = DisplayLayout.ActiveCell;
			// A GroupByRow is not kept as the active row, because regrouping replaces all group
			// rows. The active cell is kept as it is.
			UltraGridRow activeRow = DisplayLayout.ActiveRow is GroupByRow ? null : DisplayLayout.ActiveRow;

			// Suspend any calc manager notifications from the cells and columns.
			// This is to avoid double calculating of column and cell formulas.
			//
			if ( DisplayLayout.HasCalcReference )
				DisplayLayout.SuspendCalcManagerNotifications( );

			DisplayLayout.Rows = SortGroupRows(DisplayLayout.Rows);
			
			// Restore the active row and cell.
			//
			DisplayLayout.ActiveRow = activeRow;
			DisplayLayout.ActiveCell = activeCell;

			// Grouping changes the number of top-level rows, so the page count is computed again.
			CalculatePageCount();
			
			NeedPerformGroupRows = false;

			// Resume notify all calc manager participants. This will also recalculate any formulas set
			// on the columns and cells.
			//
			if ( DisplayLayout.HasCalcReference )
				DisplayLayout.ResumeCalcManagerNotifications( );

			// recalc footers
			if ( DisplayLayout.HasCalcReference ) 
				foreach( UltraGridBand band in DisplayLayout.Bands )
					band.CalcReference.VerifyGroupLevelFooterFormulas();
		}

		/// <summary>
		/// performs sorting according to ordering on this column
		/// if column is column, row will be groupRows
		/// </summary>
		/// <param name="rows">can be RowsCollection of GridCol, depends upon recursive calling</param>
		/// <returns>can be RowsCollection of GridCol, depends upon recursive calling</returns>
		protected RowsCollection SortGroupRows(RowsCollection rows)
		{
			// Unsort/Ungroup the columns first;
			rows = UnGroupRows(rows);
			UltraGridBand band = rows.Band;

			bool isOutlookGroupBy = false;
			// Outlook grouping applies only when the first sorted column of the band is a group-by
			// column. Any other sorted columns are plain sorts within each group.
			if (ViewType.OutlookGroupBy == DisplayLayout.ViewType && band.SortedColumns.Count > 0 
				&& band.SortedColumns[0].IsGroupByColumn)
			{
				isOutlookGroupBy = true;
			}

			// Sort Rows
			rows.Sort();

			for (int i = 0, cnt = rows.Count; i < cnt; i++) 
			{
				UltraGridRow row = rows[i];
				// If this is outlook grouping, then reset the data source index back so that
				// it's as if the rows were not sorted on the client.
				//
				if ( isOutlookGroupBy)
					row.DataSourceIndex = i;

				// if row is tree node with a child, perform sorting on that
				if (row.HasChildRows)
					row.setRows(SortGroupRows(row.Rows));
			}

			if (isOutlookGroupBy)
				// Now Outlook Style Group by a row!
				rows = GroupRows(rows, band.SortedColumns[0]);

				// Set all the footer stuff
			else 
				OnInitializeFooter(rows);

			return rows;
		}
		
		/// <summary>
		/// Group rows
		/// </summary>
		/// <param name="rows">Rows</param>
		/// <param name="column">column</param>
		/// <returns>returns</returns>
		protected RowsCollection GroupRows(RowsCollection rows, UltraGridColumn column)
		{
			if (!column.IsGroupByColumn)
				return rows;

			RowsCollection outerRows = new RowsCollection( DisplayLayout.IsTrackingViewState ); // these rows will be displayed (including groupby)

			// Since there is no support for column sorting or outlook grouping, we need to transfer the changes in the
			// rows collection.
			//
			if ( rows.IsTrackingViewState )
				outerRows.CopyChanges( rows.changes );

			outerRows.Band  = rows.Band;

			outerRows.SetOwner( rows.Owner );

			// Register the group by column so the sorting gets the top column when called.
			//
			DisplayLayout.RegisterGroupByColumn( column );
			column.BumpGroupByHierarchyVersion( );

			for (int i = 0; i < rows.Count; i++) 
			{
				GroupByRow row = new GroupByRow( DisplayLayout.IsTrackingViewState );
				row.Rows.Band = rows.Band;
				row.Column = column;
				row.Value    = rows[i].GetCellValue(column);

				row.setParentCollection(outerRows);

				//create collection of rows with the same value in the column 'column'
				//starting from longRows.get(i)
				int j = i;
				object value = rows[i].GetCellValue(column);
				// Each new group row is recorded in the outer collection's change log so that
				// view-state deserialization can rebuild the grouping. Every row moved into a
				// group also records a change below.
				if ( rows.IsTrackingViewState && i < rows.Count )
					outerRows.RecordChange( CreateCollectionChangeTriplet( 3, 0, 0 ) );

				while (j < rows.Count) 
				{
					object value2 = rows[j].GetCellValue(column);

					// Use the case insensitive compare if sorting is case insensitive.
					//
					if ( column.SortCaseSensitiveResolved == DefaultableBoolean.False && ( typeof( string ) == column.internalDataType 
						|| null != column.ValueList && ( column.ValueList.ValueListItems.Count > 0 || column.ValueList.WebCombo != null ) 
						   && ColumnType.DropDownList == column.Type && ( ValueListDisplayStyle.DisplayText == column.ValueList.DisplayStyle || ValueListDisplayStyle.DisplayTextAndValue == column.ValueList.DisplayStyle )  ) )
					{
						string val1 = rows[j].GetCellText(column);
						string val2 = rows[i].GetCellText(column);

						if ( string.Compare( val1, val2, true, System.Threading.Thread.CurrentThread.CurrentCulture ) != 0 )
							break;
					}
					else
					{
						// Two nulls count as equal. A null next to a non-null value, or two
						// unequal values, ends the current group.
						if ( (value != null || value2 != null) && 
							( value == null || value2 == null || !value2.Equals( value ) ) )
							break;
					}

					// Save the passover in the viewstate so that we get an empty collection with the passover
					// rows in it during deserialization.
					//
					if ( rows.IsTrackingViewState )
						outerRows.RecordChange( CreateCollectionChangeTriplet( 1, 0, 0 ) );

					row.Rows.InternalAdd(rows[j]);

					// Don't set the parent collection until after we've assigned the original index
					// because setting the parent collection to the new column will reset the original index
					rows[j++].setParentCollection(row.Rows);
				}
				// The inner loop stopped at the first row with a different value, so i resumes
				// there after the for-loop increments. Consecutive equal rows fall into one group,
				// which is why the rows must already be sorted.
				i = j-1;

				outerRows.Add( row, false, false );

				// Make sure to only call the OnInitializeFooter event if this is
				// the last group by column.
				//
				int sortedIndex = rows.Band.SortedColumns.IndexOf( column );
				// Group-row and footer initialization runs here only when this column is the last
				// consecutive group-by column. Outer levels are initialized after the recursion
				// below, once their child groups exist.
				if ( sortedIndex < rows.Band.SortedColumns.Count - 1 && rows.Band.SortedColumns[sortedIndex+1].IsGroupByColumn )
				{
					// Do nothing...
				}
				else
				{
					OnInitializeGroupByRow(row);
					OnInitializeFooter(row.Rows);
				}
			}

			// After grouping, recurse and call GroupRows on the newly created group rows.
			//
			if ( rows.Band.SortedColumns.IndexOf( column ) < rows.Band.SortedColumns.Count - 1 )
			{
				foreach( GroupByRow gr in outerRows )
				{
					// GroupRows returns the rows unchanged when the next sorted column is not a
					// group-by column, so nesting stops at the first plain sort column.
					gr.setRows( GroupRows( gr.Rows,  rows.Band.SortedColumns[rows.Band.SortedColumns.IndexOf(column) + 1] ) );
					OnInitializeGroupByRow( gr );
				}
			}

			return outerRows;
		}

		/// <summary>
		/// UnGroups the rows
		/// </summary>
		/// <param name="rows">RowsCollection</param>
		/// <returns>RowsCollection</returns>
		protected RowsCollection UnGroupRows(RowsCollection rows)
		{
			// The end of the recursion: an empty collection, or one whose first row is not a
			// GroupByRow, is treated as already flat.
			if ( rows.Count == 0 || ! ( rows[0] is GroupByRow ) )
				return rows;

			RowsCollection outerRows = new RowsCollection( DisplayLayout.IsTrackingViewState ); // these rows will be displayed (including groupby)
			// Since there is no support for ungrouping or unsorting, we need to transfer the changes in the
			// rows collection.
			//
			outerRows.CopyChanges( rows.changes );
			outerRows.Band  = rows.Band;

			outerRows.SetOwner( rows.Owner );

			// Unregister the group by column so the sorting gets the top column when called.
			//
			UltraGridColumn column = ( (GroupByRow)rows[0] ).Column;
			DisplayLayout.UnRegisterGroupByColumn( column );
			column.BumpGroupByHierarchyVersion( );

			if ( rows.IsTrackingViewState )
				outerRows.RecordChange( CreateCollectionChangeTriplet( 4, 0, 0 ) );

			GroupByRow row;
			foreach( UltraGridRow r in rows )
			{
				row = (GroupByRow)r;

				foreach( UltraGridRow childRow in row.Rows )
				{
					outerRows.InternalAdd(childRow);
					// Flattened rows have their DataSourceIndex reset to -1 before the next sort
					// regroups them.
					childRow.DataSourceIndex = -1;
					childRow.setParentCollection(outerRows);
				}
			}

			// Recursively ungroup until all the group by rows have been removed.
			//
			return UnGroupRows( outerRows );

		}

		internal bool RenderStarted
		{
			get{return renderStarted;}
			set{renderStarted = value;}
		}

		#endregion

		#region Rendering methods

		/// <summary>
		/// Preprocesses rendering of table, i.e. creates child controls if needed,
		/// and allows design time rendering the inside Visual Studio.NET
		/// </summary>
		/// <param name="output">HtmlTextWriter writter to which HTML generated</param>
		protected override void Render(HtmlTextWriter output)
		{

			// Assign the name to the DisplayLayout from the control ID of the grid.
			
			string gridName = GetGridName();

			// On the first request, or when the ID-derived name has changed outside an XML HTTP
			// request, the layout name follows the grid ID.
			if((this.Page != null && ! this.Page.IsPostBack) || (gridName != DisplayLayout.Name &&
					!IsXmlHttpRequest))
				DisplayLayout.Name = gridName;

			if (IsDesign)
			{
				CreateChildControls();
			}
			else 
			{
				base.EnsureChildControls();
			}
			if (this.Page != null)
				this.Page.VerifyRenderingInServerForm(this);

			// get the styles and assign them to the layout obj (fix for control hosted in cells)
			lo.Left = this.Attributes.CssStyle["LEFT"];
			lo.Top = this.Attributes.CssStyle["TOP"];
			lo.Position = this.Attributes.CssStyle["POSITION"];
			RenderStarted = true;

			getRenderer(true).Render(output);
		}

		/// <summary>
		/// Makes rendering the designer output inside Visual Studio.NET
		/// </summary>
		/// <param name="output">HtmlTextWriter writter to which the designer generated output is written</param>
		protected void RenderDesignTime(HtmlTextWriter output)
		{
			output.Write("<table>\r\n"
				+ "<tr><td>Cell11</td><td>Cell11</td><td>Cell11</td></tr>"
				+ "<tr><td>Cell11</td><td>Cell11</td><td>Cell11</td></tr>"
				+ "<tr><td>Cell11</td><td>Cell11</td><td>Cell11</td></tr></table>");
		}

		#endregion Rendering methods

		#region PlugIns

		/// <summary>
		/// Notifies that design wizard (GridDesigner) should be updated
		/// according to changes in the grid settings. 
		/// </summary>
		private void DirtyGridDesigner()
		{
			gridDesigner.IsDirty = true;
		}

		/// <summary>
		/// Adds plugin factory to assign strategy 
		/// </summary>
		/// <param name="factoryImpl">A plugin factory implementation</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IPlugInConsumer.AddFactory(IPlugInFactory factoryImpl)
		{
			((IPlugInConsumer)mRendererConsumer).AddFactory(factoryImpl);
			if (gridDesigner != null)
				DirtyGridDesigner();
		}

		/// <summary>
		/// Removes plugin factory
		/// </summary>
		/// <param name="factoryImpl"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IPlugInConsumer.RemoveFactory(IPlugInFactory factoryImpl)
		{
			((IPlugInConsumer)mRendererConsumer).RemoveFactory(factoryImpl);
		}

		#endregion PlugIns
		
		#region State Management Code
		/// <summary>
		/// Prepares to save state.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)DisplayLayout).TrackViewState();
		}

		/// <summary>
		/// Saves the state of viewstate.
		/// </summary>
		/// <returns>array of objects(base state, layout state)</returns>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object layoutState = ((IStateManager)DisplayLayout).SaveViewState();

			// Null is returned when neither part has state, which LoadViewState treats as no saved
			// state.
			if (baseState != null || layoutState != null) 
			{
				object[] gridState = new object[2];

				//save the inherited state
				gridState[0] = baseState;

				//save the layout state
				gridState[1] = layoutState;

				return gridState;
			}

			return null;
		}
		/// <summary>
		/// Loads the state of grid. If state is not null, loads the state of parent grid and his components - layout, columns, rows.
		/// </summary>
		/// <param name="savedState">state of grid</param>
		protected override void LoadViewState(object savedState) 
		{
			object baseState = null;
			
			// added custom starting check for deserialization
			object[] gridState = null;

			if (savedState != null) 
			{
				//if null, not initialized yet
				gridState = (object[])savedState;

				// The saved state must be the two-element array written by SaveViewState: base
				// state, then layout state. Any other shape is rejected.
				if (gridState.Length != 2)
					throw new System.ArgumentException(SR.GetString("LE_InvalidViewstate"));

				baseState = gridState[0];
			}

			//get the base state
			base.LoadViewState(baseState);

			//get the layout information
			if ( gridState != null && gridState[1] != null )
				((IStateManager)lo).LoadViewState(gridState[1]);

			// Deserialized objects do not keep their back-references, so the owner links (grid,
			// layout, band, collection) are restored here before rows or selections are used.
			DisplayLayout.Grid = this;

			DisplayLayout.Bands.Lo = DisplayLayout;

			if ( DisplayLayout.HasAddNewBox )
				DisplayLayout.AddNewBox.lo = DisplayLayout;

			// If the group by box in null dont' recreate it.
			//
			if ( null != DisplayLayout.GroupByBox )
				DisplayLayout.GroupByBox.lo  = DisplayLayout;

			if ( null != DisplayLayout.Pager )
				DisplayLayout.Pager.Lo = DisplayLayout;

			if (DisplayLayout.selectedRows == null)
				DisplayLayout.selectedRows = new SelectedRowsCollection(DisplayLayout);
			else
				DisplayLayout.selectedRows.lo = DisplayLayout;
			if (DisplayLayout.selectedCells == null)
				DisplayLayout.selectedCells = new SelectedCellsCollection(DisplayLayout);
			else
				DisplayLayout.selectedCells.lo = DisplayLayout;
			if (DisplayLayout.selectedColumns == null)
				DisplayLayout.selectedColumns = new SelectedColsCollection(DisplayLayout);
			else
				DisplayLayout.selectedColumns.lo = DisplayLayout;

			// Rows are wired to their bands before band sorted columns and selections are restored
			// from their saved strings, because that restore works on these rows.
			SetupRows(0, DisplayLayout.Rows, null);

			for (int i = 0; i < DisplayLayout.Grid.Bands.Count; i++)
			{
				UltraGridBand band = DisplayLayout.Grid.Bands[i];

				band.setPrimaryCollection(DisplayLayout.Grid.Bands);
				band.Layout = lo;
				band.Columns.setBand(band);
				band.SortedColumns.setBand(band);
				for (int j = 0; j < band.Columns.Count; j++)
				{
					UltraGridColumn column = band.Columns[j];

					column.setPrimaryCollection(band.Columns);

					if (column.HasValueList)
					{
						foreach (ValueListItem vItem in column.ValueList.ValueListItems)
							vItem.PrimaryCollection = column.ValueList.ValueListItems;

						column.ValueList.ValueListItems.ValueList = column.ValueList;
					}
				}
				band.SortedColumns.RestoreFromStrings();
			}
			// Selections and the active row and cell are restored only when there are rows to
			// point at.
			if (Rows.Count > 0)
			{
				DisplayLayout.SelectedRows.RestoreFromStrings();
				DisplayLayout.SelectedCells.RestoreFromStrings();
				DisplayLayout.SelectedColumns.RestoreFromStrings();
				DisplayLayout.RestoreActiveRow();
				DisplayLayout.RestoreActiveCell();
			}

			// Build the group by column registry after restoring all the rows and sorted columns.
			//
			object groupByColumnRegistry = DisplayLayout.GroupByColumnRegistry;

            // grid.DataSourceID/2.0/postback issue. Must be unset after data bound, but we
            // don't want to use that as posted values may differ.
            this.BoundDataSourceID = this.DataSourceID;
        }

		/// <summary>
		/// setting Band, 
		/// </summary>
		/// <param name="bandIndex"></param>
		/// <param name="rows"></param>
		/// <param name="oldRows"></param>
		private void SetupRows(int bandIndex, RowsCollection rows, RowsCollection oldRows)
		{
			if (rows == null)
				return;

			rows.Band = DisplayLayout.Bands[bandIndex];

			for (int i = 0; i < rows.Count; i++)
			{
				UltraGridRow row = rows[i];

				row.setParentCollection(rows);
				row.Cells.Row = row;

				if ( !(row is GroupByRow) )
				{
					for (int j = 0; j < row.Cells.Count; j++)
						row.Cells[j].PrimaryCollection = row.Cells;
				}
				else
				{
					( (GroupByRow)row ).RestoreGroupColumn( );
				}

				if (row.HasChildRows)
				{
					// A GroupByRow's children stay in the same band. Only a data row's children
					// belong to the next band.
					int bandIdx = bandIndex;
					if ( !( row is GroupByRow ) )
						bandIdx = bandIndex + 1;
					row.Rows.Band = DisplayLayout.Bands[bandIdx];
					row.Rows.SetOwner( row );
					SetupRows(bandIdx, row.Rows, null);
				}
			}
		}
		#endregion State Management Code
	}
}
