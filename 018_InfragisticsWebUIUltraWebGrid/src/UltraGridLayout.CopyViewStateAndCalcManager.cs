/*
 * Copies one grid layout into another, restores the active row or cell from saved index paths,
 * classifies the browser target, persists layout state through IStateManager, and manages the link
 * to the calc manager. CopyFrom rebuilds bands, then rows, and only then reattaches selections and
 * the active cell or row, by walking the same index paths in the new trees. SaveViewState puts the
 * active cell and row paths into the layout's StateBag before saving it into slot 0 of a
 * fixed-length object array that LoadViewState reads back slot by slot. RestoreActiveRow and
 * RestoreActiveCell then turn those path strings into row and cell references. Suspend and Resume
 * share a counter that controls when the grid unregisters from and re-registers with the calc
 * manager; RehookWithCalcManager raises the same counter while it re-adds formula references.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml;
using Infragistics.WebUI.CalcEngine;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebGrid
{
	#region UltraGridLayout Class

	/// <summary>
	/// This class provides control for row layout properties.
	/// </summary>
	public partial class UltraGridLayout : System.Web.UI.IStateManager, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, IXPathDataNavigable, System.Xml.XPath.IXPathNavigable, IParticipateInAppStyling
	{

		#region CopyFrom

		/// <summary>
		/// Copy properties of the UltraGridLayout object
		/// </summary>
		/// <param name="passin">UltraGridLayout that is going to copy properties from</param>
		/// <returns>UltraGridLayout with copied properties from passed plaramiter</returns>
		public Infragistics.WebUI.UltraWebGrid.UltraGridLayout CopyFrom( UltraGridLayout passin )
		{
			// Copying into itself returns at once; otherwise the Reset calls below would clear
			// styles on the same object before they are read as the source.
			if ( passin == this )
				return this;

			this.Grid = passin.Grid;

			this.ActivationObject.CopyFrom( passin.ActivationObject );
			// Each optional style or sub-object uses the same two steps. It is reset here if it
			// exists, and it is copied only if the source has one. After the copy, a value is
			// present only where the source had one, and nothing left over from this layout's
			// earlier state mixes in.
			if ( this.HasAddNewBox )
				this.AddNewBox.Reset();
			if ( passin.HasAddNewBox )
				this.AddNewBox.CopyFrom( passin.AddNewBox );
			if ( this.HasAddNewRow )
				this.AddNewRowDefault.Reset();
			if ( passin.HasAddNewRow )
				this.AddNewRowDefault.CopyFrom(passin.AddNewRowDefault);
			// Filter options, activation, client-side events, group-by box, image URLs, pager and
			// strings are copied without a presence check, so their getters run on both layouts.
			this.FilterOptionsDefault.CopyFrom( passin.FilterOptionsDefault );
			this.AllowRowNumberingDefault = passin.AllowRowNumberingDefault;
			this.AllowAddNewDefault = passin.AllowAddNewDefault;
			this.AllowColSizingDefault = passin.AllowColSizingDefault;
			this.AllowDeleteDefault = passin.AllowDeleteDefault;
			this.AllowSortingDefault = passin.AllowSortingDefault;
			this.AllowUpdateDefault = passin.AllowUpdateDefault;
			this.CellClickActionDefault = passin.CellClickActionDefault;
			this.CellPaddingDefault = passin.CellPaddingDefault;
			this.CellSpacingDefault = passin.CellSpacingDefault;
			this.ClientSideEvents.CopyFrom( passin.ClientSideEvents );
			this.ColFootersVisibleDefault = passin.ColFootersVisibleDefault;
			this.ColHeadersVisibleDefault = passin.ColHeadersVisibleDefault;
			this.ColWidthDefault = passin.ColWidthDefault;
			if ( this.HasEditCellStyleDefault )
				this.EditCellStyleDefault.Reset();
			if ( passin.HasEditCellStyleDefault )
				this.EditCellStyleDefault.CopyFrom( passin.EditCellStyleDefault );
			this.EnableInternalRowsManagement = passin.EnableInternalRowsManagement;
			this.AllowColumnMovingDefault = passin.AllowColumnMovingDefault;
			this.ExpandableDefault = passin.ExpandableDefault;
			if ( this.HasFooterStyleDefault )
				this.FooterStyleDefault.Reset();
			if ( passin.HasFooterStyleDefault )
				this.FooterStyleDefault.CopyFrom( passin.FooterStyleDefault );
			if ( this.HasFrameStyle )
				this.FrameStyle.Reset();
			if ( passin.HasFrameStyle )
				this.FrameStyle.CopyFrom( passin.FrameStyle );
			this.GridLinesDefault = passin.GridLinesDefault;
			this.GroupByBox.CopyFrom( passin.GroupByBox );
			this.GroupByRowDescriptionMaskDefault = passin.GroupByRowDescriptionMaskDefault;
			if ( this.HasGroupByRowStyleDefault )
				this.GroupByRowStyleDefault.Reset();
			if ( passin.HasGroupByRowStyleDefault )
				this.GroupByRowStyleDefault.CopyFrom( passin.GroupByRowStyleDefault );
			this.HeaderClickActionDefault = passin.HeaderClickActionDefault;
			if ( this.HasHeaderStyleDefault )
				this.HeaderStyleDefault.Reset();
			if ( passin.HasHeaderStyleDefault )
				this.HeaderStyleDefault.CopyFrom( passin.HeaderStyleDefault );
			this.ImageUrls.CopyFrom( passin.ImageUrls );
			this.IndentationDefault = passin.IndentationDefault;
			this.JavaScriptFileName = passin.JavaScriptFileName;
			this.JavaScriptFileNameCommon = passin.JavaScriptFileNameCommon;
			this.MergeStyles = passin.MergeStyles;
			this.NullTextDefault = passin.NullTextDefault;
			this.Pager.CopyFrom( passin.Pager );
			if ( this.HasRowAlternateStyleDefault )
				this.RowAlternateStyleDefault.Reset();
			if ( passin.HasRowAlternateStyleDefault )
				this.RowAlternateStyleDefault.CopyFrom( passin.RowAlternateStyleDefault );
			this.RowHeightDefault = passin.RowHeightDefault;
			this.RowSelectorsDefault = passin.RowSelectorsDefault;
			if ( this.HasRowSelectorStyleDefault )
				this.RowSelectorStyleDefault.Reset();
			if ( passin.HasRowSelectorStyleDefault )
				this.RowSelectorStyleDefault.CopyFrom( passin.RowSelectorStyleDefault );
			this.RowSizingDefault = passin.RowSizingDefault;
			if ( this.HasRowStyleDefault )
				this.RowStyleDefault.Reset();
			if ( this.HasRowExpAreaStyleDefault )
				this.RowExpAreaStyleDefault.Reset();
			if ( passin.HasRowStyleDefault )
				this.RowStyleDefault.CopyFrom( passin.RowStyleDefault );
			if ( this.HasSelectedGroupByRowStyleDefault )
				this.SelectedGroupByRowStyleDefault.Reset();
			if ( passin.HasSelectedGroupByRowStyleDefault )
				this.SelectedGroupByRowStyleDefault.CopyFrom( passin.SelectedGroupByRowStyleDefault );
			if ( this.HasSelectedHeaderStyleDefault )
				this.SelectedHeaderStyleDefault.Reset();
			if ( passin.HasSelectedHeaderStyleDefault )
				this.SelectedHeaderStyleDefault.CopyFrom( passin.SelectedHeaderStyleDefault );
			if ( this.HasSelectedRowStyleDefault )
				this.SelectedRowStyleDefault.Reset();
			if ( passin.HasSelectedRowStyleDefault )
				this.SelectedRowStyleDefault.CopyFrom( passin.SelectedRowStyleDefault );
			this.SelectTypeCellDefault = passin.SelectTypeCellDefault;
			this.SelectTypeColDefault = passin.SelectTypeColDefault;
			this.SelectTypeRowDefault = passin.SelectTypeRowDefault;
			this.TableLayout = passin.TableLayout;
			this.ViewType = passin.ViewType;
			this.StationaryMargins = passin.StationaryMargins;
			this.CompactRendering = passin.CompactRendering;
			this.ReadOnly = passin.ReadOnly;
			this.BorderCollapseDefault = passin.BorderCollapseDefault;
			this.AutoGenerateColumns = passin.AutoGenerateColumns;
			this.LoadOnDemand = passin.LoadOnDemand;
			this.ScrollBar = passin.ScrollBar;
			this.ScrollBarView = passin.ScrollBarView;
			this.NoDataMessage = passin.NoDataMessage;
			this.Strings.CopyFrom( passin.Strings );
			if ( this.HasFixedCellStyleDefault )
				this.FixedCellStyleDefault.Reset();
			if ( passin.HasFixedCellStyleDefault )
				this.FixedCellStyleDefault.CopyFrom( passin.FixedCellStyleDefault );
			if ( this.HasFixedHeaderStyleDefault )
				this.FixedHeaderStyleDefault.Reset();
			if ( passin.HasFixedHeaderStyleDefault )
				this.FixedHeaderStyleDefault.CopyFrom( passin.FixedHeaderStyleDefault );
			if ( this.HasFixedFooterStyleDefault )
				this.FixedFooterStyleDefault.Reset();
			if ( passin.HasFixedFooterStyleDefault )
				this.FixedFooterStyleDefault.CopyFrom( passin.FixedFooterStyleDefault );
			this.FixedHeaderIndicatorDefault = passin.FixedHeaderIndicatorDefault;
			this.FixedColumnScrollType = passin.FixedColumnScrollType;
			this.UseFixedHeaders = passin.UseFixedHeaders;
			this.GroupByColumnsHiddenDefault = passin.GroupByColumnsHiddenDefault;
			
			// Copy Bands collection
			this.bands = new BandsCollection();
			// The new collection is pointed at this layout before any band is added to it.
			this.bands.Lo = this;
			// Bands are rebuilt one for one in source order. Each new band is created with this
			// layout's view-state tracking flag and then filled from the band at the same index,
			// so band and column indices match the source later on.
			for ( int i = 0, loopCount = passin.Bands.Count; i < loopCount; i++ )
			{
				this.Bands.Add( new UltraGridBand( this.IsTrackingViewState) );
				this.Bands[i].CopyFrom( passin.Bands[i] );
			}

			// Copy rows collection
			this.rows = new RowsCollection( this.IsTrackingViewState );
			// Root rows belong to the first band, so the source must have at least one band by
			// this point. Rows are then recreated at the same indices as the source rows.
			this.rows.Band = this.Bands[0];
			for ( int i = 0, loopCount = passin.Rows.Count; i < loopCount; i++)
			{
				this.Rows.Add( new UltraGridRow( this.IsTrackingViewState ), true, false );
				this.Rows[i].CopyFrom( passin.Rows[i] );
			}

			// Copy selected cells (this is the list of indicies)
			this.selectedCells = new SelectedCellsCollection();
			// Selected cells cannot be shared between layouts, so each one is found again in the
			// copied rows by its index path. That path is the row's index under each ancestor,
			// counted from the root down.
			for ( int i = 0, loopCount = passin.SelectedCells.Count; i < loopCount; i++ )
			{
				// count number of levels to travel
				int numIndexLevels = 1;
				// The first pass counts the depth. A root row gives 1, and a row under one parent
				// gives 2.
				UltraGridCell cell = passin.SelectedCells[ i ];
				UltraGridRow row = cell.Row;		// we assume its a valid row
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					numIndexLevels++;
				}

				// create levels
				int [] levelList = new int[ numIndexLevels ];
				// The array is filled from the end toward the start, so index 0 ends up holding
				// the root row's index. Example: the cell's row is index 2 under a root row at
				// index 5. numIndexLevels is 2, so the array is [5, 2].
				row = cell.Row;
				levelList[ --numIndexLevels ] = row.Index;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					levelList[ --numIndexLevels ] = row.Index;
				}

				// assume consistent row order
				RowsCollection currentTier = this.Rows;
				// The walk follows the array down from this.Rows. For [5, 2] it gives
				// this.Rows[5].Rows[2]. This only works if the copied rows have the same shape as
				// the source's.
				for ( int j = 0; j < levelList.Length; j++ )
				{
					row = currentTier[ levelList[ j ] ];
					currentTier = row.Rows;
				}
				
				this.SelectedCells.Add( row.Cells[ passin.SelectedCells.index( cell ) ] );
			}

			// Copy selected columns (this is the list of indicies)
			this.selectedColumns = new SelectedColsCollection();
			// A selected column is found again by its band's index and its own index inside the
			// rebuilt bands. This relies on the band copy above having kept the order.
			for ( int i = 0, loopCount = passin.SelectedColumns.Count; i < loopCount; i++ )
				// assume consistent bands
				this.SelectedColumns.Add( this.Bands[ passin.SelectedColumns[ i ].Band.Index ].Columns[ passin.SelectedColumns[ i ].Index ] );

			// Copy selected rows (this is the list of indicies)
			this.selectedRows = new SelectedRowsCollection();
			// Selected rows use the same path method as selected cells: count the depth, fill the
			// indices from root to leaf, then walk down the copied row tree.
			for ( int i = 0, loopCount = passin.SelectedRows.Count; i < loopCount; i++ )
			{
				// count number of levels to travel
				int numIndexLevels = 1;
				UltraGridRow row = passin.SelectedRows[ i ];
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					numIndexLevels++;
				}

				// create levels
				int [] levelList = new int[ numIndexLevels ];
				row = passin.SelectedRows[ i ];		// we assume its a valid row
				levelList[ --numIndexLevels ] = row.Index;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					levelList[ --numIndexLevels ] = row.Index;
				}

				// assume consistent row order
				RowsCollection currentTier = this.Rows;
				for ( int j = 0; j < levelList.Length; j++ )
				{
					row = currentTier[ levelList[ j ] ];
					currentTier = row.Rows;
				}
				
				this.SelectedRows.Add( row );
			}

			// Copy ActiveCell/ActiveRow
			if ( passin.ActiveCell != null )
			{
				// count number of levels to travel
				int numIndexLevels = 1;
				// The active cell comes first. When the source has one, the active row is not
				// copied separately. The cell is picked in the matching row by its column index.
				UltraGridRow row = passin.ActiveCell.Row;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					numIndexLevels++;
				}

				// create levels
				int [] levelList = new int[ numIndexLevels ];
				row = passin.ActiveCell.Row;		// we assume its a valid row
				levelList[ --numIndexLevels ] = row.Index;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					levelList[ --numIndexLevels ] = row.Index;
				}

				// assume consistent row order
				RowsCollection currentTier = this.Rows;
				for ( int j = 0; j < levelList.Length; j++ )
				{
					row = currentTier[ levelList[ j ] ];
					currentTier = row.Rows;
				}
				
				this.ActiveCell = row.Cells[ passin.ActiveCell.Column.Index ];
			}
			else if ( passin.ActiveRow != null )
			{
				// count number of levels to travel
				int numIndexLevels = 1;
				// The active row is copied only when there is no active cell. The same index path
				// is used to find the matching row in the copy.
				UltraGridRow row = passin.ActiveRow;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					numIndexLevels++;
				}

				// create levels
				int [] levelList = new int[ numIndexLevels ];
				row = passin.ActiveRow;		// we assume its a valid row
				levelList[ --numIndexLevels ] = row.Index;
				while ( row.ParentRow != null )
				{
					row = row.ParentRow;
					levelList[ --numIndexLevels ] = row.Index;
				}

				// assume consistent row order
				RowsCollection currentTier = this.Rows;
				for ( int j = 0; j < levelList.Length; j++ )
				{
					row = currentTier[ levelList[ j ] ];
					currentTier = row.Rows;
				}
				
				this.ActiveRow = row;
			}

			// These two settings are copied after the selections and the active item, at the very
			// end of the copy.
			this.OptimizeCSSClassNamesOutput = passin.OptimizeCSSClassNamesOutput;
			this.RowAlternateStylingDefault = passin.RowAlternateStylingDefault;

			return this;
		}
		#endregion CopyFrom

		#region RestoreActiveRow
		/// <summary>
		/// Reads the path string loaded from view state. After its first character is dropped, the
		/// string holds underscore-separated row indices, from the root row down to the target row.
		/// </summary>
		internal void RestoreActiveRow()
		{
			if ( this.serActiveRowString.Length > 0 )
			{
				// Example: a remainder of "3_1" splits into ["3", "1"]. That selects Rows[3] first
				// and then child row 1 of it.
				string tmpString = this.serActiveRowString.Substring( 1 );
				string [] rowLevels = tmpString.Split( '_' );

				UltraGridRow targetRow = this.Rows[ int.Parse( rowLevels[ 0 ] ) ];
				for ( int i = 1; i < rowLevels.Length && targetRow != null; i++ )
				{
										// The walk stops early at a row with no child rows. In
										// that case the deepest row reached becomes the active
										// row, not the full path.
										if ( !targetRow.HasChildRows )
						break;
						
					targetRow = targetRow.Rows[ int.Parse( rowLevels[i] ) ];
				}

								if ( targetRow != null )
										this.ActiveRow = targetRow;
			}
		}
		#endregion RestoreActiveRow

		#region RestoreActiveCell
		/// <summary>
		/// Works like RestoreActiveRow, except that the last segment is the column index that
		/// SaveViewState appends after the row path.
		/// </summary>
		internal void RestoreActiveCell()
		{
			if ( this.serActiveCellString.Length > 0 )
			{
				string tmpString = this.serActiveCellString.Substring( 1 );
				string [] rowLevels = tmpString.Split( '_' );

				UltraGridRow targetRow = this.Rows[ int.Parse( rowLevels[ 0 ] ) ];
				// The loop stops one segment short because the final segment is the cell's column,
				// not a row index. Example: "3_1_4" means Rows[3], then child row 1, then cell 4.
				for ( int i = 1; i < rowLevels.Length - 1 && targetRow != null; i++ )
				{
										if ( !targetRow.HasChildRows )
						break;
						
					targetRow = targetRow.Rows[ int.Parse( rowLevels[i] ) ];
				}

				if ( targetRow != null )
					this.ActiveCell = targetRow.Cells[ int.Parse( rowLevels[ rowLevels.Length - 1 ] ) ];
			}
		}
		#endregion RestoreActiveCell

		#region IsMiddleLevelBrowser
		/// <summary>
		/// Only the IE5 and Net6 targets count as middle level here.
		/// </summary>
		internal bool IsMiddleLevelBrowser()
		{
			// Check for target browser type:
			if ( this.Browser == BrowserTarget.IE5 || this.Browser == BrowserTarget.Net6 )
				return true;

			return false;
		}
		#endregion IsMiddleLevelBrowser

		#region IsNetscapeUplevel
		/// <summary>
		/// FireFox and Net7 are the targets treated as up-level Netscape-family browsers.
		/// </summary>
		internal bool IsNetscapeUpLevelBrowser()
		{
			// Check for target browser type:
			if ( this.Browser == BrowserTarget.FireFox || this.Browser == BrowserTarget.Net7 )
				return true;

			return false;
		}
		#endregion IsNetscapeUpLevelBrowser

		#region IsNetscape
		/// <summary>
		/// Any of the FireFox, Net4, Net6 or Net7 targets counts as Netscape family. Net6 therefore
		/// counts as both Netscape and middle level.
		/// </summary>
		internal bool IsNetscape()
		{
			// Check for target browser type:
			if ( this.Browser == BrowserTarget.FireFox || this.Browser == BrowserTarget.Net6 || this.Browser == BrowserTarget.Net4 || this.Browser == BrowserTarget.Net7 )
				return true;

			return false;
		}
		#endregion IsNetscape

		#region Internal properties

		/// <summary>
		/// Set to true by TrackViewState. The lazy ViewState getter and CopyFrom read it, so
		/// objects created later start tracking to match.
		/// </summary>
		internal bool IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
			set
			{
				this.isTrackingViewState = value;
			}
		}

		/// <summary>
		/// Binary storage for view state (control properties only)
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual System.Web.UI.StateBag ViewState
		{
			get
			{
				// The StateBag is created on first access. Its constructor argument of false makes
				// keys case-sensitive.
				if ( this._viewState == null )
				{
					this._viewState = new System.Web.UI.StateBag( false );
					// If tracking has already begun, a bag created later must begin tracking right
					// away. Otherwise changes made to it during this request would not be saved.
					if( this.IsTrackingViewState )
						((IStateManager)_viewState).TrackViewState();
				}

				return this._viewState;
			}
		}

		#endregion Internal properties

		#region IStateManager Interface for track view state

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState( object savedState )
		{
			// Each slot of the array belongs to one sub-object at the same index that
			// SaveViewState writes. The two methods must keep the same order and length.
			object[] state = null;

			// return if savedState is null
			if( null == savedState )
				return;
			
			state = ( object[] )savedState;
			// An array of any other length is rejected with an ArgumentException rather than read.
			// This guards against slots being handed to the wrong object.
			if ( state.Length != expectedViewStateLength )
				throw new ArgumentException( SR.GetString( "LE_InvalidViewstate" ) );
			
			// A null slot means nothing was saved for that part, so its object is left as it is.
			if ( state[ 0 ] != null )
				((IStateManager)ViewState).LoadViewState( state[ 0 ] );

			if ( state[ 1 ] != null )
				((IStateManager)this.FrameStyle).LoadViewState(state[1]);

			if ( state[ 2 ] != null )
				((IStateManager)this.RowAlternateStyleDefault).LoadViewState(state[2]);

			if ( state[ 3 ] != null )
				((IStateManager)this.EditCellStyleDefault).LoadViewState(state[3]);

			if ( state[ 4 ] != null )
				((IStateManager)this.FooterStyleDefault).LoadViewState(state[4]);

			if ( state[ 5 ] != null )
				((IStateManager)this.HeaderStyleDefault).LoadViewState(state[5]);

			if ( state[ 6 ] != null )
				((IStateManager)this.RowSelectorStyleDefault).LoadViewState(state[6]);

			if ( state[ 7 ] != null )
				((IStateManager)this.SelectedHeaderStyleDefault).LoadViewState(state[7]);

			if ( state[ 8 ] != null )
				((IStateManager)this.RowStyleDefault).LoadViewState(state[8]);

			if ( state[ 9 ] != null )
				((IStateManager)this.GroupByRowStyleDefault).LoadViewState(state[9]);

			if ( state[ 10 ] != null )
				((IStateManager)this.SelectedGroupByRowStyleDefault).LoadViewState(state[10]);

			if ( state[ 11 ] != null )
				((IStateManager)this.SelectedRowStyleDefault).LoadViewState(state[11]);

			if ( state[ 12 ] != null )
				((IStateManager)this.RowExpAreaStyleDefault).LoadViewState(state[12]);

			if ( state[ 13 ] != null )
				((IStateManager)this.SelectedRows).LoadViewState(state[13]);

			if ( state[ 14 ] != null )
				((IStateManager)this.SelectedCells).LoadViewState(state[14]);

			if ( state[ 15 ] != null )
				((IStateManager)this.SelectedColumns).LoadViewState(state[15]);

			if ( state[ 16 ] != null )
				((IStateManager)this.GroupByBox).LoadViewState(state[16]);

			if ( state[ 17 ] != null )
				((IStateManager)this.AddNewBox).LoadViewState(state[17]);

			if ( state[ 18 ] != null )
				((IStateManager)this.ActivationObject).LoadViewState(state[18]);

			if ( state[ 19 ] != null )
				((IStateManager)this.Pager).LoadViewState(state[19]);

			if ( state[ 20 ] != null )
				((IStateManager)this.Bands).LoadViewState(state[20]);

			if ( state[ 21 ] != null )
				((IStateManager)this.Rows).LoadViewState(state[21]);

			if ( state[ 22 ] != null )
				((IStateManager)this.Images).LoadViewState(state[22]);

			if ( state[ 23 ] != null )
				((IStateManager)this.ClientSideEvents).LoadViewState(state[23]);

			if ( state[ 24 ] != null )
				((IStateManager)this.Strings).LoadViewState(state[24]);

			if ( state[ 25 ] != null )
				((IStateManager)this.FormulaErrorStyleDefault).LoadViewState(state[25]);

			if ( state[ 26 ] != null )
				((IStateManager)this.AddNewRowDefault).LoadViewState(state[26]);

			if ( state[ 27 ] != null )
				((IStateManager)this.FilterOptionsDefault).LoadViewState(state[27]);

			// The active path strings are read only after slot 0 has refilled the StateBag.
			// RestoreActiveRow and RestoreActiveCell use them later.
			if ( this.ViewState[ "serActiveCellString" ] != null )
				this.serActiveCellString = (string)ViewState[ "serActiveCellString" ];

			if ( this.ViewState[ "serActiveRowString" ] != null )
				this.serActiveRowString = (string)this.ViewState[ "serActiveRowString" ];
		}

		object IStateManager.SaveViewState()
		{
			// Any pending row grouping is carried out first, so the saved rows and paths match the
			// grouped structure.
			if ( this.Grid.NeedPerformGroupRows )
				this.Grid.PerformGroupRows();

			object[] state = new object[expectedViewStateLength];

						// The active cell is stored as its row's level string, then "_", then the
						// column index. When there is no active cell, the entry is set to null so
						// an old path is not restored. Writing to ViewState creates the bag, so
						// slot 0 below always receives these strings.
						if ( this.ActiveCell != null && this.ActiveCell.Row != null && this.ActiveCell.Column != null )
						{
				this.ViewState[ "serActiveCellString" ] = GridRendererBase.concat( new System.Text.StringBuilder(), new string[] { this.ActiveCell.Row.GetRowLevel( true ), "_", this.ActiveCell.Column.Index.ToString() } );
			}
			else
				this.ViewState[ "serActiveCellString" ] = null;

			// The active row's level string is stored alone, with no column part, which is the
			// form RestoreActiveRow parses.
			if ( this.ActiveRow != null )
			{
				this.ViewState[ "serActiveRowString" ] = this.ActiveRow.GetRowLevel( true );
			}
			else
				this.ViewState[ "serActiveRowString" ] = null;

			// ViewState
			if ( this._viewState != null )
				state[0] = ((IStateManager)this._viewState).SaveViewState();

			// FrameStyle
			if ( this.HasFrameStyle )
				state[1] = ((IStateManager)FrameStyle).SaveViewState();

			// RowAlternateStyleDefault
			if ( this.HasRowAlternateStyleDefault )
				state[2] = ((IStateManager)this.RowAlternateStyleDefault).SaveViewState();

			// EditCellStyleDefault
			if ( this.HasEditCellStyleDefault )
				state[3] = ((IStateManager)this.EditCellStyleDefault).SaveViewState();

			// FooterStyleDefault
			if ( this.HasFooterStyleDefault )
				state[4] = ((IStateManager)this.FooterStyleDefault).SaveViewState();

			// HeaderStyleDefault
			if ( this.HasHeaderStyleDefault )
				state[5] = ((IStateManager)this.HeaderStyleDefault).SaveViewState();

			// RowSelectorStyleDefault
			if ( this.HasRowSelectorStyleDefault )
				state[6] = ((IStateManager)this.RowSelectorStyleDefault).SaveViewState();

			// SelectedHeaderStyleDefault
			if ( this.HasSelectedHeaderStyleDefault )
				state[7] = ((IStateManager)this.SelectedHeaderStyleDefault).SaveViewState();

			// RowStyleDefault
			if ( this.HasRowStyleDefault )
				state[8] = ((IStateManager)this.RowStyleDefault).SaveViewState();

			// GroupByRowStyleDefault
			if ( this.HasGroupByRowStyleDefault )
				state[9] = ((IStateManager)this.GroupByRowStyleDefault).SaveViewState();

			// SelectedGroupByRowStyleDefault
			if ( this.HasSelectedGroupByRowStyleDefault )
				state[10] = ((IStateManager)this.SelectedGroupByRowStyleDefault).SaveViewState();

			// SelectedRowStyleDefault
			if ( this.HasSelectedRowStyleDefault )
				state[11] = ((IStateManager)this.SelectedRowStyleDefault).SaveViewState();

			// RowExpAreaStyleDefault
			if ( this.HasRowExpAreaStyleDefault )
				state[12] = ((IStateManager)this.RowExpAreaStyleDefault).SaveViewState();

			// Selection collections are saved only when they hold items. An empty selection leaves
			// its slot null.
			if ( this.SelectedRows.Count > 0 )
				state[13] = ((IStateManager)this.SelectedRows).SaveViewState();

			if ( this.SelectedCells.Count > 0 )
				state[14] = ((IStateManager)this.SelectedCells).SaveViewState();

			if ( this.SelectedColumns.Count > 0 )
				state[15] = ((IStateManager)this.SelectedColumns).SaveViewState();

			if ( this.GroupByBox != null )
				state[16] = ((IStateManager)this.GroupByBox).SaveViewState();

			// AddNewBox
			if ( this.HasAddNewBox )
				state[17] = ((IStateManager)this.AddNewBox).SaveViewState();

			// ActivationObject
			if ( this.HasActivationObject )
				state[18] = ((IStateManager)this.ActivationObject).SaveViewState();

			if ( this.Pager != null )
				state[19] = ((IStateManager)this.Pager).SaveViewState();

			// Bands are saved only when there are any. In the rows block after this, rows are
			// saved only when load-on-demand is not Xml and either InitializeDataSourceHandled
			// returns false or the grid is a drop-down combo whose DropDownComboInitDataSource is
			// false. Even then, rows are saved only if any exist.
			if ( this.Bands.Count > 0 )
				state[20] = ((IStateManager)this.Bands).SaveViewState();

			// Rows
			if ( this.LoadOnDemand != LoadOnDemand.Xml )
				if ( !this.Grid.InitializeDataSourceHandled() || ( this.Grid.DropDownCombo && !this.Grid.DropDownComboInitDataSource ) )
					if ( this.Rows.Count > 0 )
						state[21] = ((IStateManager)this.Rows).SaveViewState();

			// Images is serialized only when needed
			if ( this.Images.ShouldSerialize() )
			{
				// The image collection is marked dirty before it is saved, so its full contents
				// are written rather than only the changes tracked so far.
				this.Images.SetDirty();
				state[22] = ((IStateManager)this.Images).SaveViewState();
			}

			// ClientSideEvents
			if ( this.HasClientSideEvents )
				state[23] = ((IStateManager)this.ClientSideEvents).SaveViewState();

			// Strings
			if ( this.HasStrings )
				state[24] = ((IStateManager)this.Strings).SaveViewState();

			// FormulaErrorStyleDefault
			if ( this.HasFormulaErrorStyleDefault )
				state[25] = ((IStateManager)this.FormulaErrorStyleDefault).SaveViewState();

			// AddNewRowDefault
			if ( this.HasAddNewRow )
				state[26] = ((IStateManager)this.AddNewRowDefault).SaveViewState();
			
			// FilterOptionsDefault
			state[27] = ((IStateManager)this.FilterOptionsDefault).SaveViewState();

			// If every slot is still null, the method returns null instead of an array of empty
			// slots, and LoadViewState returns early when it gets null.
			for( int i = 0; i < state.Length; i++ )
			{
				if ( state[i] != null )
					return state;
			}

			return null;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set first, so a StateBag created lazily from now on starts tracking
			// right away.
			this.IsTrackingViewState = true;

			if( this._viewState != null )
				((IStateManager)_viewState).TrackViewState();

			// FrameStyle
			if ( this.HasFrameStyle )
				((IStateManager)FrameStyle).TrackViewState();

			// RowAlternateStyleDefault
			if ( this.HasRowAlternateStyleDefault )
				((IStateManager)this.RowAlternateStyleDefault).TrackViewState();

			// EditCellStyleDefault
			if ( this.HasEditCellStyleDefault )
				((IStateManager)this.EditCellStyleDefault).TrackViewState();

			// FooterStyleDefault
			if ( this.HasFooterStyleDefault )
				((IStateManager)this.FooterStyleDefault).TrackViewState();

			// HeaderStyleDefault
			if ( this.HasHeaderStyleDefault )
				((IStateManager)this.HeaderStyleDefault).TrackViewState();

			// RowSelectorStyleDefault
			if ( this.HasRowSelectorStyleDefault )
				((IStateManager)this.RowSelectorStyleDefault).TrackViewState();

			// SelectedHeaderStyleDefault
			if ( this.HasSelectedHeaderStyleDefault )
				((IStateManager)this.SelectedHeaderStyleDefault).TrackViewState();

			// RowStyleDefault
			if ( this.HasRowStyleDefault )
				((IStateManager)this.RowStyleDefault).TrackViewState();

			// GroupByRowStyleDefault
			if ( this.HasGroupByRowStyleDefault )
				((IStateManager)this.GroupByRowStyleDefault).TrackViewState();

			// SelectedGroupByRowStyleDefault
			if ( this.HasSelectedGroupByRowStyleDefault )
				((IStateManager)this.SelectedGroupByRowStyleDefault).TrackViewState();

			// SelectedRowStyleDefault
			if ( this.HasSelectedRowStyleDefault )
				((IStateManager)this.SelectedRowStyleDefault).TrackViewState();

			// RowExpAreaStyleDefault
			if ( this.HasRowExpAreaStyleDefault )
				((IStateManager)this.RowExpAreaStyleDefault).TrackViewState();

			// Selections, pager, bands and rows are checked against null rather than against a Has
			// flag. Images and filter options are always told to track.
			if ( this.SelectedRows != null )
				((IStateManager)this.SelectedRows).TrackViewState();

			if ( this.SelectedCells != null )
				((IStateManager)this.SelectedCells).TrackViewState();

			if ( this.SelectedColumns != null )
				((IStateManager)this.SelectedColumns).TrackViewState();

			if ( this.GroupByBox != null )
				((IStateManager)this.GroupByBox).TrackViewState();

			// AddNewBox
			if ( this.HasAddNewBox )
				((IStateManager)this.AddNewBox).TrackViewState();

			// ActivationObject
			if ( this.HasActivationObject )
				((IStateManager)this.ActivationObject).TrackViewState();

			if ( this.Pager != null )
				((IStateManager)this.Pager).TrackViewState();

			// Bands
			if ( this.Bands != null )
				((IStateManager)this.Bands).TrackViewState();

			// Rows
			if ( this.Rows != null )
				((IStateManager)this.Rows).TrackViewState();
			
			// Images
			((IStateManager)this.Images).TrackViewState();

			// ClientSideEvents
			if ( this.HasClientSideEvents )
				((IStateManager)this.ClientSideEvents).TrackViewState();

			// Strings
			if ( this.HasStrings )
				((IStateManager)this.Strings).TrackViewState();

			// FormulaErrorStyleDefault
			if ( this.HasFormulaErrorStyleDefault )
				((IStateManager)this.FormulaErrorStyleDefault).TrackViewState();

			// AddNewRowDefault
			if ( this.HasAddNewRow )
				((IStateManager)this.AddNewRowDefault).TrackViewState();
						
			// FilterOptionsDefault
			((IStateManager)this.FilterOptionsDefault).TrackViewState();

		}

		#endregion IStateManager Interface

		#region ISupportPresetSerialization Interface

		XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument
		{
			get
			{
				// No filter document is supplied for preset serialization; the getter always
				// returns null.
				return null;
			}
		}

		#endregion ISupportPresetSerialization Interface

		#region CalcManager Related methods and properties...

		#region CalcReference
		internal GridReference CalcReference
		{
			get
			{
				// Created on first use for this layout. Use HasCalcReference to test for one
				// without creating it.
				if ( this.calcReference == null )
					this.calcReference = new GridReference( this );
				return this.calcReference;
			}
		}

		#endregion //CalcReference

		#region HasCalcReference
		internal bool HasCalcReference
		{
			get
			{
				// Checks the field directly, so asking does not create a reference the way
				// CalcReference does.
				return ( null != this.calcReference );
			}
		}

		#endregion //HasCalcReference

		#region RecreateCalcReference
		/// <summary>
		/// This method can be called when a new calc manager to which this control will point. It will
		/// force the clearing of the current calcReference before disconnecting from the current one
		/// so that they don't try to communicate with each other.
		/// </summary>
		internal void RecreateCalcReference()
		{
			// Suspending first keeps the calc manager from talking to a reference that is half
			// cleared. Resume is called only if this method did the suspending, so an outer
			// suspension stays in place.
			bool needToResumeNotifications = this.CalcManagerNotificationsSuspended;

			if ( !needToResumeNotifications )
				this.SuspendCalcManagerNotifications();
			

			// The band references are reset as well, so none of them keeps a reference that
			// belongs to the old layout-level one.
			this.calcReference = null;

			foreach ( UltraGridBand band in this.Bands )
				band.ResetCalcReference();


			if ( !needToResumeNotifications )
				this.ResumeCalcManagerNotifications();
		}
		#endregion //RecreateCalcReference

		#region CalcManager

		internal IUltraCalcManager CalcManager
		{
            get
            {
                // Returns null while no grid is attached. Otherwise it returns the grid's calc
                // manager.
                if (this.grid == null)
                    return null;
                return this.grid.CalcManager;
            }
		}

		#endregion //CalcManager

		#region MANAGE NOTIFICATION FROM CALC MANAGER

		internal void SuspendCalcManagerNotifications()
		{
			bool wasSuspended = this.CalcManagerNotificationsSuspended;
			// Calls may be nested. Only the first call, when notifications were not yet suspended,
			// unregisters the grid from the calc manager.
			calcManagerNotificationsSuspended_Counter++;

			// if this was not suspended and we still have our reference
			// let the calc manager know that we won't be making changes 
			// to the calc network for a little while.
			if ( !wasSuspended && this.Grid != null )
				this.Grid.UnRegisterFromCalcManager();
		}

		internal void ResumeCalcManagerNotifications()
		{
			// Nothing happens unless notifications are currently suspended. Each call undoes one
			// Suspend call.
			if ( this.CalcManagerNotificationsSuspended )
			{
				calcManagerNotificationsSuspended_Counter--;
				
				// A band that had a key before but has none now makes every band reference
				// invalid. allBandRefsInvalid records this for later use.
				for ( int i = 0, count = this.Grid.Bands.Count; i < count; i++ )
				{
					UltraGridBand band			= this.grid.Bands[i];
					if ( null != band.lastKey && band.lastKey.Length > 0 )
					{
						string key = band.Key;
						if ( null == key || key.Length == 0 )
						{
							this.allBandRefsInvalid = true;
						}
					}

				}

				// if we are no longer suspended and we still have a reference
				// to the grid, tell the calc manager that we are now available
				// to have our formula values retrieved.
				if ( !this.CalcManagerNotificationsSuspended && this.Grid != null )
					this.grid.RegisterWithCalcManager();					
			}
		}

		/// <summary>
		/// True only while the counter is above zero and the grid is visible. A hidden grid is
		/// never reported as suspended, whatever the counter holds.
		/// </summary>
		internal bool CalcManagerNotificationsSuspended
		{
			get
			{
				return 0 < calcManagerNotificationsSuspended_Counter 
					&& this.Grid.Visible;
			}
		}

		internal void RehookWithCalcManager(IUltraCalcManager oldCalcManager)
		{
			// The counter is raised directly, without calling SuspendCalcManagerNotifications, so
			// the grid is not unregistered while references are re-added.
			calcManagerNotificationsSuspended_Counter++;

			try
			{
				BandsCollection bands = this.bands;
				if (bands == null)
					return;

				foreach(UltraGridBand band in bands)
				{
					if (band == null)
						continue;

					foreach(UltraGridColumn column in band.Columns)
					{
						if (column == null)
							continue;

						// Both the column formula and the column footer formula (when the column
						// has a footer) are re-added using the old calc manager.
						column.FormulaHolder.ReAddReferenceToCalcNetwork(oldCalcManager);
						if (column.HasFooter)
						{
							ColumnFooter footer = column.Footer;
							footer.FormulaHolder.ReAddReferenceToCalcNetwork(oldCalcManager);
						}																														
					}
				}				
			}
			catch
			{
			}
			finally
			{
				// The decrement runs in every case, including the early return when there are no
				// bands and when an exception is caught and dropped above.
				calcManagerNotificationsSuspended_Counter--;
			}
		}

		#endregion //MANAGE NOTIFICATION FROM CALC MANAGER

		#endregion //CalcManager Related methods and properties...
	}
	#endregion // UltraGridLayout Class
	
}
