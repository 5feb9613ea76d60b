/*
 * Part of the grid layout class: it owns the formula-error default style, a registry of grouped
 * columns, an XPath element view of the layout, several view-state settings that resolve to
 * effective values, and the layout's app-styling setup. The group-by registry is a sorted list of
 * column to reference count, filled once from the row tree and then kept current by
 * RegisterGroupByColumn and UnRegisterGroupByColumn. The previous, next, first and last lookups
 * walk that sorted order. PreRegisterStyle calls collect styles in a priority-sorted list, and
 * InitializeStyles first adjusts the custom CSS rules and then registers those styles with the web
 * agent before the bands initialize theirs.
 */
namespace Infragistics.WebUI.UltraWebGrid {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Xml;
    using System.Xml.XPath;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Design;
    using System.CodeDom;
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
    using Infragistics.WebUI.Shared;
    using OBJECT = System.Object;
    using STRING = System.String;
    using CHAR = System.Char;
    using BOOL = System.Boolean;
    using DOUBLE = System.Double;
    using BYTE = System.Byte;
    using SBYTE = System.SByte;
    using INT16 = System.Int16;
    using UINT16 = System.UInt16;
    using INT32 = System.Int32;
    using UINT32 = System.UInt32;
    using INT64 = System.Int64;
    using UINT64 = System.UInt64;
    using DECIMAL = System.Decimal;
    using EVENTARGS = System.EventArgs;
    using COLOR = System.Drawing.Color;
    using HTMLELEMENT = System.Web.UI.HtmlControls.HtmlGenericControl;
    using FORM = System.Web.UI.HtmlControls.HtmlForm;
    using TABLE = System.Web.UI.HtmlControls.HtmlTable;
    using DATA = System.Web.UI.HtmlControls.HtmlInputHidden;
    using CONTROLSLIST = System.Web.UI.ControlCollection;
    using TABLECELL = System.Web.UI.HtmlControls.HtmlTableCell;
    using TABLEROW = System.Web.UI.HtmlControls.HtmlTableRow;
    using CONTROL = System.Web.UI.Control;
    using PARSERDESIGNERADAPTER = System.Web.UI.Design.ControlParser;
    using STRINGBUILDER = System.Text.StringBuilder;
    using VALUELIST = Infragistics.WebUI.UltraWebGrid.ValueListItemsCollection;


    public partial class UltraGridLayout : System.Web.UI.IStateManager, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, Infragistics.WebUI.UltraWebGrid.IXPathDataNavigable, System.Xml.XPath.IXPathNavigable, IParticipateInAppStyling { 
	#region UltraGridLayout implementation

        [
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_UltraWebGrid_P_FormulaErrorStyleDefault"),
        DefaultValue( null ),
        LocalizedCategory("LC_Appearance"),
        Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        PersistenceMode( PersistenceMode.InnerProperty )
        ]
        public GridItemStyle FormulaErrorStyleDefault {
            // Built on first read with the layout's current view-state tracking flag, then
            // pre-registered once under the FormulaError role at priority 175. Later reads return
            // the same instance.
            get {
                if ( null == formulaErrorStyle ) {
                    formulaErrorStyle = new GridItemStyle( IsTrackingViewState, Grid );
                    this.AppStylingParticipant.PreRegisterStyle( formulaErrorStyle, null, GridStyleRole.FormulaError, 175 );
                }
                return formulaErrorStyle;
            }
        }

