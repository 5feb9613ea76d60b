using System;
using System.Text;
using System.ComponentModel;
using System.Xml.XPath;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// This object defines the layout of the grid. This object contains the list of
	/// all the bands within the layout, and expose properties which apply to the 
	/// layout as whole inherited by the bands, columns, and rows. For example
	/// AllowUpdateDefault will apply to all rows and columns. The UltraGridBand objects
	/// expose their own AllowUpdate properties and those will override the corresponding
	/// (parent) grid object properties.
	/// </summary>
	public partial class UltraGridLayout : System.Web.UI.IStateManager, ISupportPresetSerialization, IXPathDataNavigable, IXPathNavigable, IParticipateInAppStyling {

		/// <summary>
		/// Built once on first read and cached. The header's own default is copied first, then the
		/// merged row style fills in the rest. Later changes to HeaderStyleDefault or
		/// RowStyleMerged are not picked up until this cache is set to null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle HeaderStyleMerged {
			get {
				// The Has check reads the field directly, so it does not create an empty
				// HeaderStyleDefault just to copy from it.
				if ( this.headerStyleMerged == null ) {
					this.headerStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasHeaderStyleDefault ) {
						this.headerStyleMerged.CopyFrom( this.HeaderStyleDefault );
					}
					// This reads RowStyleMerged, which may build that cache first. That build can
					// also turn off OptSelectRow.
					if ( this.MergeStyles ) {
						this.headerStyleMerged.MergeWith( this.RowStyleMerged );
					}
				}
				return this.headerStyleMerged;
			}
			set {
				// Assigning null clears the cache, so the next read rebuilds it from the current
				// defaults. Any style that is assigned is bound to this grid.
				this.headerStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the number of rows to be sent to the client. If ActiveRowScrolling is
		/// disabled this property has no affect. With ActiveRowScrolling enabled and RowsRange set 
		/// to a value greater than 0, the grid will only send to the client the number of rows 
		/// specified (initial set will be sent). When the user starts to scroll to the next set of 
		/// rows, new set of rows will be retrieved and the client grid updated. This property works only
		/// in frameless scenario (IFrame not supported with ActiveRow Scrolling).
		/// </summary>
        [LocalizedDescriptionAttribute("LD_UltraGridLayout_P_RowRange")]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Behavior")]
		[System.ComponentModel.DefaultValue(50)]
		public int RowsRange {
		    // The value 50 here must match the DefaultValue attribute, or the designer will
		    // persist the default as if it had been changed.
		    get {
		        object val = ViewState["RowsRange"];
		        if (val != null)
		            return (int)val;

		        return 50;
		    }
		    set {
		        ViewState["RowsRange"] = value;
		    }
		}

		/// <summary>
		/// Function returns RowsRange value or -1 if grouped by and SlideOut cell is populated by client
		/// </summary>
		internal int getRowsRange() {
			// A non-negative rowsRetrieved takes precedence over both the group-by check and
			// RowsRange.
			if (rowsRetrieved >= 0) 
				return rowsRetrieved;
            // The result is -1 only when the first band's leading sorted column is a group-by
            // column. Other bands are not checked.
            if (this.Bands != null && this.Bands.Count > 0 &&
                this.Bands[0].SortedColumns.Count > 0 && this.Bands[0].SortedColumns[0].IsGroupByColumn)
                return -1;
			return RowsRange;
		}

		/// <summary>
		/// Defines the style properties of the grid row selector, which is the
		/// box or cell at the left of each grid row, that can be used to select
		/// the row as well as display additional information about the row.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_RowSelectorStyleDefault")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		public GridItemStyle RowSelectorStyleDefault {
		    // The style is created lazily, so reading this getter makes HasRowSelectorStyleDefault
		    // true from then on. It is registered for app styling with the Label role at priority
		    // 300.
		    get {
				if (this.rowSelectorStyleDefault == null)
				{
					this.rowSelectorStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.rowSelectorStyleDefault, null, GridStyleRole.Label, 300);
				}

				return this.rowSelectorStyleDefault;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle RowSelectorStyleMerged {
			// Cached in the same way as HeaderStyleMerged. It inherits only the listed visual
			// properties from the merged header style, so header font and padding do not carry
			// over to the selector.
			get {
				if ( this.rowSelectorStyleMerged == null ) {
					this.rowSelectorStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasRowSelectorStyleDefault ) {
						this.rowSelectorStyleMerged.CopyFrom( this.RowSelectorStyleDefault );
					}
					if ( this.MergeStyles ) {
						// This builds HeaderStyleMerged, and in turn RowStyleMerged, if they are
						// not cached yet.
						this.rowSelectorStyleMerged.MergeWith( this.HeaderStyleMerged, "background;border-color;border-left-color;border-top-color;border-right-color;border-bottom-color;border-style;border-width;border-left-width;border-top-width;border-right-width;border-bottom-width;color;cursor;background-image;text-align;vertical-align;white-space;text-overflow;" );
						// When cells have a default padding and the selector has none of its own,
						// the selector padding is pinned to 0px on all four sides, so the cell
						// padding does not widen the selector.
						if ( this.CellPaddingDefault != 0 && ((Rectangle)this.rowSelectorStyleMerged.Padding).IsEmpty() ) {
							Unit unit = new Unit("0px");
							((Rectangle)this.rowSelectorStyleMerged.Padding).Left	= unit;
							((Rectangle)this.rowSelectorStyleMerged.Padding).Top	= unit;
							((Rectangle)this.rowSelectorStyleMerged.Padding).Right	= unit;
							((Rectangle)this.rowSelectorStyleMerged.Padding).Bottom	= unit;
						}
					}
				}
				return this.rowSelectorStyleMerged;
			}
			set {
				// Null clears the cache. A style that is assigned is bound to this grid.
				this.rowSelectorStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the default style properties of a grid column header when it is selected.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_SelectedHeaderStyleDefault")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		public GridItemStyle SelectedHeaderStyleDefault {
		    // This is registered at the selection-override priority, so it takes precedence over
		    // lower-priority styles for the same element.
		    get {
				if (this.selectedHeaderStyleDefault == null)
				{
					this.selectedHeaderStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.selectedHeaderStyleDefault, null, GridStyleRole.SelHeader, PRI_SelectionOverride);
				}

				return this.selectedHeaderStyleDefault;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle SelectedHeaderStyleMerged {
			// Cached on first read. The order of the merges matters: values from the merged
			// selected-row style fill in first, and the merged header style only supplies what is
			// still unset.
			get {
				if ( this.selectedHeaderStyleMerged == null ) {
					this.selectedHeaderStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasSelectedHeaderStyleDefault ) {
						this.selectedHeaderStyleMerged.CopyFrom( this.SelectedHeaderStyleDefault );
					}
					if ( this.MergeStyles ) {
						// This builds SelectedRowStyleMerged, and through it RowStyleMerged, if
						// they are not cached yet.
						this.selectedHeaderStyleMerged.MergeWith( this.SelectedRowStyleMerged );
						this.selectedHeaderStyleMerged.MergeWith( this.HeaderStyleMerged );
					}
				}
				return this.selectedHeaderStyleMerged;
			}
			set {
				this.selectedHeaderStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the default style properties of a grid row. If MergeStyles is true,
		/// this style is inherited by all rows in the grid, overriding the default grid style.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_RowStyleDefault")]
		[DefaultValue(null)]
        [System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridItemStyle RowStyleDefault {
		    // Created lazily and registered with the Item role. Reading this getter makes
		    // HasRowStyleDefault true.
		    get {
				if (this.rowStyleDefault == null)
				{
					this.rowStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.rowStyleDefault, null, GridStyleRole.Item, PRI_Item);
				}

				return this.rowStyleDefault;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle RowStyleMerged {
			// This is the root of the merge chain. The header, selector, selected-row and group-by
			// merged styles all derive from it, directly or indirectly.
			get {
				if ( this.rowStyleMerged == null ) {
					this.rowStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasRowStyleDefault ) {
						this.rowStyleMerged.CopyFrom( this.RowStyleDefault );
					}
					if ( this.MergeStyles ) {
						// Only the listed text and background properties come from FrameStyle.
						// Borders and sizes on the frame are not inherited by rows.
						this.rowStyleMerged.MergeWith( this.FrameStyle, "background;font;color;cursor;text-align;vertical-align;white-space;text-overflow" );
					}
					// A row style with a CSS class turns off OptSelectRow. This happens only when
					// the cache is built, so it is never turned back on from here.
					if (this.rowStyleMerged.CssClass.Length > 0)
						this.OptSelectRow = false;
				}
				return this.rowStyleMerged;
			}
			set {
				// Null clears the cache, so the next read rebuilds it and re-applies the
				// OptSelectRow check.
				this.rowStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the default style properties of a grid row that contains group-by information. If MergeStyles
		/// is true then this style is merged with HeaderStyleDefault.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_GroupByRowStyleDefault")]
		public GridItemStyle GroupByRowStyleDefault {
		    // Created lazily and registered with the GrpItem role at priority 300. Reading this
		    // getter makes HasGroupByRowStyleDefault true.
		    get {
				if (this.groupByRowStyleDefault == null)
				{
					this.groupByRowStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.groupByRowStyleDefault, null, GridStyleRole.GrpItem, 300);
				}

				return this.groupByRowStyleDefault;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle GroupByRowStyleMerged {
			// Cached on first read. Values that the group-by row does not set itself are taken
			// from the merged header style.
			get {
				if ( this.groupByRowStyleMerged == null ) {
					this.groupByRowStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasGroupByRowStyleDefault ) {
						this.groupByRowStyleMerged.CopyFrom( this.GroupByRowStyleDefault );
					}
					if ( this.MergeStyles ) {
						this.groupByRowStyleMerged.MergeWith( this.HeaderStyleMerged );
						if ( this.groupByRowStyleMerged.HorizontalAlign == HorizontalAlign.NotSet ) {
							this.groupByRowStyleMerged.HorizontalAlign = HorizontalAlign.Left;
						}
					}
				}
				return this.groupByRowStyleMerged;
			}
			set {
				// Null clears the cache. A style that is assigned is bound to this grid.
				this.groupByRowStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the default style properties of a selected grid row that contains group-by information. If MergeStyles
		/// is true then this style is merged with HeaderStyleDefault.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_SelectedGroupByRowStyleDefault")]
		public GridItemStyle SelectedGroupByRowStyleDefault {
		    // This is registered at the selection-override priority, in the same way as the
		    // selected header style.
		    get {
				if (this.selectedGroupByRowStyleDefault == null)
				{
					this.selectedGroupByRowStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.selectedGroupByRowStyleDefault, null, GridStyleRole.SelGrp, PRI_SelectionOverride);
				}

				return this.selectedGroupByRowStyleDefault;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle SelectedGroupByRowStyleMerged {
			// Cached on first read. The merged selected-row style is applied first, then the
			// merged group-by style. The first value found for a property wins.
			get {
				if ( this.selectedGroupByRowStyleMerged == null ) {
					this.selectedGroupByRowStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasSelectedGroupByRowStyleDefault ) {
						this.selectedGroupByRowStyleMerged.CopyFrom( this.SelectedGroupByRowStyleDefault );
					}
					if ( this.MergeStyles ) {
						// This builds SelectedRowStyleMerged and GroupByRowStyleMerged, and the
						// chains beneath them, if they are not cached yet.
						this.selectedGroupByRowStyleMerged.MergeWith( this.SelectedRowStyleMerged );
						this.selectedGroupByRowStyleMerged.MergeWith( this.GroupByRowStyleMerged );
					}
				}
				return this.selectedGroupByRowStyleMerged;
			}
			set {
				this.selectedGroupByRowStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Defines the default style properties for grid rows that are selected.
		/// This style merged with the default grid row style (if MergeStyles is true).
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Styles")]
		[DefaultValue(null)]
        [System.ComponentModel.Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_SelectedRowStyleDefault")]
		public GridItemStyle SelectedRowStyleDefault {
		    // Created lazily and registered with the Sel role at priority 400.
		    get {
				if (this.selectedRowStyleDefault == null)
				{
					this.selectedRowStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid);
					AppStylingParticipant.PreRegisterStyle(this.selectedRowStyleDefault, null, GridStyleRole.Sel, 400);
				}

				return this.selectedRowStyleDefault;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle SelectedRowStyleMerged {
			// Cached on first read. Properties that the selected style leaves unset are filled
			// from the merged row style.
			get {
				if ( this.selectedRowStyleMerged == null ) {
					this.selectedRowStyleMerged = new GridItemStyle( this.Grid );
					if ( this.HasSelectedRowStyleDefault ) {
						this.selectedRowStyleMerged.CopyFrom( this.SelectedRowStyleDefault );
					}
					if ( this.MergeStyles ) {
						this.selectedRowStyleMerged.MergeWith( this.RowStyleMerged );
					}
					// A CSS class on the merged selected-row style also turns off OptSelectRow, in
					// the same way as the row style.
					if (this.selectedRowStyleMerged.CssClass.Length > 0)
						this.OptSelectRow = false;
				}
				return this.selectedRowStyleMerged;
			}
			set {
				this.selectedRowStyleMerged = value;
				if(value != null)
					value.Grid = this.Grid;
			}
		}

		/// <summary>
		/// Gets/sets the row which is currently selected and is used as a reference point of the current 
		/// grid positioning (on a client side).
		/// Can only be set server side prior to the grid getting rendered.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraGridRow ActiveRow {
			// An active cell takes precedence, so its row is reported even if activeRow was set
			// earlier.
			get {
				if (this.activeCell != null)
					return this.activeCell.Row;
				return this.activeRow;
			}
			set { 
				// ActiveRow and ActiveCell are kept mutually exclusive. Setting a non-null row
				// clears the cell, but setting null leaves the cell in place.
				this.activeRow = value;
                if (this.activeRow != null)
					this.activeCell = null;
			}
		}

		/// <summary>
		/// Gets set the cell which is currently selected and is used as a reference point of the current 
		/// grid positioning (on a client side).
		/// Can only be set server side prior to the grid getting rendered.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraGridCell ActiveCell {
			get {
				return this.activeCell;
			}
			set { 
				// Setting a non-null cell clears activeRow. ActiveRow then reports the cell's row
				// instead.
				this.activeCell = value; 
                if (this.activeCell != null)
					this.activeRow = null;
			}
		}

		/// <summary>
		/// Defines whether the grid has permission to add new rows in the data set.
		/// In order for a new blank row to show up in the grid, you must ensure that
		/// the AllowAddNew property is set to Yes (or YesWithTemplate). The AllowAddNew
		/// property is a UltraWebGrid object level, band level, and column level property.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_AllowAddNewDefault")]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Behavior")]
		[System.ComponentModel.DefaultValue(AllowAddNew.No)]
		public AllowAddNew AllowAddNewDefault {
		    get {
				object val = this.ViewState["AllowAddNewDefault"];
				if(val != null)
					return (AllowAddNew)val;

				return AllowAddNew.No;
			}
			// This stores the value as-is. The value is not checked against band or column
			// settings.
			set {
				this.ViewState["AllowAddNewDefault"] = value;
			}
		}

		/// <summary>
		/// Defines whether the grid has permission to delete row records from the data set.
		/// This is a master grid level, band level, and column level property.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_AllowDeleteDefault")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(AllowDelete.No)]
		public AllowDelete AllowDeleteDefault {
		    get {
				object val = this.ViewState["AllowDeleteDefault"];
				if(val != null)
					return (AllowDelete)val;

				return AllowDelete.No;
			}
			set {
				this.ViewState["AllowDeleteDefault"] = value;
			}
		}

		/// <summary>
		/// This property may be used to define the way the grid numbers its rows. The 
		/// settings include no numbering (which is the default), SequentialOnTop which
		/// will have grid numbers the rows sequentially from top, or SequentialOnBottom
		/// which numbers rows sequentially in a bottom up manner. The AllowRowNumbering 
		/// property is a master grid level, band level, and column level property.
		/// </summary>
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(RowNumbering.None)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_AllowRowNumbering")]
		[LocalizedCategoryAttribute("LC_Behavior")]
		public RowNumbering AllowRowNumberingDefault {
		    get {
				object val = this.ViewState["AllowRowNumbering"];
				if(val != null)
					return (RowNumbering)val;

				return RowNumbering.None;
			}
			// Changing the numbering mode resets every counter, so the next render numbers rows
			// from 1.
			set {
				this.ViewState["AllowRowNumbering"] = value;
                this.ResetCurrentRowNumber();
			}
		}

		/// <summary>
		/// If set to true, client side code will be provided to update row numbers on client side when rows order changes.
		/// </summary>
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(false)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_EnableClientSideRenumbering")]
		[LocalizedCategoryAttribute("LC_Behavior")]
		public bool EnableClientSideRenumbering {
		    get {
				object val = this.ViewState["EnableClientSideRenumbering"];
				return val != null && (bool)val;
			}
			set {
				this.ViewState["EnableClientSideRenumbering"] = value;
			}
		}

		/// <summary>
		/// Function will reset internal grid/bands/rows counters so that on next render cycle numbers will start from 1
		/// </summary>
		private void ResetCurrentRowNumber() {
			// This resets the layout counter, every band counter and every rows collection in the
			// row tree. Any counter that is missed would continue from its old value.
			this.currentRowNumber = 0;
			foreach (UltraGridBand band in bands) {
				band.CurrentRowNumber = 0;
			}
			ClearRowNumberOffRows(this.rows);
		}

		/// <summary>
		/// Walks the child rows recursively. A null collection ends that branch.
		/// </summary>
		private void ClearRowNumberOffRows(RowsCollection rc) {
			if (rc == null)
				return;
			rc.CurrentRowNumber = 0;
			foreach (UltraGridRow row in rc) {
				// The recursion depth equals the depth of the row hierarchy.
				ClearRowNumberOffRows(row.rows);
			}
		}

		/// <summary>
		/// Internal function used by various parts in the code to get/set next row number in the grid
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal long CurrentRowNumber {
			get {
				return this.currentRowNumber;
			}
			set {
				this.currentRowNumber = value;
			}
		}

		/// <summary>
		/// Defines whether the grid has permission to update the row records from the data set.
		/// This is a master grid level, band level, and column level property.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_AllowUpdateDefault")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(AllowUpdate.No)]
		public AllowUpdate AllowUpdateDefault {
		    get {
				object val = this.ViewState["AllowUpdateDefault"];
				if(val != null)
					return (AllowUpdate)val;

				return AllowUpdate.No;
			}
			// While ReadOnly is set, attempts to enable updating (Yes or RowTemplateOnly) are
			// silently ignored. No and other values are still stored.
			set {
				if (this.ReadOnly != ReadOnly.NotSet && (value == AllowUpdate.Yes || value == AllowUpdate.RowTemplateOnly))
					return;
				this.ViewState["AllowUpdateDefault"] = value;
			}
		}

		/// <summary>
		/// This defines the default value for whether the column width of a grid column
		/// can by dynamically resized by the end-user, or if it is fixed.
		/// </summary>
        [System.ComponentModel.DefaultValue(AllowSizing.Fixed)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_AllowColSizingDefault")]
		[NotifyParentProperty(true)]
		[LocalizedCategoryAttribute("LC_Behavior")]
		public AllowSizing AllowColSizingDefault {
		    get {
				object val = this.ViewState["AllowColSizingDefault"];
				if(val != null)
					return (AllowSizing)val;

				return AllowSizing.Fixed;
			}
			set {
				this.ViewState["AllowColSizingDefault"] = value;
			}
		}

		/// <summary>
		/// This defines the default value for whether the row heights can by dynamically
		/// resized by the end-user, or if they are fixed.
		/// </summary>
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(AllowSizing.Fixed)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_RowSizingDefault")]
		[LocalizedCategoryAttribute("LC_Behavior")]
		public AllowSizing RowSizingDefault {
		    get {
				object val = this.ViewState["RowSizingDefault"];
				if(val != null)
					return (AllowSizing)val;

				return AllowSizing.Fixed;
			}
			set {
				this.ViewState["RowSizingDefault"] = value;
			}
		}

		/// <summary>
		/// The default value for the column width across the grid.  When the grid is rendered
		/// this value will be applied to all columns that do not have an explicit Width.
		/// </summary>
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(typeof(Unit), "100px")]
		[LocalizedCategoryAttribute("LC_Appearance")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_ColWidthDefault")]
		public Unit ColWidthDefault {
		    // With no stored value, 100 pixels is returned, which matches the DefaultValue
		    // attribute.
		    get {
				object val = this.ViewState["ColWidthDefault"];
				if(val != null)
					return (Unit)val;

				return Unit.Pixel(100);
			}
			set {
				this.ViewState["ColWidthDefault"] = value;
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the RowAlternateStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowAlternateStyleDefault {
			// Reads the field directly, so checking it never creates the style.
			get {
				return ( this.rowAlternateStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the SelectedHeaderStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSelectedHeaderStyleDefault {
			get {
				return ( this.selectedHeaderStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the RowSelectorStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowSelectorStyleDefault {
			get {
				return ( this.rowSelectorStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the EditCellStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasEditCellStyleDefault {
			get {
				return ( this.editCellStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the FrameStyle property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasFrameStyle {
			get {
				return ( this.frameStyle != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the HeaderStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasHeaderStyleDefault {
			get {
				return ( this.headerStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the FooterStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasFooterStyleDefault {
			get {
				return ( this.footerStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the RowStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowStyleDefault {
			get {
				return ( this.rowStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the RowExpAreaStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowExpAreaStyleDefault {
			get {
				return ( this.rowExpAreaStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the SelectedRowStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSelectedRowStyleDefault {
			get {
				return ( this.selectedRowStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the GroupByRowStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasGroupByRowStyleDefault {
			get {
				return ( this.groupByRowStyleDefault != null );
			}
		}

		/// <summary>
		/// Gets whether the custom style was assigned to the SelectedGroupByRowStyleDefault property.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSelectedGroupByRowStyleDefault {
			get {
				return ( this.selectedGroupByRowStyleDefault != null );
			}
		}

		/// <summary>
		/// This is the default value for the NullText property field.  When the grid is rendered
		/// this value will be applied to all cells that do not have explicit NullText.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedCategoryAttribute("LC_Appearance")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_NullTextDefault")]
		public string NullTextDefault {
		    // An unset value reads as an empty string. Storing null clears the entry, so it also
		    // reads back as an empty string.
		    get {
				object val = this.ViewState["NullTextDefault"];
				if(val != null)
					return (string)val;

				return String.Empty;
			}
			set {
				this.ViewState["NullTextDefault"] = value;
			}
		}

		/// <summary>
		/// The default value for the height of all rows in the grid.  This value
		/// is applied to all rows in the grid.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_RowHeightDefault")]
		[DefaultValue(typeof(Unit), "")]
		[LocalizedCategoryAttribute("LC_Appearance")]
		[NotifyParentProperty(true)]
		public Unit RowHeightDefault {
		    // Unit.Empty means no height is set, and it matches the DefaultValue of "".
		    get {
				object val = this.ViewState["RowHeightDefault"];
				if(val != null)
					return (Unit)val;

				return Unit.Empty;
			}
			set {
				this.ViewState["RowHeightDefault"] = value;
			}
		}

		/// <summary>
		/// This is the default value for all grid rows and will determine the default indentation type.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_IndentationType")]
		[NotifyParentProperty(true)]
		[DefaultValue(IndentationType.Indented)]
		public IndentationType IndentationTypeDefault {
		    get {
				object val = this.ViewState["IndentationTypeDefault"];
				if(val != null)
					return (IndentationType)val;

				return IndentationType.Indented;
			}
			set {
				this.ViewState["IndentationTypeDefault"] = value;
			}
		}

		/// <summary>
		/// This property defines whether the cells in the grid overflow or get a ...
		/// style if the value of the cell won't fit in the specified width.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance")]
		[DefaultValue(Infragistics.WebUI.UltraWebGrid.TableLayout.Auto)]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_TableLayout")]
		[NotifyParentProperty(true)]
		public TableLayout TableLayout {
		    // Reads Auto unless a value was stored. The setter may refuse to store a value.
		    get {
				object val = this.ViewState["TableLayout"];
				if(val != null)
					return (TableLayout)val;

				return TableLayout.Auto;
			}
			set {
                // Any value is stored when there are no stationary margins and no fixed headers.
                // Fixed is always stored. Otherwise Auto is rejected.
                if (this.StationaryMargins == StationaryMargins.None && !UseFixedHeaders || value == TableLayout.Fixed) {
					this.ViewState["TableLayout"] = value;
			    } else if (this.StationaryMargins != StationaryMargins.None || UseFixedHeaders) {
			        // A rejected value only shows a message box at design time. At run time it is
			        // dropped without notice and the previous layout remains.
			        if (this.Grid.IsDesign) {
						System.Windows.Forms.MessageBox.Show(SR.GetString("TableLayoutFixedHeadersNoAuto"), SR.GetString("MBUltraWebGrid"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				    }
				}
			}
		}

		/// <summary>
		/// This property can be used to set and store arbitrary user information.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object Tag {
		    // The value is returned as stored. Whatever is kept here must be serializable into
		    // view state.
		    get {
				object val = this.ViewState["Tag"];
				if(val != null)
					return val;

				return null;
			}
			set {
				this.ViewState["Tag"] = value;
			}
		}

		/// <summary>
		/// This property defines default display mode of the grid.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior")]
		[LocalizedDescriptionAttribute("LD_UltraGridLayout_P_ViewType")]
		[NotifyParentProperty(true)]
		[DefaultValue(Infragistics.WebUI.UltraWebGrid.ViewType.Flat)]
		public ViewType ViewType {
		    get {
				object val = this.ViewState["ViewType"];
				if(val != null)
					return (ViewType)val;

				return ViewType.Flat;
			}
			set {
				// While ReadOnly is set, switching to OutlookGroupBy is ignored. Other view types
				// are still accepted.
				if ((this.ReadOnly == ReadOnly.NotSet || value != ViewType.OutlookGroupBy))
				{
					// When leaving OutlookGroupBy, the group-by flags are cleared from the leading
					// sorted columns of every band before the new view type is stored.
					if (this.ViewType == ViewType.OutlookGroupBy && value != ViewType.OutlookGroupBy) {
						// The inner loop re-reads index 0 on every pass. It stops as soon as the
						// first sorted column is no longer a group-by column, or the list is
						// empty.
						for (int i = 0; i < Bands.Count; i++)
							while (Bands[i].SortedColumns.Count > 0 && Bands[i].SortedColumns[0].IsGroupByColumn)
								Bands[i].SortedColumns[0].IsGroupByColumn = false;
					}
					this.ViewState["ViewType"] = value;
				}
			}
		}
	}
}
