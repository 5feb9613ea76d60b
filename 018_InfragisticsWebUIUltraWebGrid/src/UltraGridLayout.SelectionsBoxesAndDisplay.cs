namespace Infragistics.WebUI.UltraWebGrid
{
    using System;
    using System.Xml.XPath;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml;
    using System.Xml.Xsl;

    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Util;
    using Infragistics.WebUI.Util.Serialization;

	public partial class UltraGridLayout : IStateManager, ISupportPresetSerialization,
        IXPathDataNavigable, IXPathNavigable, IParticipateInAppStyling
    {
        [NotifyParentProperty(true), DefaultValue(RowSelectors.Yes), LocalizedDescription("LD_UltraGridLayout_P_RowSelectorsDefault"), LocalizedCategory("LC_Appearance")]
        public RowSelectors RowSelectorsDefault
        {
            get
            {
                // Every ViewState-backed property returns its built-in default when nothing is
                // stored, so an unset value and the default read the same. Values are kept across
                // postbacks only once view state tracking has begun.
                object oRS = ViewState[ "RowSelectorsDefault" ];
                if (oRS != null)
                    return (RowSelectors)oRS;
                return RowSelectors.Yes;
            }
            set
            {
                ViewState[ "RowSelectorsDefault" ] = value;
            }
        }

        [DefaultValue(typeof(CellClickAction), "CellSelect"), LocalizedCategory("LC_Behavior"),
          LocalizedDescription("LD_UltraGridLayout_P_CellClickActionDefault"), NotifyParentProperty(true)]
        public CellClickAction CellClickActionDefault
        {
            get
            {
                object oCCA = ViewState["CellClickActionDefault"];
                if (oCCA != null)
                    return (CellClickAction)oCCA;
                return CellClickAction.CellSelect;
            }
            set
            {
                ViewState["CellClickActionDefault"] = value;
            }
        }


        /// <summary>
        /// This property returns a reference to the parent <see cref="UltraWebGrid"/>. The parent of this object is the <see cref="UltraWebGrid"/> control which owns it. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public UltraWebGrid Grid
        {
            get
            {
                return (grid);
            }

            set
            {
                grid = value;
            }
        }


        /// <summary>
        /// Column footers visible property.
        /// </summary>
        /// <value>Visible information of column footers.</value>
        /// <remarks>This property specifies the visible information of column footers.</remarks>
        [DefaultValue(typeof(ShowMarginInfo), "No"), LocalizedDescription("LD_UltraGridLayout_P_ColFootersVisibleDefault"), NotifyParentProperty(true), LocalizedCategory("LC_Appearance")]
        public ShowMarginInfo ColFootersVisibleDefault
        {
            get
            {
                object oCFV = ViewState[ "ColFootersVisibleDefault" ];
                if (oCFV != null)
                    return (ShowMarginInfo)oCFV;
                return ShowMarginInfo.No;
            }
            set
            {
                ViewState[ "ColFootersVisibleDefault" ] = value;
            }
        }


		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraGridLayout_P_ColHeadersVisibleDefault"), NotifyParentProperty(true), DefaultValue(typeof(ShowMarginInfo), "Yes")]
		public ShowMarginInfo ColHeadersVisibleDefault
		{
			get
			{
				object oCHV = ViewState[ "ColHeadersVisibleDefault" ];
				if (oCHV != null)
					return (ShowMarginInfo)oCHV;
				return ShowMarginInfo.Yes;
			}
			set
			{
				ViewState[ "ColHeadersVisibleDefault" ] = value;
			}
		}


		/// <summary>
		/// Gets or sets position
		/// </summary>
		[Browsable(false)]
		internal string Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}


		/// <summary>
		/// Gets or sets position left
		/// </summary>
		[Browsable(false)]
		internal string Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}


		/// <summary>
		/// Gets or sets position top
		/// </summary>
		[Browsable(false)]
		internal string Top
		{
			get
			{
				return top;
			}
			set
			{
				top = value;
			}
		}


		/// <summary>
		/// Gets the collection of selected rows. A SelectedRowsCollection is a collection of <see cref="UltraGridRow"/> objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use this collection to generically refer to all rows within the control that are currently selected in the Web page.  The SelectedRowsCollection object contains a collection of <A href="JavaScript:top.openTopic('UltraWebGridApp.2.30')">UltraGridRow</A> objects.</p>
		/// <p class="note"><B>Note: </B> The UltraGridLayout.SelectedRows object is read-only.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SelectedRowsCollection SelectedRows
		{
			get
			{
				return (selectedRows);
			}
		}


		/// <summary>
		/// Gets the collection of selected cells. A SelectedCellsCollection is a collection of <see cref="UltraGridCell"/> objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use this collection to generically refer to all cells within the control that are currently selected in the Web page.  The SelectedCellsCollection object contains a collection of <A href="JavaScript:top.openTopic('UltraWebGridApp.2.16')">UltraGridCell</A> objects.</p>
		/// <p class="note"><B>Note: </B> The UltraGridLayout.SelectedCells object is read-only.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SelectedCellsCollection SelectedCells
		{
			get
			{
				return (selectedCells);
			}
		}


		/// <summary>
		/// Gets the collection of selected columns. A SelectedColsCollection is a collection of <see cref="UltraGridColumn"/> objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use this collection to generically refer to all columns within the control that are currently selected in the Web page.  The SelectedColsCollection object contains a collection of <A href="JavaScript:top.openTopic('UltraWebGridApp.2.38')">UltraGridColumn</A> objects.</p>
		/// <p class="note"><B>Note: </B> The UltraGridLayout.SelectedColumns object is read-only.</p>
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedColsCollection SelectedColumns
		{
			get
			{
				return (selectedColumns);
			}
		}


		/// <summary>
        /// Gets the GroupByBox object of the layout.
        /// </summary>
        /// <value>A GroupByBox object that describes the look of the area for grouping data in a band.</value>
        /// <remarks>
        /// <p class="body">You can use the <b>GroupByBox</b> property of the UltraGridLayout object to format the area for grouping data in a band.  The GroupByBox object is a property of the UltraGridLayout object.</p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraGridLayout_P_GroupByBox"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public GroupByBox GroupByBox
        {
            get
            {
                return (groupByBox);
            }
        }

        /// <summary>
        /// The box is replaced as given, without linking it to this layout or starting tracking.
        /// </summary>
        internal void setGroupByBox(GroupByBox gbb)
        {
            groupByBox = gbb;
        }

        [LocalizedDescription("LD_UltraGridLayout_P_EnableInternalRowsManagement"), LocalizedCategory("LC_Data"), NotifyParentProperty(true), DefaultValue(false)]
        public bool EnableInternalRowsManagement
        {
            get
            {
                object o = ViewState["EnableInternalRowsManagement"];
                // A missing entry reads as false.
                return (o == null ? false : (bool)o) ;
            }
            set
            {
                ViewState["EnableInternalRowsManagement"] = value;
            }
        }

		/// <summary>
		/// Returns or set the value for enabling and disabling column move in UltraWebGrid.
		/// </summary>
		/// <value>One of the AllowColumnMoving enumration value. The default value is <b>None</b>.</value>
		/// <remarks>
		/// <p class="body">You can use the <b>AllowColumnMove</b> proeprties of the GridLayout object to get or set the column movability.  Column movability enables you to move columns by using the mouse, to change their positions on a page.  You can further specify the AllowColumnMove property of a band to apply to all columns, or you can specify a specific column by using the AllowColumnMove property of the UltraGridColumn object.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_UltraGridLayout_P_AllowColumnMoveDefault1"), LocalizedCategory("LC_Behavior"), DefaultValue(AllowColumnMoving.None), NotifyParentProperty(true)]
		public AllowColumnMoving AllowColumnMovingDefault
		{
			get
			{
				object oRA = ViewState[ "AllowColumnMovingDefault" ];

				if ( oRA != null )
					return (AllowColumnMoving)oRA;

				return AllowColumnMoving.None;
			}

			set
			{
                // OnClient is ignored only when a grid is attached and its browser level is not
                // Xml. With no grid attached, any value is stored.
                if (value == AllowColumnMoving.OnClient && Grid != null && Grid.Browser != BrowserLevel.Xml)
                    return;

				ViewState[ "AllowColumnMovingDefault" ] = value;
			}
		}


		/// <summary>
		/// Gets or sets the value for client header click actions in UltraWebGrid.  The HeaderClickActionDefault property can be set for one of the HeaderClickAction enumerated value.
		/// </summary>
		/// <value>One of the HeaderClickAction enumeration value. The default value is <b>Select</b>.</value>
		[DefaultValue(typeof(HeaderClickAction), "Select"), LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), LocalizedDescription("LD_UltraGridLayout_P_HeaderClickActionDefault")]
		public HeaderClickAction HeaderClickActionDefault
		{
			get
			{
				object oHCA = ViewState[ "HeaderClickActionDefault" ];

				if ( oHCA != null )
					return (HeaderClickAction)oHCA;

				return HeaderClickAction.Select;
			}

			set
			{
				ViewState[ "HeaderClickActionDefault" ] = value;
			}
		}


		/// <summary>
        /// Gets the AddNewBox object of the layout, creating it on first access.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraGridLayout_P_AddNewBox"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public AddNewBox AddNewBox
        {
            get
            {
                // The box is created lazily. It starts tracking view state only when the layout
                // already does, so changes made after tracking began are persisted across
                // requests. Its owner reference is set before it is returned.
                if (addNewBox == null) 
                {
                    addNewBox = new AddNewBox();
                    if (IsTrackingViewState) 
                        ((IStateManager)addNewBox).TrackViewState();
                    addNewBox.lo = this;
                }
                return addNewBox;
            }
        }

        /// <summary>
        /// The box is stored as given. Its owner reference and tracking are not set here, unlike on
        /// lazy creation.
        /// </summary>
        internal void setAddNewBox(AddNewBox anb)
        {
            addNewBox = anb;
        }
        
		/// <summary>
		/// Gets the ActivationObject of the layout, creating it on first access.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("LD_UltraGridLayout_P_ActivationObject")]
		public ActivationObject ActivationObject
		{
			get
			{
				// The layout is linked before tracking starts. On creation during tracking, the
				// object is then tracking and attached to this layout when it is handed out.
				if ( activationObject == null )
				{
					activationObject = new ActivationObject();
					activationObject.setLayout( this );

					if ( IsTrackingViewState )
						((IStateManager)activationObject).TrackViewState();
				}
				return (activationObject);
			}
		}


		/// <summary>
		/// A replacement object is always relinked to this layout. Passing null throws at the
		/// setLayout call.
		/// </summary>
		internal void setActivationObject(ActivationObject ao)
		{
			activationObject = ao;
			activationObject.setLayout(this);
		}


		/// <summary>
		/// Returns a value indicating whether the AddNewBox object has been created.
		/// </summary>
		/// <value>True if an add new box exists, otherwise, false.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAddNewBox
		{
			get
			{
				// Unlike the AddNewBox getter, this check never creates the box.
				return (addNewBox != null);
			}
		}


		/// <summary>
		/// Returns a value indicating whether the default AddNewRow object has been created.
		/// </summary>
		/// <value>True if an AddNewRow exists, otherwise, false.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAddNewRow
		{
			get
			{
				return (addNewRow != null);
			}
		}

		/// <summary>
		/// Returns a value indicating whether the ActivationObject has been created.
		/// </summary>
		/// <value>True if an <A href = "JavaScript:top.openTopic('WebUltraGridMemberApp.3.21')">ActivationObject</A> exists, otherwise, false.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActivationObject
		{
			get
			{
				return (activationObject != null);
			}
		}


		/// <summary>
		/// Gets or sets whether the grid uses compact rendering.
		/// </summary>
		/// <value>The default value is true.</value>
		[LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(true), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), LocalizedDescription("LD_UltraGridLayout_P_CompactRendering")]
		public bool CompactRendering
		{
			get
			{
				object o = ViewState[ "CompactRendering" ];

				// A missing entry reads as true, so rendering is compact unless it is turned off
				// explicitly.
				return (o == null ? true : (bool)o);
			}
			set
			{
				ViewState[ "CompactRendering" ] = value;
			}
		}


		/// <summary>
		/// The century that two-digit years are completed with.
		/// </summary>
		/// <remarks>
		/// <p class="body">Only non-negative multiples of 100 are accepted; other values are ignored. The default value is 1900.</p>
		/// </remarks>
		[NotifyParentProperty(true), Category("Behavior"), DefaultValue(defaultCentury), LocalizedDescription("LD_UltraGridLayout_P_DefaultCentury")]
		public int DefaultCentury
		{
			get
			{
				object oFirstCentury = ViewState[ "DefaultCentury" ];

				if ( oFirstCentury != null )
					return (Int32)oFirstCentury;

				return defaultCentury;
			}

			set
			{
				// Negative values are dropped silently, and the previous or default century stays
				// in effect.
				if ( value < 0 )
					return;

				// Check if value isn't multiple of 100 ( if does, the remain after division will be equal to zero  )
				if ( value / PRI_Item * PRI_Item != value ) // that is if ( value % 100 != 0 )
					return;

				ViewState[ "DefaultCentury" ] = value;
			}
		}


		/// <summary>
		/// Gets or Sets the ability to freeze (stationary margins) the row selectors or headers of an UltraWebGrid
		/// </summary>
		/// <value>One of the <see cref="Infragistics.WebUI.UltraWebGrid.StationaryMargins"/> enumeration values. The default value is <b>No</b>. </value>
		/// <remarks>
		/// <p class="body">You can use this property of the UltraGridLayout object to specify if you want to have "frozen" row selectors or headers.</p>
		/// <p class="body">The property can be set as one of the StationaryMargins enumeration values as below.</p>
		///		<ul>
		///			<li><b>No</b> - No frozen headers/row selectors</li>
		///			<li><b>Top</b> - Frozen headers</li>
		///			<li><b>Left</b> - Frozen row selectors</li>
		///			<li><b>Both</b> - Both frozen headers and row selectors</li>
		///		</ul>
		/// <p class="note"><B>Note: </B> To freeze row selectors and/or headers TableLayout is set to Fixed.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraGridLayout_P_StationaryView"), LocalizedCategory("LC_Behavior"), DefaultValue(Infragistics.WebUI.UltraWebGrid.StationaryMargins.No), NotifyParentProperty(true)]
		public StationaryMargins StationaryMargins
		{
			get
			{
				object oSM = ViewState[ "StationaryMargins" ];

				if ( oSM != null )
					return (StationaryMargins)oSM;
				return StationaryMargins.No;
			}

			set
			{
				// The margins value is stored first. Any value other than No also forces
				// TableLayout to Fixed. Setting No afterwards does not restore the earlier
				// TableLayout.
				ViewState[ "StationaryMargins" ] = value;
				if ( value != StationaryMargins.No )
					TableLayout = TableLayout.Fixed;
			}
		}


		/// <summary>
		/// Specify if this UltraWebGrid is read only or allow update.
		/// </summary>
		/// <value>One of the ReadOnly enumeration values. The default value is <b>NotSet</b>, the UltraWebGrid will be updated.</value>
		[DefaultValue(Infragistics.WebUI.UltraWebGrid.ReadOnly.NotSet), LocalizedCategory("LC_Data"), LocalizedDescription("LD_UltraGridLayout_P_ReadOnly"), NotifyParentProperty(true)]
		public ReadOnly ReadOnly
		{
			get
			{
				object oRM = ViewState[ "ReadOnly" ];

				if ( oRM != null )
					return (ReadOnly)oRM;
				return ReadOnly.NotSet;
			}
			set
			{
				ViewState[ "ReadOnly" ] = value;
				// Any value other than NotSet locks the grid against editing. The changes below
				// turn off every setting that would still let rows be added or changed, so the
				// read-only state and these properties can stay consistent.
				if ( value != ReadOnly.NotSet )
				{
                    // The Xml browser level is dropped to Auto here. LoadOnDemand is then forced
                    // to NotSet just below.
                    if (Grid != null && Grid.Browser == BrowserLevel.Xml)
                        Grid.Browser = BrowserLevel.Auto;

					// ReadOnly is stored before this step, so the LoadOnDemand setter now only
					// accepts NotSet. That is exactly the value assigned here, so the assignment
					// still goes through.
					if ( LoadOnDemand != LoadOnDemand.NotSet )
						LoadOnDemand = LoadOnDemand.NotSet;
					// The OutlookGroupBy view falls back to Hierarchical while the grid is read
					// only.
					if ( this.ViewType == ViewType.OutlookGroupBy )
						this.ViewType = ViewType.Hierarchical;

					// Reset others so all these properties can co-exist
					if ( AllowUpdateDefault == AllowUpdate.Yes ||
						AllowUpdateDefault == AllowUpdate.RowTemplateOnly )
						AllowUpdateDefault = AllowUpdate.No;
					// Reading AddNewBox creates the box on first access, so this check can leave a
					// hidden box behind even where none existed before.
					if ( AddNewBox.Hidden == false ) // this will follow an auto-create of the add new box AddNewBox.Hidden == true;
						AddNewBox.Hidden = true;
					if ( AddNewRowDefault.Visible == AddNewRowVisible.Yes )
						AddNewRowDefault.Visible = AddNewRowVisible.No;
					// Reset band properties too
					for ( int i = 0; i < Bands.Count; i++ )
					{
						// Band and column values are reset to NotSet rather than No. This lets
						// them inherit the layout default, which was set to No above. Other
						// AllowUpdate values are left alone.
						if ( Bands[i].AllowUpdate == AllowUpdate.Yes ||
							Bands[i].AllowUpdate == AllowUpdate.RowTemplateOnly )
							Bands[i].AllowUpdate = AllowUpdate.NotSet;
						if ( Bands[i].AddNewRow.Visible == AddNewRowVisible.Yes )
							Bands[i].AddNewRow.Visible = AddNewRowVisible.NotSet;
						// Every column of every band is checked. The cost is bands times columns,
						// paid on each assignment other than NotSet.
						for ( int j = 0; j < Bands[i].Columns.Count; j++ )
							if ( Bands[i].Columns[j].AllowUpdate == AllowUpdate.Yes ||
								Bands[i].Columns[j].AllowUpdate == AllowUpdate.RowTemplateOnly )
								Bands[i].Columns[j].AllowUpdate = AllowUpdate.NotSet;
					}
				}

			}
		}


		/// <summary>
		/// The default value of the <b>BorderCollapse</b> property of a Web control.
		/// </summary>
		/// <value>
		/// <p class="body">One of the BorderCollapse enumeration values.  The default value is <b>Collapse</b>.</p>
		/// <p class="note">If the UltraWebGrid is using fixed headers, the property is automatically set to "Separate".</p>
		/// </value>
		/// <remarks>
		/// <p class="body">You can use this object to determine whether the borders on a page are collapsed or if they are separated.</p>
		/// <p class="body">When the borders are collapsed, UltraWebGrid will remove spacing between them.</p>
		/// </remarks>
		[DefaultValue(BorderCollapse.Collapse), LocalizedDescription("LD_UltraGridLayout_P_BorderCollapseDefault"), LocalizedCategory("LC_Appearance"), NotifyParentProperty(true)]
		public BorderCollapse BorderCollapseDefault
		{
			get
			{
				object oBorderCollapse = ViewState[ "BorderCollapseDefault" ];
				if ( oBorderCollapse != null )
					return (BorderCollapse)oBorderCollapse;
				return BorderCollapse.Collapse;
			}
			set
			{
				// While fixed headers are in use, Separate is stored whatever value was passed.
				// The value passed is not kept, so it will not come back if fixed headers are
				// turned off later.
				if ( this.UseFixedHeaders )
				{
					// if we're using UWG Frozen rows we must use Separate
					ViewState[ "BorderCollapseDefault" ] = Infragistics.WebUI.UltraWebGrid.BorderCollapse.Separate;

					return;
				}
				ViewState[ "BorderCollapseDefault" ] = value;
			}
		}


		/// <summary>
		/// Returns or sets the row expansion area style properties that apply to all of the header rows or band headers of a grid. For individual row areas, use the <A href = "JavaScript:top.openTopic('WebUltraGridMemberApp.3.149')">UltraGridRow</A>.<A href = "JavaScript:top.openTopic('WebUltraGridMemberApp.3.53')">ExpansionIndicatorStyle</A> property. RowExpAreaStyleDefault contains a GridItemStyle object. 
		/// </summary>
		/// <value>Returns or sets the style properties for row expansion indicator.</value>
		/// <remarks>Use the GridItemStyle object to apply <A href="JavaScript:top.openTopic('ItemLayoutStyleMembersApp.1')">ItemLayoutStyle</A> properties to rows.</remarks>
		[LocalizedCategory("LC_Styles")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true), LocalizedDescription("LD_UltraGridLayout_P_RowExpAreaStyleDefault"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DefaultValue((string)null)]
		public GridItemStyle RowExpAreaStyleDefault
		{
			get
			{
				// This is created on first access with the layout's current tracking state.
				// HasRowExpAreaStyleDefault can be used to avoid creating it.
				if ( rowExpAreaStyleDefault == null )
					rowExpAreaStyleDefault = new GridItemStyle( IsTrackingViewState, Grid );

				return rowExpAreaStyleDefault;
			}
		}


		/// <summary>
		/// Gets the result of header style applied on the default row area style
		/// </summary>
		/// <value>Result of header style applied on the default row area style</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle RowExpAreaStyleMerged
		{
			get
			{
				// This style is built once and cached. Later changes to the default or header
				// styles are not reflected until the cache is replaced through the setter.
				if ( rowExpAreaStyleMerged == null )
				{
					rowExpAreaStyleMerged = new GridItemStyle( Grid );

					// The build order matters: the explicit default style is copied first, then
					// the merge fills in only background and padding from the header style.
					if ( HasRowExpAreaStyleDefault )
						rowExpAreaStyleMerged.CopyFrom( RowExpAreaStyleDefault );

					if ( MergeStyles )
						rowExpAreaStyleMerged.MergeWith( HeaderStyleMerged, "background;padding" );

					// The header's left border width is added to the left padding so the expansion
					// area lines up with the header cells. For example, 3px of padding and a 1px
					// border give 4px. The int cast drops any fractional part. A per-side border
					// width takes priority over the general BorderWidth.
					if ( HeaderStyleMerged.HasBorderDetails && HeaderStyleMerged.BorderDetails.WidthLeft.IsEmpty == false )
					{
						if ( rowExpAreaStyleMerged.Padding.Left.IsEmpty )
							rowExpAreaStyleMerged.Padding.Left = HeaderStyleMerged.BorderDetails.WidthLeft;
						else
							rowExpAreaStyleMerged.Padding.Left = (int)(rowExpAreaStyleMerged.Padding.Left.Value +
								HeaderStyleMerged.BorderDetails.WidthLeft.Value);
					}
					else if ( HeaderStyleMerged.BorderWidth.IsEmpty == false )
					{
						if ( rowExpAreaStyleMerged.Padding.Left.IsEmpty )
							rowExpAreaStyleMerged.Padding.Left = HeaderStyleMerged.BorderWidth;
						else
							rowExpAreaStyleMerged.Padding.Left = (int)(rowExpAreaStyleMerged.Padding.Left.Value +
								HeaderStyleMerged.BorderWidth.Value);
					}

					// The right side follows the same rule as the left side: the per-side width
					// first, otherwise BorderWidth, added to any padding already there.
					if ( HeaderStyleMerged.HasBorderDetails && HeaderStyleMerged.BorderDetails.WidthRight.IsEmpty == false )
					{
						if ( rowExpAreaStyleMerged.Padding.Right.IsEmpty )
							rowExpAreaStyleMerged.Padding.Right = HeaderStyleMerged.BorderDetails.WidthRight;
						else
							rowExpAreaStyleMerged.Padding.Right = (int)(rowExpAreaStyleMerged.Padding.Right.Value +
								HeaderStyleMerged.BorderDetails.WidthRight.Value);
					}
					else if ( HeaderStyleMerged.BorderWidth.IsEmpty == false )
					{
						if ( rowExpAreaStyleMerged.Padding.Right.IsEmpty )
							rowExpAreaStyleMerged.Padding.Right = HeaderStyleMerged.BorderWidth;
						else
							rowExpAreaStyleMerged.Padding.Right = (int)(rowExpAreaStyleMerged.Padding.Right.Value +
								HeaderStyleMerged.BorderWidth.Value);
					}

					// Grid is dereferenced here without a null check, so the merged style can only
					// be built once a grid is attached. In Firefox, a zero indentation hides the
					// expansion area completely.
					if ( this.Grid.Client.IsFirefox && this.IndentationDefault == 0 )
						rowExpAreaStyleMerged.CustomRules = "display:none;";
				}

				return rowExpAreaStyleMerged;
			}
			set
			{
				// An assigned style is rebound to this layout's grid. Assigning null makes the
				// next read rebuild the style from the current styles.
				rowExpAreaStyleMerged = value;
				if ( value != null )
					value.Grid = Grid;
			}
		}


		/// <summary>
		/// gets the row style for row expansion indicator
		/// </summary>
		/// <value>Gets the row style for row expansion indicator</value>
		internal GridItemStyle RowExpAreaStyleModified
		{
			get
			{
				if ( rowExpAreaStyleModified == null )
				{
					// This copies the merged style, then clears borders and padding and fixes the
					// width to IndentationDefault pixels. The indicator cell is therefore exactly
					// as wide as the indentation, whatever the header padding is.
					rowExpAreaStyleModified = new GridItemStyle();
					rowExpAreaStyleModified.CopyFrom( RowExpAreaStyleMerged );
					rowExpAreaStyleModified.BorderWidth = Unit.Pixel( 0 );
					rowExpAreaStyleModified.HorizontalAlign = HorizontalAlign.Center;
					rowExpAreaStyleModified.VerticalAlign = VerticalAlign.Middle;
					rowExpAreaStyleModified.Padding.Left = Unit.Pixel( 0 );
					rowExpAreaStyleModified.Padding.Top = Unit.Pixel( 0 );
					rowExpAreaStyleModified.Padding.Right = Unit.Pixel( 0 );
					rowExpAreaStyleModified.Padding.Bottom = Unit.Pixel( 0 );
					rowExpAreaStyleModified.Width = Unit.Pixel( IndentationDefault );
					rowExpAreaStyleModified.CustomRules = "height:auto;";
				}
				return rowExpAreaStyleModified;
			}
		}


		/// <summary>
		/// This lets callers test for the cached style without building it.
		/// </summary>
		internal bool HasRowExpAreaStyleModified
		{
			get
			{
				return ( rowExpAreaStyleModified != null );
			}
		}


		/// <summary>
		/// Aka stopper cell. This is a <span class="code">td</span> element with specified CSS class that's inserted (unvisible) into bottom of a non-tandem cell. (For efficient cell selection rendering.)
		/// </summary>
		internal GridItemStyle StopperStyle
		{
			get
			{
				if ( stopperStyle == null )
				{
					// Every box dimension is zeroed and the background is made transparent, so the
					// inserted cell takes up no visible space. Width is 100% so it spans the cell
					// it sits in.
					stopperStyle = new GridItemStyle();
					stopperStyle.BorderWidth = Unit.Pixel( 0 );
					stopperStyle.BackColor = Color.Transparent;
					stopperStyle.Padding.Left = Unit.Pixel( 0 );
					stopperStyle.Padding.Top = Unit.Pixel( 0 );
					stopperStyle.Padding.Right = Unit.Pixel( 0 );
					stopperStyle.Padding.Bottom = Unit.Pixel( 0 );
					stopperStyle.Margin.Left = Unit.Pixel( 0 );
					stopperStyle.Margin.Top = Unit.Pixel( 0 );
					stopperStyle.Margin.Right = Unit.Pixel( 0 );
					stopperStyle.Margin.Bottom = Unit.Pixel( 0 );
					stopperStyle.HorizontalAlign = HorizontalAlign.Left;
					stopperStyle.Width = Unit.Percentage( 100 );
					stopperStyle.BackgroundImage = "none";
					stopperStyle.VerticalAlign = VerticalAlign.Top;

					stopperStyle.CustomRules = "height:auto;";
				}
				return stopperStyle;
			}
		}


		/// <summary>
		/// Defines if bound columns are going to be automatically created in response to column data in the grid's underlying data source.
		/// </summary>
		/// <value>False: bound columns will be not be generated.</value>
		/// <remarks>
		/// <p class="body">If the AutoGenerateColumns property is True for a <see cref="UltraWebGrid"/> or <a href="UltraWebGridApp.2.13.htm">UltraGridBand</a>  object, a column is automatically generated for each field in the grid's data source.  If the AutoGenerateColumns property is set to False, columns will not be automatically generated, and you can include bound columns that correspond by name to fields in the grid's data source.</p>
		/// <p class="body">For example, assume that the grid's data source contains names and addresses.  If the AutoGenerateColumns property is True, a column will be created for each field in the data source: Name, Address, City, and so on.  If the AutoGenerateColumns property is False, only the columns that are included in the <see cref="UltraGridColumn"/> must have exactly the same names as fields in the database.  The names are cased sensitive.</p>
		/// </remarks>
		[LocalizedCategory("LC_Data"), LocalizedDescription("LD_UltraGridLayout_P_AutoGenerateColumns"), NotifyParentProperty(true), DefaultValue(true)]
		public bool AutoGenerateColumns
		{
			get
			{
				object oAGC = ViewState[ "AutoGenerateColumns" ];

				// A missing entry reads as true, so columns are generated unless this is turned
				// off.
				return (oAGC == null ? true : (bool)oAGC);
			}
			set
			{
				ViewState[ "AutoGenerateColumns" ] = value;
			}
		}


		/// <summary>
		/// Gets or sets whether the rows are loaded at once or rows will be loaded on demand.
		/// </summary>
		/// <value>One of the LoadOnDemand enumeration values. The default value is <b>NotSet</b>.</value>
		/// <remarks>
		/// <p class="body">A new value is ignored while a document is exported, for web crawlers, and while the grid is read only unless the value is NotSet. Xml is ignored unless the grid's browser level is Xml.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior"), NotifyParentProperty(true), DefaultValue(Infragistics.WebUI.UltraWebGrid.LoadOnDemand.NotSet), LocalizedDescription("LD_UltraGridLayout_P_LoadOnDemand")]
		public LoadOnDemand LoadOnDemand
		{
			get
			{
				object oLD = ViewState[ "LoadOnDemand" ];

				if ( oLD != null )
					return (LoadOnDemand)oLD;
				return LoadOnDemand.NotSet;
			}
			// A value is silently dropped, with no exception, in four cases: during a document
			// export, for a web crawler, while the grid is read only and the value is not NotSet,
			// and when the value is Xml while an attached grid's browser level is not Xml.
			set
			{
				if ( IsDocumentExporting )
					return;

				if ( Grid != null && Grid.IsWebCrawler() )
					return;


				// NotSet is always accepted here, which is why the ReadOnly setter can clear this
				// property even after ReadOnly has been stored.
				if ( this.ReadOnly == ReadOnly.NotSet || value == LoadOnDemand.NotSet )
				{
                    // When no grid is attached yet, Xml is stored without the browser check. A
                    // value set before the grid is assigned is therefore not checked later.
                    if (value == LoadOnDemand.Xml && (Grid != null) && (Grid.Browser != BrowserLevel.Xml))
                        return;

					ViewState[ "LoadOnDemand" ] = value;
				}
			}
		}


		/// <summary>
		/// Gets or Sets whether a document export is in progress
		/// </summary>
		/// <value> True/False </value>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static bool IsDocumentExporting
		{
			// This flag is static, so it is shared by every grid in the application domain, not
			// just one request. While it is true, LoadOnDemand assignments on all grids are
			// ignored.
			get
			{
				return _isDocumentExporting;
			}
			set
			{
				_isDocumentExporting = value;
			}
		}


		/// <summary>
		/// When load on deman is XML this property set the time when the ondemand operation is called
		/// </summary>
		/// <value>When load on deman is XML this property set the time when the ondemand operation is called</value>
		[LocalizedDescription("LD_UltraGridLayout_P_XmlLoadOnDemandType"), NotifyParentProperty(true), DefaultValue(Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.Synchronous), LocalizedCategory("LC_Behavior")]
		public XmlLoadOnDemandType XmlLoadOnDemandType
		{
			get
			{
				object o = ViewState[ "XmlLoadOnDemandType" ];
				if ( o != null )
					return (XmlLoadOnDemandType)o;
				return XmlLoadOnDemandType.Synchronous;
			}
			set
			{
				ViewState[ "XmlLoadOnDemandType" ] = value;
			}
		}


		/// <summary>
		/// Except horizontal scrollbars, we will consider all other scrollbars a legacy feature.
		/// </summary>
		[DefaultValue(Infragistics.WebUI.UltraWebGrid.ScrollBar.Auto), NotifyParentProperty(true), LocalizedDescription("LD_UltraGridLayout_P_ScrollBar"), LocalizedCategory("LC_Appearance")]
		public ScrollBar ScrollBar
		{
			get
			{
				object os = ViewState[ "ScrollBar" ];
				if ( os != null )
					return (ScrollBar)os;
				return ScrollBar.Auto;
			}
			set
			{
				ViewState[ "ScrollBar" ] = value;
			}
		}


		/// <summary>
		/// Except horizontal scrollbars, we will consider all other scrollbars a legacy feature.
		/// </summary>
		[LocalizedDescription("LD_UltraGridLayout_P_ScrollBarView"), NotifyParentProperty(true), LocalizedCategory("LC_Appearance"), DefaultValue(Infragistics.WebUI.UltraWebGrid.ScrollBarView.Both)]
		public ScrollBarView ScrollBarView
		{
			get
			{
				object os = ViewState[ "ScrollBarView" ];
				if ( os != null )
					return (ScrollBarView)os;
				return ScrollBarView.Both;
			}
			set
			{
				ViewState[ "ScrollBarView" ] = value;
			}
		}


		/// <summary>
		/// Gets or Sets a message appeared in the middle of the grid when there is no data
		/// </summary>
		[LocalizedCategory("LC_Appearance"), DefaultValue(noDataMessage), LocalizedDescription("LD_UltraGridLayout_P_NoDataMessage"), NotifyParentProperty(true)]
		public string NoDataMessage
		{
			get
			{
				// An explicitly stored null falls through to the built-in message. An empty string
				// is returned as is.
				object oNDM = ViewState[ "NoDataMessage" ];
				if ( oNDM != null )
					return (string)oNDM;
				return noDataMessage;
			}

			set
			{
				ViewState[ "NoDataMessage" ] = value;
			}
		}


		/// <summary>
		/// Gets if Strings property was assigned a value
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasStrings
		{
			get
			{
				return !( strings == null );
			}
		}


		/// <summary>
		/// Gets a reference to Strings object which is used to localize client-side strings
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraGridLayout_P_Strings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public Strings Strings
		{
			get
			{
				// This follows the same lazy-create pattern as AddNewBox. A value assigned through
				// the setter is stored as given: its owner is not set and tracking is not started.
				if ( strings == null )
				{
					strings = new Strings();
					strings.lo = this;
					if ( IsTrackingViewState )
						((IStateManager)strings).TrackViewState();
				}
				return strings;
			}
			set
			{
				strings = value;
			}
		}


		/// <summary>
		/// Section 508 AA compliance
		/// </summary>
		[LocalizedDescription("LD_UltraGridLayout_P_Section508Compliant"), DefaultValue(false), NotifyParentProperty(true), LocalizedCategory("LC_Appearance")]
		public bool Section508Compliant
		{
			get
			{
				object os = ViewState[ "Section508Compliant" ];
				// A missing entry reads as false.
				return ( os != null && (bool)os );
			}
			set
			{
				ViewState[ "Section508Compliant" ] = value;
			}
		}
    }
}