        [
        Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public bool HasFormulaErrorStyleDefault {
            get {
                // Tells whether the style exists without creating it, because reading
                // FormulaErrorStyleDefault would build and pre-register it.
                return null != formulaErrorStyle;
            }
        }

        [
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        Browsable( false )
        ]
        public GridItemStyle FormulaErrorStyleDefaultResolved {
            get {
                // Returns the same object as FormulaErrorStyleDefault, so reading this also
                // creates and pre-registers the style.
                return this.FormulaErrorStyleDefault;
            }
        }

        internal System.Collections.IDictionary GroupByColumnRegistry{
            get{
                // The field is assigned before PrePopulateGroupByColumns runs. Its
                // RegisterGroupByColumn calls read this property again and must find the list
                // already there, or the population would start over.
                if (this.groupByColumns == null){
                    // Keys are columns, ordered by GroupByColumnComparer rather than by band
                    // column order. Values are counts of how many times each column has been
                    // registered.
                    this.groupByColumns = new System.Collections.SortedList(new GroupByColumnComparer());
                    this.PrePopulateGroupByColumns(this.Rows);
                }
                return this.groupByColumns;
            }
        }

        /// <summary>
        /// Depth-first walk over the row tree. Because of the Contains check, each grouped column
        /// is registered at most once here, so after the first fill every count starts at 1,
        /// however many group-by rows the column has.
        /// </summary>
        private void PrePopulateGroupByColumns(RowsCollection rows){
            for(int i = 0; i < rows.Count; i++){
                UltraGridRow row = rows[i];
                GroupByRow groupByRow = row as GroupByRow;
                if (groupByRow != null){
                    UltraGridColumn column = groupByRow.Column;
                    if (column != null && groupByColumns.Contains(column) != true){
                        this.RegisterGroupByColumn(column);
                    }
                }
                // Descends into child rows so that grouped columns of nested levels and child
                // bands are counted as well.
                if (row.HasChildRows == true){
                    this.PrePopulateGroupByColumns(row.Rows);
                }
            }
        }

        internal UltraGridColumn NextGroupByColumn(UltraGridColumn currentGroupByColumn){
            // Reads the field directly, so the registry must already exist through
            // GroupByColumnRegistry. For a column that is not registered, IndexOfKey gives -1, so
            // index becomes 0 and the range check returns null.
            int index = this.groupByColumns.IndexOfKey(currentGroupByColumn) + 1;

            // Example: with three registered columns and the current one at position 2, index is
            // 3, which is not below Count, so the last column has no next column and the result is
            // null.
            if (index >=1 && index < this.groupByColumns.Count){
                return (UltraGridColumn)(this.groupByColumns.GetKeyList()[index]);
            }
            return null;
        }

        /// <summary>
        /// Returns the band column that sits earliest in the registry's sorted order. The result is
        /// null when none of the band's columns is registered.
        /// </summary>
        internal UltraGridColumn FirstGroupByColumn(UltraGridBand currentBand){
            UltraGridColumn result = null;
            int minIndex = int.MaxValue;
           
            System.Collections.SortedList keyList = this.GroupByColumnRegistry as System.Collections.SortedList;
            foreach(UltraGridColumn column in currentBand.Columns){
                int index = keyList.IndexOfKey(column);
                if (-1 != index && index < minIndex){
                    minIndex = index;
                    result = column;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of FirstGroupByColumn: returns the band column that sits latest in the sorted
        /// order, or null if none is registered.
        /// </summary>
        internal UltraGridColumn LastGroupByColumn(UltraGridBand currentBand){
            UltraGridColumn result = null;;
            int maxIndex = int.MinValue;
            System.Collections.SortedList keyList = this.GroupByColumnRegistry as System.Collections.SortedList;
            foreach(UltraGridColumn column in currentBand.Columns){
                    int index = keyList.IndexOfKey(column);
                    if (-1 != index && index > maxIndex){
                        maxIndex = index;
                        result = column;
                    }
            }
            return result;
        }

        internal UltraGridColumn PrevGroupByColumn(UltraGridColumn currentGroupByColumn){
            // An unregistered column gives -2 and the first column gives -1, so both fail the
            // check and return null.
            int index = this.groupByColumns.IndexOfKey(currentGroupByColumn) - 1;

            if (index >= 0){
                return (UltraGridColumn)(this.groupByColumns.GetKeyList()[index]);
            }
            return null;
        }

        internal bool IsGroupKnown(UltraGridColumn groupedColumn){
            // True while the column's count is above zero, because UnRegisterGroupByColumn removes
            // the key when the count reaches zero.
            return this.GroupByColumnRegistry.Contains(groupedColumn);
        }

        internal void RegisterGroupByColumn(UltraGridColumn groupedColumn){
            System.Collections.IDictionary registry = this.GroupByColumnRegistry;
            Object value = registry[groupedColumn];
            // A column seen for the first time gets 1, and each further call adds 1. Example: two
            // calls leave the count at 2.
            registry[groupedColumn] = (value == null) ? 1 : 1 + (int)value;
        }

        /// <summary>
        /// Decrements the count and removes the key when the count reaches zero. Unregistering a
        /// column that is not in the registry does nothing.
        /// </summary>
        internal void UnRegisterGroupByColumn(UltraGridColumn ungroupedColumn){
            System.Collections.IDictionary registry = this.GroupByColumnRegistry;
            Object value = registry[ungroupedColumn];
            if (value != null){
                int newValue = (int)value - 1;
                if (newValue > 0){
                    registry[ungroupedColumn] = newValue;
                }else{
                    registry.Remove(ungroupedColumn);
                }
            }
        }
		#endregion UltraGridLayout implementation

		#region IXPathDataNavigable Members
		#region Implementation of IXPathNavigable.CreateNavigator()

		// Create an XPath navigator which can navigate over the underlying XPath data...
		System.Xml.XPath.XPathNavigator System.Xml.XPath.IXPathNavigable.CreateNavigator() {

			// The navigator walks the layout through the IXPathDataNavigable members below.
			return new Infragistics.WebUI.UltraWebGrid.XPathDataNavigator( this );
		}
		#endregion Implementation of IXPathNavigable.CreateNavigator()

		#region IXPathDataNavigable methods implementation

		IXPathDataNavigable IXPathDataNavigable.GetFirstSibling() {

			return this;
		}

		IXPathDataNavigable IXPathDataNavigable.GetNextSibling() {

			// The layout has no children in this view. Its Bands collection, or Rows when there
			// are no bands, is its next sibling; null is returned when both are empty or null.
			return Bands != null && Bands.Count > 0 ? (IXPathDataNavigable)Bands : 
				Rows != null && Rows.Count > 0 ? (IXPathDataNavigable)Rows : null; 
		}

		IXPathDataNavigable IXPathDataNavigable.GetPreviousSibling() {

			// Nothing comes before the layout in its sibling chain.
			return null;
		}

		IXPathDataNavigable IXPathDataNavigable.GetParent() {

			// The grid is the layout's parent node in the XPath view.
			return (IXPathDataNavigable)Grid;
		}

		IXPathDataNavigable IXPathDataNavigable.GetFirstChild() {
			return null;
		}

		string IXPathDataNavigable.GetAttribute( string name ) {

			// Reading HasAttributes builds the attribute table on first use, so it has to run
			// before xpathAttributes is read.
			if ( !((IXPathDataNavigable)this).HasAttributes )
				return null;

			return (string)xpathAttributes[ name ];
		}

		int IXPathDataNavigable.GetAttributeIndex( string name ) {

			if ( !((IXPathDataNavigable)this).HasAttributes )
				return -1;

			// Indices follow the Hashtable's enumeration order, not insertion order. The two
			// index-based lookups below enumerate the same way, so they agree as long as the table
			// is unchanged.
			int i = 0;

			foreach ( string attribName in xpathAttributes.Keys ) {
				if ( attribName == name )
					return i;

				i++;
			}

			return -1;
		}

		/// <summary>
		/// An index that is negative or past the end finds no match and returns null.
		/// </summary>
		string IXPathDataNavigable.GetAttribute( int index ) {

			if ( !((IXPathDataNavigable)this).HasAttributes )
				return null;

			int i = 0;

			foreach ( string attribName in xpathAttributes.Keys ) {
				if ( i == index )
					return (string)xpathAttributes[ attribName ];

				i++;
			}

			return null;
		}
        /// <summary>
        /// Same positional walk as GetAttribute(int), but returns the key instead of the value.
        /// </summary>
        string IXPathDataNavigable.GetAttributeName(int index)
        {
            if (!((IXPathDataNavigable)this).HasAttributes)
                return null;

            int i = 0;
            foreach (string attribName in xpathAttributes.Keys)
            {
                if (i == index){
                    return attribName;
                }

                i++;
            }

            return null;
        }
        bool IXPathDataNavigable.HasAttributes {
			get { 
				// Built only while the field is null. Once built, the same table is reused, so
				// later property changes are not picked up until the field is reset.
				if ( xpathAttributes == null ) {
					GenerateAttributes();
				}

				return xpathAttributes.Count > 0;
			 }
		}

		/// <summary>
		/// Fills the attribute table in two steps. First come the explicit entries for fixed
		/// headers, table layout and XHTML output. Then every type-descriptor property that is not
		/// already present is added as an invariant string.
		/// </summary>
		private void GenerateAttributes() {

            RenderDHTMLGrid renderer = (RenderDHTMLGrid)Grid.getRenderer(false);

            // Must be assigned before the property loop, because GetAttributeIndex reads
            // HasAttributes. That would call GenerateAttributes again if the field were still
            // null.
            xpathAttributes = new System.Collections.Hashtable();
			if ( UseFixedHeaders ) {
				xpathAttributes[ "UseFixedHeaders" ] = UseFixedHeaders.ToString();
				if ( ScrollLeft > 0 ) {
					// Example: a ScrollLeft of 40 produces "left:40px;". The entry is written only
					// when fixed headers are on and ScrollLeft is positive.
					xpathAttributes[ "fixedScrollLeft" ] = renderer.concat( "left:", ScrollLeft.ToString(), "px;" );
				}
			}
			if ( TableLayout != TableLayout.Auto ) {
				// Stored as the enum's integer value, and only when the table layout is not Auto.
				xpathAttributes[ "TableLayout" ] = ((int)TableLayout).ToString();
			}

			if ( Grid.DocumentType == RenderDtdType.Xhtml10Transitional || Grid.DocumentType == RenderDtdType.Xhtml11Strict ) {
				xpathAttributes[ "IsXhtml" ] = "True";
			}

			PropertyDescriptorCollection props = TypeDescriptor.GetProperties( this );
			foreach (PropertyDescriptor prop in props) {

				// already added
				if ( ((IXPathDataNavigable)this).GetAttributeIndex( prop.Name ) >= 0 )
					continue;

				bool innerProp = false;

				PersistenceModeAttribute attrib = prop.Attributes[ typeof(PersistenceModeAttribute) ] as PersistenceModeAttribute;

				if ( attrib != null )
					innerProp = attrib.Mode == PersistenceMode.InnerProperty;

				// check if the property should be serialized
				if ( !innerProp && prop.ShouldSerializeValue( this ) && prop.Converter.CanConvertTo( typeof(string) ) ) {

                    string val = prop.Converter.ConvertToInvariantString( prop.GetValue( this ) );
					// Empty converted values are left out, so they never appear as blank
					// attributes.
					if (!UltraWebGrid.IsNullOrEmpty(val)) {
						xpathAttributes[ prop.Name ] = val;
					}
				}
			}
		}

		// Returns the local (non-namespace qualified name of the node.
		string IXPathDataNavigable.LocalName {
			get { return "UltraGridLayout"; }
		}
		
		// Returns the value of the node (note that not all nodes have a value - e.g. elements).
		string IXPathDataNavigable.Value {
			get { return null; /* Element nodes don't set the "Value" property */ }
		}

		// Returns a constant specifying what type of node this is.
		XPathNodeType IXPathDataNavigable.GetType() {
			return XPathNodeType.Element;
		}

		// Returns true if this node has child nodes.
		bool IXPathDataNavigable.HasChildren {
			get { return false; }
		}
		#endregion IXPathDataNavigable methods implementation
		#endregion IXPathDataNavigable Members

        [
        NotifyParentProperty( true ),
        DefaultValue( CellTitleMode.NotSet ),
        LocalizedDescription("LD_UltraGridLayout_P_CellTitleModeDefault"),
        LocalizedCategory("LC_Appearance")        
        ]
        public virtual CellTitleMode CellTitleModeDefault {
            get {
                // An absent view-state entry reads as NotSet, and the setter stores every value,
                // NotSet included.
                object val = ViewState[ "CellTitleModeDefault" ];
                return val == null ? CellTitleMode.NotSet : (CellTitleMode)val;
            }

            set {
                ViewState[ "CellTitleModeDefault" ] = value;
            }
        }

		internal virtual CellTitleMode CellTitleModeResolved 
		{
			get
			{
				// NotSet resolves to OnOverflow. Any explicit mode is used as it is.
				CellTitleMode titleMode = this.CellTitleModeDefault;
				if ( titleMode == CellTitleMode.NotSet )
					titleMode = CellTitleMode.OnOverflow;
				return titleMode;
			}
		}

        [
        NotifyParentProperty( true ),
        DefaultValue( CellTitleMode.NotSet ),
        LocalizedDescription("LD_UltraGridLayout_P_HeaderTitleModeDefault"),
        LocalizedCategory("LC_Appearance")        
        ]
        public virtual CellTitleMode HeaderTitleModeDefault {
            get {
                // Stored and read the same way as CellTitleModeDefault.
                object val = ViewState[ "HeaderTitleModeDefault" ];
                return val == null ? CellTitleMode.NotSet : (CellTitleMode)val;
            }

            set {
                ViewState[ "HeaderTitleModeDefault" ] = value;
            }
        }

        [
        DefaultValue( DefaultableBoolean.Default ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_UltraGridLayout_P_OptimizeCSSClassNamesOutput")        
        ]
        public DefaultableBoolean OptimizeCSSClassNamesOutput {
            get {
                if ( ViewState["OptimizeCSSClassNamesOutput"] != null ) 
                    return (DefaultableBoolean)ViewState["OptimizeCSSClassNamesOutput"];
                else return DefaultableBoolean.Default;
            }
            set {
                // Default is stored by removing the key, so the getter's fallback returns it and
                // nothing is kept in view state.
                if ( value == DefaultableBoolean.Default )
                    ViewState.Remove("OptimizeCSSClassNamesOutput");
                else 
                    ViewState["OptimizeCSSClassNamesOutput"] = value;
            }
        }
        [
        Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_UltraGridLayout_P_OptimizeCSSClassNamesOutputResolved")        
        ]
        public bool OptimizeCSSClassNamesOutputResolved {        
            get {
                // In design mode or when the grid renders as a drop-down combo, the result is
                // false whatever the setting is.
                if ( Grid.WebAgent.IsDesignMode || Grid.DropDownCombo ) return false;

                switch ( OptimizeCSSClassNamesOutput )
                    {
                    case DefaultableBoolean.True:
                        return true;
                    case DefaultableBoolean.False:
                        return false;
                    default:
                        // Default defers to OptSelectRow.
                        return OptSelectRow;
                    }
                }
            }
		
		// Row Alternate Style must be enabled by default. Browser bugs might cause problems
		// but we can't turn it off by default.
		//
		[
		DefaultValue( DefaultableBoolean.True ),
		NotifyParentProperty( true ),
		LocalizedDescription("LD_UltraGridLayout_P_RowAlternateStylingDefault")
		]
		public DefaultableBoolean RowAlternateStylingDefault 
		{
			get 
			{
				// An absent key reads as True, matching the setter, which removes the key for True
				// and stores only False or Default.
				return null != ViewState["RowAlternateStylingDefault"] ? (DefaultableBoolean)ViewState["RowAlternateStylingDefault"] : DefaultableBoolean.True;
			}
			set 
			{
				if ( DefaultableBoolean.True == value )
					ViewState.Remove("RowAlternateStylingDefault");
				else
					ViewState["RowAlternateStylingDefault"] = value;
			}
		}

		#region IParticipateInAppStyling Members

		void IParticipateInAppStyling.PreRegisterStyle( GridItemStyle style, GridItemStyle oldStyle,
			GridStyleRole role, int priority, string key )
		{
			// Remove the old style from the style list.
			//
			if ( null != oldStyle )
			{
				// Removes the first entry equal to oldStyle. The loop breaks right after Remove,
				// so the enumerator is not advanced over the changed list.
				System.Collections.ArrayList styleList = this.preregStyles;
				if ( null != styleList )
					foreach ( object st in styleList )
					{
						GridItemStyle style2 = st as GridItemStyle;
						if ( style2 == oldStyle )
						{
							styleList.Remove( style2 );
							break;
						}
					}
			}

            // With a null style, the call only removes the old style.
            if ( null == style )
                return;

			style.Role = role;
			style.Priority = priority;
			style.Key = key;
			if ( null == this.preregStyles )
				this.preregStyles = new System.Collections.ArrayList();

			// Find the place to insert in the list such that the list is sorted in priority order.
			//
			int i = 0;
			// Scans past every entry whose priority is less than or equal to the new one, so equal
			// priorities keep their registration order. Example: for priorities [100, 175, 175,
			// 300], a new 175 goes in at index 3, before the 300.
			for ( ; i < preregStyles.Count && ((GridItemStyle)preregStyles[i]).Priority <= priority; i++ );
			preregStyles.Insert( i, style );
		}

		void IParticipateInAppStyling.PreRegisterStyle( GridItemStyle style, GridItemStyle oldStyle, GridStyleRole role, int priority )
		{
			// Forwards through AppStylingParticipant with a null key.
			this.AppStylingParticipant.PreRegisterStyle( style, oldStyle, role, priority, null );
		}

		void IParticipateInAppStyling.PreRegisterStyle( GridItemStyle style, GridItemStyle oldStyle )
		{
			if ( null == style )
				return;
			// Keeps the role already on the style and uses PRI_Default as the priority.
			this.AppStylingParticipant.PreRegisterStyle( style, oldStyle, style.Role, PRI_Default );
		}

		void IParticipateInAppStyling.InitializeStyles()
		{
			// Only for Firefox or Netscape clients: overflow:hidden is appended to the row style.
			// The other default styles get it only when MergeStyles is off. One StringBuilder is
			// shared across all the concat calls.
			if ( this.Grid.Client.IsFirefox ||
				 this.Grid.Client.IsNetscape )
			{
				StringBuilder stringBuilder = new StringBuilder(256);
                this.RowStyleDefault.CustomRules = GridRendererBase.concat( stringBuilder, RowStyleDefault.CustomRules, "overflow:hidden;" );

				// 1014 - with merged styles we should not add extra members to CustomRules - output will be still valid compillable, however
				// it may slow down and some rule members might not work
                if ( !this.MergeStyles )
                {
                    this.FooterStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, FooterStyleDefault.CustomRules, "overflow:hidden;");
                    this.GroupByRowStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, GroupByRowStyleDefault.CustomRules, "overflow:hidden;");
                    this.HeaderStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, HeaderStyleDefault.CustomRules, "overflow:hidden;");
                    this.RowAlternateStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, RowAlternateStyleDefault.CustomRules, "overflow:hidden;");
                    this.SelectedGroupByRowStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, SelectedGroupByRowStyleDefault.CustomRules, "overflow:hidden;");
                    this.SelectedHeaderStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, SelectedHeaderStyleDefault.CustomRules, "overflow:hidden;");
                    this.SelectedRowStyleDefault.CustomRules = GridRendererBase.concat(stringBuilder, SelectedRowStyleDefault.CustomRules, "overflow:hidden;");
                }
			}

