namespace Infragistics.WebUI.WebCombo
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using Infragistics.WebUI.UltraWebGrid;

	#region DropDownLayout
	/// <summary>
	/// Class which controls the layout of the WebCombo's dropdown.
	/// </summary>
	public class DropDownLayout
	{
		/// <summary>
		/// Every property of this class reads and writes through this shared render state, so a
		/// DropDownLayout holds no settings of its own and two layouts built on the same
		/// RenderProps always agree.
		/// </summary>
		private RenderProps rp;

		/// <summary>
		/// Internal so that only the combo can create a layout, which ties each layout to that
		/// combo's render state from the start.
		/// </summary>
		internal DropDownLayout(RenderProps rp)
		{
			this.rp = rp;
		}

		#region Appearance

		/// <summary>
		/// Gets or sets a value indicating the width of the combo dropdown
		/// (<see cref="Infragistics.WebUI.WebCombo.DropDownLayout"/> object). 
		/// The dropdown width can be specified only in pixels as an Integer value, 
		/// or as a percentage of the entire HTML page width.
		/// </summary>
		/// <returns>A <see cref="System.Web.UI.WebControls.Unit"/> object that represents 
		/// the width of the control. The default value is 325 pixels.</returns>
		/// <exception cref="System.ArgumentException">The width specified in the assignment 
		/// statement was a negative value.</exception>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit),"325px")]
		[LocalizedDescription("LD_DropDownLayout_P_DropDownWidth")]
		[NotifyParentProperty(true)]
		public Unit DropdownWidth
		{
			// Width and height live on the render state itself rather than on the inner grid's
			// layout, unlike the grid options further down.
			get { return rp.DropdownWidth; }
			set { rp.DropdownWidth = value; }
		}
		/// <summary>
		/// Gets or sets a Unit value representing the height of the combo dropdown
		///  (<see cref="Infragistics.WebUI.WebCombo.DropDownLayout"/> object). 
		/// The dropdown height can be specified only in pixels, as an Integer value, or 
		/// as a percentage of the entire HTML page height.
		/// </summary>
		/// <returns>A <see cref="System.Web.UI.WebControls.Unit"/> 
		/// object that represents the height of the control. The default value is 130 pixels.</returns>
		/// <exception cref="System.ArgumentException">The height specified in 
		/// the assignment statement was a negative value.</exception>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit),"130px")]
		[LocalizedDescription("LD_DropDownLayout_P_DropDownHeight")]
		[NotifyParentProperty(true)]
		public Unit DropdownHeight
		{
			// Stored next to the width on the render state, so changing the grid's layout has no
			// effect on the dropdown's height.
			get { return rp.DropdownHeight; }
			set { rp.DropdownHeight = value; }
		}

		#endregion // Appearance

		#region Behaviors

		/// <summary>
		/// Gets or sets a value indicating whether end users can resize the columns in the WebCombo control’s
		/// dropdown. 
		/// See <see cref="AllowSizing"/> enum for members.
		/// </summary>
		/// <returns>One of the AllowSizing enumeration values. Default is <c>AllowSizing.Free</c>.</returns>
		/// <remarks>
		/// <p>You can use the AllowSizing property to enable or disable sizing at the Grid level.</p>
		/// <p class="below24b1"><b>Note</b>&nbsp;&nbsp;Scrolling is supported in Internet Explorer 4.x and later, and during 
		/// a partial postback in all supported browsers. In other browsers, when the width specified for a column header 
		/// exceeds the width of a scrollable window, the overflow is hidden, but is not scrollable.</p>
		/// <p>Note that if CSS is disabled, the AllowSizing property does not work.</p>
		/// <p class="note"><b>Note</b> You should use <b>AllowSizing.Fixed</b> with the 
		/// <see cref="Infragistics.WebUI.WebCombo.WebCombo.BaseTableName"/> property.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSizing.Free)]
		[LocalizedDescription("LD_DropDownLayout_P_AllowColSizing")]
		[NotifyParentProperty(true)]
		public AllowSizing AllowColSizing
		{
			// Writes the grid-wide default, so a column with its own sizing setting keeps it and
			// only columns left at default follow this value.
			get { return rp.grid.DisplayLayout.AllowColSizingDefault; }
			set { rp.grid.DisplayLayout.AllowColSizingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether or not end users can adjust the height of the rows.
		/// See <see cref="AllowSizing"/> enum for members.
		/// </summary>
		/// <returns>One of the AllowSizing enumeration values. Default is <c>AllowSizing.Free</c>.</returns>
		/// <remarks>
		/// <p>You can use the AllowRowSizing property to enable or disable row sizing at the Grid level.</p>
		/// <p class="below24b1"><b>Note</b>&nbsp;&nbsp;If CSS is disabled, the AllowRowSizing property does not work.</p>		
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSizing.Free)]
		[LocalizedDescription("LD_DropDownLayout_P_AllowRowSizing")]
		[NotifyParentProperty(true)]
		public AllowSizing AllowRowSizing
		{
			// Shares the same grid setting as RowSizing below; the two properties are aliases, and
			// setting one changes what the other returns.
			get { return rp.grid.DisplayLayout.RowSizingDefault; }
			set { rp.grid.DisplayLayout.RowSizingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether end users can sort the columns in the grid. See 
		/// <see cref="AllowSorting"/> enum for members.
		/// </summary>
		/// <returns>One of the AllowSorting enumeration values. Default is <c>AllowSorting.Yes</c>.</returns>
		/// <remarks>
		/// <p>When the AllowSorting property is set to 
		/// <c>AllowSorting.OnClient</c> any column that has the 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridColumn.AllowRowFiltering" /> property set to 
		/// <c>False</c> can be sorted on the client. Columns with the 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridColumn.AllowRowFiltering" /> property set to 
		/// <c>Default</c> or <c>True</c> are sorted on the server. When the grid is bound to an XML data island, 
		/// you typically want to sort on the client.</p>
		/// <p class="below24b1"><b>Note</b>&nbsp;&nbsp;You can disable sorting of a specific column by setting the column’s 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridColumn.AllowSorting" /> property to a value other then <c>Default</c>.</p>
		/// <p class="below24b1"><b>Note</b>&nbsp;&nbsp;Client sorting is supported in Internet Explorer 4.x and later. Browsers that do not 
		/// support client sorting automatically sort the grid on the server.</p>
		/// <p class="below24b1"><b>Note</b>&nbsp;&nbsp;If CSS is disabled, the AllowSorting property will not work.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSorting.Yes)]
		[LocalizedDescription("LD_DropDownLayout_P_AllowSorting")]
		[NotifyParentProperty(true)]
		public AllowSorting AllowSorting
		{
			// Sets the default for the whole grid; a column whose own AllowSorting is not Default
			// overrides it.
			get { return rp.grid.DisplayLayout.AllowSortingDefault; }
			set { rp.grid.DisplayLayout.AllowSortingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the grid automatically creates a column for each data field
		/// in the grid's underlying data source.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_DropDownLayout_P_AutoGenerateColumns")]
		[NotifyParentProperty(true)]
		public bool AutoGenerateColumns
		{
			// Passed straight to the grid, which decides whether columns are built from the data
			// source when it binds.
			get { return rp.grid.DisplayLayout.AutoGenerateColumns; }
			set { rp.grid.DisplayLayout.AutoGenerateColumns = value; }
		}
		/// <summary>
		/// Gets or sets a value that determines the amount of interaction that a user can invoke by clicking on a header. See 
		/// <see cref="HeaderClickAction"/> enum for members.
		/// </summary>
		/// <returns>One of the HeaderClickAction enumeration values. Default is <c>Select</c>.</returns>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(HeaderClickAction.Select)]
		[LocalizedDescription("LD_DropDownLayout_P_HeaderClickAction")]
		[NotifyParentProperty(true)]
		public HeaderClickAction HeaderClickAction
		{
			// Sets the grid-wide default for what a header click does.
			get { return rp.grid.DisplayLayout.HeaderClickActionDefault; }
			set { rp.grid.DisplayLayout.HeaderClickActionDefault = value; }
		}
		#endregion

		#region Layout

		/// <summary>
		/// Gets or sets a value indicating whether cell borders are drawn collapsed or separate. See 
		/// <see cref="BorderCollapse"/> enum for members.
		/// </summary>
		/// <returns>One of the BorderCollapse enumeration values. Default is <c>Collapse</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(BorderCollapse.Collapse)]
		[LocalizedDescription("LD_DropDownLayout_P_BorderCollapse")]
		[NotifyParentProperty(true)]
		public BorderCollapse BorderCollapse
		{
			// Grid-wide default; the grid applies it when it renders its table borders.
			get { return rp.grid.DisplayLayout.BorderCollapseDefault; }
			set { rp.grid.DisplayLayout.BorderCollapseDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating the amount of space relative to cell contents. If you specify only 
		/// <see cref="CellPadding"/>, the same amount of padding is applied to every cell in the grid.
		/// </summary>
		/// <returns>An <see cref="System.Int32"/> indicating the space between cell contents and cell borders.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[LocalizedDescription("LD_DropDownLayout_P_CellPadding")]
		[NotifyParentProperty(true)]
		public int CellPadding
		{
			// Grid-wide default padding in pixels, applied to every cell that has no padding of
			// its own.
			get { return rp.grid.DisplayLayout.CellPaddingDefault; }
			set { rp.grid.DisplayLayout.CellPaddingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value that indicates the space between cells in a grid.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[LocalizedDescription("LD_DropDownLayout_P_CellSpacing")]
		[NotifyParentProperty(true)]
		public int CellSpacing
		{
			get { return rp.grid.DisplayLayout.CellSpacingDefault; }
			set { rp.grid.DisplayLayout.CellSpacingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the column footers are displayed in
		/// the grid during postbacks or if they are only visible when they are flagged on with client-side code. See <see cref="ShowMarginInfo"/> enum for members.
		/// </summary>
		/// <returns>One of the ShowMarginInfo enumeration values. Default is <c>No</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(ShowMarginInfo), "No")]
		[LocalizedDescription("LD_DropDownLayout_P_ColFootersVisible")]
		[NotifyParentProperty(true)]
		public ShowMarginInfo ColFootersVisible
		{
			// Grid-wide default for footer visibility; per-band settings can override it.
			get { return rp.grid.DisplayLayout.ColFootersVisibleDefault; }
			set { rp.grid.DisplayLayout.ColFootersVisibleDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the column headers are displayed in
		/// the grid during postbacks or if they are only visible when they are flagged on with client-side code. See <see cref="ShowMarginInfo"/> enum for members.
		/// </summary>
		/// <returns>One of the ShowMarginInfo enumeration values. Default is <c>Yes</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(ShowMarginInfo), "Yes")]
		[LocalizedDescription("LD_DropDownLayout_P_ColHeadersVisible")]
		[NotifyParentProperty(true)]
		public ShowMarginInfo ColHeadersVisible
		{
			// Grid-wide default for header visibility; per-band settings can override it.
			get { return rp.grid.DisplayLayout.ColHeadersVisibleDefault; }
			set { rp.grid.DisplayLayout.ColHeadersVisibleDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating the default width of a column. The width can be specified only in pixels 
		/// or as a percentage of the parent container width. You can override this at the 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridColumn"> column level</see>.
		/// </summary>
		/// <returns>A <see cref="System.Web.UI.WebControls.Unit"/> 
		/// object that represents the width of the column. The default value is 100 pixels.</returns>
		/// <exception cref="System.ArgumentException">The width specified in the assignment 
		/// statement was a negative value.</exception>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit),"100px")]
		[LocalizedDescription("LD_DropDownLayout_P_ColWidthDefault")]
		[NotifyParentProperty(true)]
		public Unit ColWidthDefault
		{
			// Columns that give their own width override this default.
			get { return rp.grid.DisplayLayout.ColWidthDefault; }
			set { rp.grid.DisplayLayout.ColWidthDefault = value; }
		}
		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents 
		/// the display attributes for footers.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_FooterStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle FooterStyle
		{
			// Get only: callers change the grid's own style object in place instead of replacing
			// it, which is why it is serialized as content.
			get { return rp.grid.DisplayLayout.FooterStyleDefault; }
		}

		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents 
		/// the display attributes for the frame.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter (typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]		
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_FrameStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle FrameStyle
		{
			// Returns the grid's own frame style object, so edits made through it go straight to
			// the grid.
			get { return rp.grid.DisplayLayout.FrameStyle; }
		}
		/// <summary>
		/// Gets or sets a value indicating which lines are visible in a grid. See <see cref="UltraGridLines"/>.
		/// </summary>
		/// <returns>One of the UltraGridLines enumeration values. Default is <c>Both</c>.</returns>
		/// <remarks>
		/// The GridLines property determines how the Grid displays horizontal and vertical lines 
		/// between rows and columns. You can specify any of the UltraGridLines enumeration values. 
		/// By default, the Grid displays both horizontal and vertical lines.
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(UltraGridLines), "Both")]
		[LocalizedDescription("LD_DropDownLayout_P_GridLines")]
		[NotifyParentProperty(true)]
		public UltraGridLines GridLines
		{
			get { return rp.grid.DisplayLayout.GridLinesDefault; }
			set { rp.grid.DisplayLayout.GridLinesDefault = value; }
		}

		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents 
		/// the display attributes for headers.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_HeaderStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle HeaderStyle
		{
			// Returns the grid's live header style; there is no setter, so the object can be
			// changed but never swapped out.
			get { return rp.grid.DisplayLayout.HeaderStyleDefault; }			
		}
		/// <summary>
		/// Gets or sets the URL for image files generated at run time, such as images for expand 
		/// indicators and images for the in-place edit buttons.
		/// </summary>
		/// <returns>An <see cref="Infragistics.WebUI.UltraWebGrid.ImageUrls"/> object.</returns>
		/// <remarks>
		/// <p>If you do not specify the URL properties, the Grid uses its current physical path. 
		/// Since the application root is always the physical path to the AspNet_Client folder, 
		/// you must set this property to the physical path to the application root if image files 
		/// are stored outside of the AspNet_Client folder. The default for 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.ImageUrls.AppRoot"/> is an empty string, 
		/// which causes the Grid to use the path to the AspNet_Client folder.
		/// </p>
		/// <p class="note"><b>Note:</b> If CSS style is disabled, the n ImageUrls property does not work.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter (typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[LocalizedDescription("LD_DropDownLayout_P_ImageUrls")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.ImageUrls ImageUrls
		{
			// Hidden from the property grid while still persisted as inner content; Images below
			// is the browsable one.
			get { return rp.grid.DisplayLayout.ImageUrls; }
			set { rp.grid.DisplayLayout.ImageUrls = value; }
		}

		/// <summary>
		/// Gets or sets the URL for image files generated at run-time for such things as expand indicators and 
		/// images for the In-Place Edit buttons.
		/// </summary>
		/// <returns>An <see cref="Infragistics.WebUI.UltraWebGrid.ImageUrlsEx"/> object.</returns>
		/// <remarks>
		/// <p>If you do not specify the URL properties, the UltraWebGrid uses its current physical path. 
		/// Since the application root is always the physical path to the 
		/// &lt;Drive Letter&gt;Inetpub\wwwroot\aspnet_client\Infragistics\ or 
		/// &lt;Drive Letter&gt;Inetpub\wwwroot\aspnet_client\Pelvalio\ directory, 
		/// you must set this property to the physical path to the application root if image files 
		/// are stored outside of the above mentioned directories. The default for 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.ImageUrlsEx.AppRoot">ImageUrlsEx.AppRoot</see> 
		/// is an empty string, which causes the grid to use the path to the above mentioned directories.
		/// </p>
		/// <p class="note"><b>Note:</b> If CSS style is disabled, the ImageUrls property does not work.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter (typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_DropDownLayout_P_ImageUrls")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.ImageUrlsEx Images
		{
			// Shows the same settings through the newer ImageUrlsEx type, and the grid still reads
			// and stores it.
			get { return rp.grid.DisplayLayout.Images; }
			set { rp.grid.DisplayLayout.Images = value; }
		}
		/// <summary>
		/// Gets or sets the URL to the JavaScript file to be used by the grid for client-side features.
		/// </summary>
		/// <returns>A <see cref="System.String"/> value indicating the URL of the JavaScript file. The default is null(<c>Empty</c> for VS.Net design-time serialization).</returns>
		/// <remarks>
		/// <p>If you do not specify this URL, the grid assumes that the grid.js file is
		/// in the same directory as the web form that contains the grid and tries to reference it directly by 
		/// including it in the HTML it sends to the browser. The grid.js file is the only JavaScript file that 
		/// can contain client-side code.</p>
		/// <p>Typically, when you install the grid, the installation program automatically places 
		/// JavaScript files in a physical directory on your disk below the directory to which Visual Studio 
		/// .NET installs all files. The physical directory 
		/// is named __Grid2, where (the filename format is grid.ver.js) and, 
		/// for example, the physical path might be: 
		/// C:\Inetpub\wwwroot\aspnet_client\Pelvalio\WebUltraGrid2\WebUltraGrid.v2.0.js. 
		/// For more information on deployment options, see the External Files discussion in Chapter 3, 
		/// "Installation and Deployment Issues" in the UltraWebGrid Developer's Guide.</p>
		/// <p class="note">If CSS styles are not enabled, the 
		/// <see cref="Infragistics.WebUI.UltraWebGrid.DisplayLayout"/> object's 
		/// JavaScriptFileName property does not work.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileName")]
		[NotifyParentProperty(true)]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))]	
		public string JavaScriptFileName
		{
			// Null leaves the grid to find its script file on its own; the value is passed through
			// unchanged.
			get { return rp.grid.DisplayLayout.JavaScriptFileName; }
			set { rp.grid.DisplayLayout.JavaScriptFileName = value; }
		}
		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.Pager"/> object, which represents 
		/// attributes of the pagers.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.Pager"/> object.</returns>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter (typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_DropDownLayout_P_Pager")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.Pager Pager
		{
			// Returns the grid layout's pager and has no setter, so paging is set up on this
			// object rather than by assigning a new one.
			get { return rp.grid.DisplayLayout.Pager; }
		}
		/// <summary>
		/// Gets or sets the maximum number of rows the grid can have during a postback.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(50)]
		[LocalizedDescription("LD_DropDownLayout_P_RowsRange")]
		[NotifyParentProperty(true)]
		public int RowsRange
		{
			// Passed straight to the grid, which limits how many rows it sends on each request.
			get { return rp.grid.DisplayLayout.RowsRange; }
			set { rp.grid.DisplayLayout.RowsRange = value; }
		}

		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents the 
		/// display attributes for alternate rows.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_RowAlternateStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle RowAlternateStyle
		{
			// The grid renders this style only when RowAlternateStyling is on.
			get { return rp.grid.DisplayLayout.RowAlternateStyleDefault; }
		}
		/// <summary>
		/// Gets or sets a value that indicates whether the alternate rows have a different look from the standard rows. 
		/// You can modify the display options using the <c>RowAlternateStyle</c> property. 
		/// </summary>
		[DefaultValue(Infragistics.WebUI.Shared.DefaultableBoolean.True)]
		[LocalizedDescription("LD_DropDownLayout_P_RowAlternateStyling")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.Shared.DefaultableBoolean RowAlternateStyling
		{
			// DefaultableBoolean, so NotSet lets the grid fall back on its own rule instead of
			// forcing on or off.
			get { return rp.grid.DisplayLayout.RowAlternateStylingDefault; }
			set { rp.grid.DisplayLayout.RowAlternateStylingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating the default height of a row. The height can be specified 
		/// only in pixels or as a percentage of the parent container height. You can override this at the 
		/// column level.
		/// </summary>
		/// <returns>A <see cref="System.Web.UI.WebControls.Unit"/> 
		/// object that represents the height of the row.</returns>
		/// <exception cref="System.ArgumentException">He height specified in 
		/// the assignment statement was a negative value.</exception>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[LocalizedDescription("LD_DropDownLayout_P_RowHeightDefault")]
		[NotifyParentProperty(true)]
		public Unit RowHeightDefault
		{
			// An empty Unit, which is the attribute default, leaves row height up to the browser.
			get { return rp.grid.DisplayLayout.RowHeightDefault; }
			set { rp.grid.DisplayLayout.RowHeightDefault = value; }
		}
		/// <summary>
		/// Gets or sets value that indicates whether row selectors are visible. A row selector represents the row in the grid. 
		/// See <see cref="RowSelectors"/> enum for members.
		/// </summary>
		/// <returns>One of the RowSelectors enumeration values. Default is <c>Yes</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(RowSelectors.Yes)]
		[LocalizedDescription("LD_DropDownLayout_P_RowSelectors")]
		[NotifyParentProperty(true)]
		public RowSelectors RowSelectors
		{
			get { return rp.grid.DisplayLayout.RowSelectorsDefault; }
			set { rp.grid.DisplayLayout.RowSelectorsDefault = value; }
		}
		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents 
		/// the display attributes for row selectors
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_RowSelectorStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle RowSelectorStyle
		{
			get { return rp.grid.DisplayLayout.RowSelectorStyleDefault; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether or not end users can adjust the height of the rows.
		/// See <see cref="AllowSizing"/> enum for members.
		/// </summary>
		/// <returns>One of the AllowSizing enumeration values. Default is <c>AllowSizing.Free</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(AllowSizing.Free)]
		[LocalizedDescription("LD_DropDownLayout_P_RowSizing")]
		[NotifyParentProperty(true)]
		public AllowSizing RowSizing
		{
			// Same grid setting as AllowRowSizing; it only appears in a different designer
			// category.
			get { return rp.grid.DisplayLayout.RowSizingDefault; }
			set { rp.grid.DisplayLayout.RowSizingDefault = value; }
		}
		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> 
		/// object, which represents the display attributes for data rows.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_RowStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle RowStyle
		{
			// Live grid style object; there is no setter, so change its members in place.
			get { return rp.grid.DisplayLayout.RowStyleDefault; }
		}
		/// <summary>
		/// Gets or sets a <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object, which represents 
		/// the display attributes for selected rows.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.GridItemStyle"/> object.</returns>
		[LocalizedCategory("LC_Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DropDownLayout_P_SelectedRowStyle")]
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.UltraWebGrid.GridItemStyle SelectedRowStyle
		{
			get { return rp.grid.DisplayLayout.SelectedRowStyleDefault; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the Grid should be 508 compliant providing 
		/// support for users who require assistive technologies, such as screen readers.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_DropDownLayout_P_Section508Compliant")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool Section508Compliant
		{
			// Passed through; the grid uses it to change its markup for assistive technology.
			get { return rp.grid.DisplayLayout.Section508Compliant; }
			set { rp.grid.DisplayLayout.Section508Compliant = value; }
		}
		/// <summary>
		/// Gets or sets a value that indicates whether margins should stay within tags even during scrolling.
		/// </summary>
		/// <returns>One of the StationaryMargins enumeration values. Default is <c>None</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(StationaryMargins.None)]
		[LocalizedDescription("LD_DropDownLayout_P_StationaryMargins")]
		[NotifyParentProperty(true)]
		public StationaryMargins StationaryMargins
		{
			get { return rp.grid.DisplayLayout.StationaryMargins; }
			set { rp.grid.DisplayLayout.StationaryMargins = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether the size of the grid is determined according to the content in the grid or by 
		/// the height and width settings.
		/// See <see cref="TableLayout"/> enum for members.
		/// </summary>
		/// <returns>One of the TableLayout enumeration values. Default is <c>Auto</c>.</returns>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TableLayout.Auto)]
		[LocalizedDescription("LD_DropDownLayout_P_TableLayout")]
		[NotifyParentProperty(true)]
		public TableLayout TableLayout
		{
			// Auto sizes the table from its content; other values size it from the set dimensions.
			get { return rp.grid.DisplayLayout.TableLayout; }
			set { rp.grid.DisplayLayout.TableLayout = value; }
		}
		#endregion

		#region misc

		/// <summary>
		/// Converts the UIN value to a <see cref="System.String"/>.
		/// </summary>
		/// <returns>A <c>String</c> that represents the current UIN.</returns>
		public override string ToString()
		{
			// Returns an empty string so the designer shows nothing beside the expandable property
			// instead of the type name.
			return "";
		}

		/// <summary>
		/// Hidden from both IntelliSense and the property grid, but still read and written on the
		/// render state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string Version
		{
			get	{ return rp.Version; }
			set { rp.Version = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		public string BaseTableName
		{
			// Stored on the render state, not the grid; the AllowColSizing notes advise Fixed
			// sizing when this is set.
			get { return rp.BaseTableName; }
			set { rp.BaseTableName = value; }
		}
		
		[NotifyParentProperty(true)]
		[DefaultValue(Infragistics.WebUI.Shared.DefaultableBoolean.False)]
		public Infragistics.WebUI.Shared.DefaultableBoolean SortCaseSensitiveDefault
		{
			get { return rp.grid.DisplayLayout.SortCaseSensitiveDefault; }
			set { rp.grid.DisplayLayout.SortCaseSensitiveDefault = value; }
		}
		
		
		/// <summary>
		/// Maps the grid's wider enum onto two values: any grid setting other than NotSet reads
		/// back as Accumulative.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ComboLoadOnDemandType.Synchronous)]
		public ComboLoadOnDemandType XmlLoadOnDemandType
		{
			get { 
				// Only NotSet counts as Synchronous; every other grid value is reported as
				// Accumulative.
				if ( rp.grid.DisplayLayout.XmlLoadOnDemandType == Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.NotSet )
					return ComboLoadOnDemandType.Synchronous;
				return ComboLoadOnDemandType.Accumulative;
			}
			set { 
				// Any value other than Accumulative clears the grid setting to NotSet, so a value
				// that is neither of these is stored as Synchronous.
				if ( value == ComboLoadOnDemandType.Accumulative )
					rp.grid.DisplayLayout.XmlLoadOnDemandType = Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.Accumulative;
				else 
					rp.grid.DisplayLayout.XmlLoadOnDemandType = Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.NotSet;
			}
		}
		#endregion
	}
	#endregion
}