			if ( ! this.Grid.IsDesign && ! this.Grid.WebAgent.EnableAppStylingResolved )
			{
				// Header font needs to be normal weight ala office xp and .net 1.1 grids.
				// AppStyling already uses font-weight normal for the header.
				//
				if ( ! this.HeaderStyleDefault.Font.Bold && ! this.HeaderStyleDefault.IsEmpty(true) &&
					-1 == this.HeaderStyleDefault.CustomRules.IndexOf( "font-weight" ) )
					this.HeaderStyleDefault.CustomRules = "font-weight:normal;" + this.HeaderStyleDefault.CustomRules;

				// Strips any zero-width border rules first, so the block below adds back only the
				// ones that match the current grid-lines setting. Example: "border-width:0px;"
				// under Horizontal lines is removed, and then left and right zero widths are
				// added.
				this.RowStyleDefault.CustomRules = this.CleanUpCustomRuleBorders( this.RowStyleDefault.CustomRules );

				// If no border widths were specified then automatically apply 0px borders
				// for none / horizontal / vertical grid lines
				//
				if ( this.GridLinesDefault == UltraGridLines.None )
				{
					// The substring check keeps any border width the row style already sets. Note
					// that "border-width" does not match "border-left-width".
					if ( -1 == this.RowStyleDefault.CustomRules.IndexOf( "border-width" ) )
						this.RowStyleDefault.CustomRules += "border-width:0px;";
				}
				else if ( this.GridLinesDefault == UltraGridLines.Horizontal )
				{
					if ( -1 == this.RowStyleDefault.CustomRules.IndexOf( "border-left-width" ) )
						 this.RowStyleDefault.CustomRules += "border-left-width:0px;";

					if ( -1 == this.RowStyleDefault.CustomRules.IndexOf( "border-right-width" ) ) 
						 this.RowStyleDefault.CustomRules += "border-right-width:0px;";
				}
				else if ( this.GridLinesDefault == UltraGridLines.Vertical )
				{
					if ( -1 == this.RowStyleDefault.CustomRules.IndexOf( "border-top-width" ) ) 
						 this.RowStyleDefault.CustomRules += "border-top-width:0px;";

					if ( -1 == this.RowStyleDefault.CustomRules.IndexOf( "border-bottom-width" ) ) 
						 this.RowStyleDefault.CustomRules += "border-bottom-width:0px;";
				}
			}
		
			// For Internet Explorer, adds a print media block. Example: for a layout named G1, the
			// selector is "#G1_main, #G1_div", with overflow forced visible.
			if (this.Grid.Client.IsIE) {

				// print-specific css-rules
				StringBuilder extraCSSBlock = new StringBuilder(256);

				extraCSSBlock.Append("\r\n\t@media print");
				extraCSSBlock.Append("{");
				string cssClassName = "#" + this.Name + "_main, #" + this.Name + "_div";
				extraCSSBlock.Append(cssClassName);
				extraCSSBlock.Append("{");
				extraCSSBlock.Append("overflow: visible !important;");
				extraCSSBlock.Append("}");
				extraCSSBlock.Append("}");

				Grid.WebAgent.AddExtraCssBlock(extraCSSBlock.ToString());
			}

			// Added to the pending list before the flush below, so it is registered in this same
			// pass.
			if ( !this.HasRowExpAreaStyleModified )
				 this.AppStylingParticipant.PreRegisterStyle(this.RowExpAreaStyleModified, null, GridStyleRole.ExpArea, 300 );
		
			// Registers pending styles in ascending priority order. The list is kept in design
			// mode or while exporting, so another pass can register it again. Otherwise it is
			// dropped and later pre-registrations start a new list.
			if ( null != this.preregStyles && 0 < this.preregStyles.Count )
			{
				for ( int i = 0; i < preregStyles.Count; i++ ) 
				{
					Grid.WebAgent.RegisterStyle( preregStyles[i] as GridItemStyle );
				}
				if ( !this.AppStylingParticipant.WebAgent.IsDesignMode && !UltraGridLayout.IsDocumentExporting )
				{
					preregStyles.Clear();
					preregStyles = null;
				}
			}

			// The row class selector comes from the app-styling style set if that is enabled, or
			// else from RowStyleDefault's generated class. Otherwise it stays empty.
			string rowStyleClassName = string.Empty;
			if ( this.Grid.EnableAppStylingResolved )
				rowStyleClassName = ".igtbl_" + this.AppStylingParticipant.WebAgent.StyleSetNameResolved + GridStyleRole.Item.ToString();
			else if ( this.HasRowStyleDefault )
				rowStyleClassName = "." + this.Grid.WebAgent.GetClassName( this.RowStyleDefault, false );

            if (OptimizeCSSClassNamesOutputResolved)
            {

                // "{0}" is passed in as an argument, so the formatted selector keeps a literal {0}
                // placeholder. Example: for ".r" the result is "TBODY.r TR TD.{0}, THEAD.r TR
                // TH.{0}, TFOOT.r TR TH.{0}, .{0}".
                this.AppStylingParticipant.WebAgent.InitializeStyle(
                    this.StopperStyle,
                    string.Empty,
                    string.Empty,
                    string.Format("TBODY{0} TR TD.{1}, THEAD{0} TR TH.{1}, TFOOT{0} TR TH.{1}, .{1}", rowStyleClassName, "{0}"),
                    PRI_High );
            }

			if (this.ActivationObject.AllowActivation)
			{
                // The three active-cell border styles are registered only when activation is
                // allowed.
                this.AppStylingParticipant.WebAgent.RegisterStyle(this.ActivationObject.RenderStyleTB, GridStyleRole.ActiveBorderTopBottom);
                this.AppStylingParticipant.WebAgent.RegisterStyle(this.ActivationObject.RenderStyleL, GridStyleRole.ActiveBorderLeft);
                this.AppStylingParticipant.WebAgent.RegisterStyle(this.ActivationObject.RenderStyleR, GridStyleRole.ActiveBorderRight);
			}

            this.AppStylingParticipant.WebAgent.InitializeStyleRole(this.GroupByBox.BoxStyle, 22);
            this.AppStylingParticipant.WebAgent.InitializeStyleRole(this.AddNewBox.BoxStyle, 24);

			// Bands initialize after the layout's own styles have been registered.
			for (int i = 0; i < Bands.Count; i++) 
                Bands[i].AppStylingParticipant.InitializeStyles();

			// Row styles are flushed after the bands. Unlike preregStyles, this list is kept only
			// in design mode, not during document export.
			if ( null != this.preregRowStyles && 0 < this.preregRowStyles.Count )
			{
				for ( int i = 0; i < preregRowStyles.Count; i++ ) 
				{
					Grid.WebAgent.RegisterStyle( preregRowStyles[i] as GridItemStyle );
				}
				if ( !this.AppStylingParticipant.WebAgent.IsDesignMode )
				{
					preregRowStyles.Clear();
					preregRowStyles = null;
				}
			}
		}

		#region CleanUpCustomRuleBorders

		/// <summary>
		/// Removes only these exact zero-width strings. Other widths, or spacing such as
		/// "border-width: 0px;", are left as they are.
		/// </summary>
		private string CleanUpCustomRuleBorders( string customRules )
		{
			string temp = customRules;
			temp = temp.Replace( "border-width:0px;", string.Empty );
			temp = temp.Replace( "border-left-width:0px;", string.Empty );
			temp = temp.Replace( "border-right-width:0px;", string.Empty );
			temp = temp.Replace( "border-top-width:0px;", string.Empty );
			temp = temp.Replace( "border-bottom-width:0px;", string.Empty );
			return temp;
		}

		#endregion // CleanUpCustomRuleBorders

		string IParticipateInAppStyling.GetObjectRoleClassName(GridStyleRole role)
		{
			// Passes true as the second argument when delegating.
			return this.AppStylingParticipant.GetObjectRoleClassName( role, true );
		}

		#endregion
	}
}
