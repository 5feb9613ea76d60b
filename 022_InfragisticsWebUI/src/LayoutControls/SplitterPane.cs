namespace Infragistics.Web.UI.LayoutControls
{
	using System;
	using System.ComponentModel;
    using System.Globalization;
    using System.Web.UI;
	using System.Web.UI.WebControls;

	#region SplitterPane

	/// <summary>
	/// Splitter pane -- a content pane that is resizable and collapsible -- used only in the Splitter object.
	/// </summary>
	public class SplitterPane : ContentPane
	{
		#region Member Variables

		/// <summary>
		/// This value is sent to the client as "margin" only when it is positive.
		/// </summary>
		internal int MarginFlag;
		/// <summary>
		/// This value is sent as "size" only when it is non-empty.
		/// </summary>
		internal string InitialSize = string.Empty;

		#endregion //Member Variables

		#region Public Properties

		/// <summary>
		/// Gets/sets the visibility of the pane; hidden from the property browser
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		/// <summary>
		/// Returns or sets the name of a cascading style sheet (CSS) class for the HTML &lt;div&gt; that defines the ContentPane. 
		/// This property specifies the class associated with appearance and layout for the pane's HTML element.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		public string CssClass
		{
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}

		/// <summary>
		/// Gets/sets a boolean value which will indicate if content pane is collapsed (takes on a size of 0).  Typically, when setting the collapsed property to true in markup, 
		/// only one other property (apart from the property pair(data and view state backers) corresponding to this one) will be set in markup:  Size - which if using one of the vendors
		/// provided collapse button images, should be set to 20 for a width, for a vertical orientation or 15 for a height for a horizontal orientation
		/// </summary>
        [LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Collapsed
		{
			// Slots 5 to 10 are positional properties shared with the client. PropCount (11) must
			// stay above the highest slot used.
			get { return GetValue((int)Framework.SplitterPaneProps.Collapsed, false); }
			set { this.SetValue((int)Framework.SplitterPaneProps.Collapsed, value); }
		}

		/// <summary>
		/// Gets/sets which direction the splitter pane object expands or collapses toward.  At design time the control will only attempt to code skeleton html markup
		/// which could be used for rendering an expand or collapse button, matching the direction, size and resource path entered.  It is up to the developer at this point
		/// to add the functionality to the EXPAND or COLLAPSE buttons.
		/// NOTE:  A splitter pane can at most have one expand/collapse button;  Setting this property to CollapseDirection.Both is undefined
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		[NotifyParentProperty(true)]
		[DefaultValue(CollapseDirection.None)]
		public CollapseDirection CollapsedDirection
		{
			// This is stored as an integer, so the default 0 must equal CollapseDirection.None.
			get { return (CollapseDirection)GetValue((int)Framework.SplitterPaneProps.CollapseDirection, 0); }
			set { this.SetValue((int)Framework.SplitterPaneProps.CollapseDirection, value); }
		}

		/// <summary>
		/// Gets/sets a boolean value indicating if the splitter pane can be resized when their is splitter bar positioned between any two or more panes
		/// </summary>
        [LocalizedDescription("LD_SplitterPane_P_Locked")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Locked
		{
			get { return GetValue((int)Framework.SplitterPaneProps.Locked, false); }
			set { this.SetValue((int)Framework.SplitterPaneProps.Locked, value); }
		}
		
		/// <summary>
		/// Gets/set the maximum size of the pane (non-negative integer).  This value should be used in conjunction with the Size and MinSize properties set in pixels or percent.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit MaxSize
		{
			get { return GetValue((int)Framework.SplitterPaneProps.MaxSize, Unit.Empty, false); }
			set {
                    // An empty Unit skips validation and clears the stored value to an empty
                    // string.
                    if (!value.IsEmpty)
                    {
                        if (value.Value < 0)
                            throw new System.ArgumentException("SplitterPane.MaxSize property can not be set to negative value");
                        // Only pixel and percent units are accepted. For example, "2em" throws,
                        // while "50%" and "200px" are stored.
                        if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
                            throw new System.ArgumentException("SplitterPane.MaxSize property can not be set only to UnitType Pixel or Percentage");
                    }

					// The invariant culture keeps the stored text, such as "12.5%", parseable
					// whatever the server culture is.
					SetValue((int)Framework.SplitterPaneProps.MaxSize, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture) ); 
				}
		}

		/// <summary>
		/// Gets/set the minimum size of the pane (non-negative integer).  This value should be used in conjunction with the Size and MaxSize properties set in pixels or percent.
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		[DefaultValue(typeof(Unit), "10px")]
		[NotifyParentProperty(true)]
		public Unit MinSize
		{
			// When nothing is stored, the minimum size reads as 10 pixels.
			get { return GetValue((int)Framework.SplitterPaneProps.MinSize, Unit.Pixel(10), false); }
			set {
                    if (!value.IsEmpty)
                    {
                        if (value.Value < 0)
                            throw new System.ArgumentException("SplitterPane.MinSize property can not be set to negative value");
                        if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
                            throw new System.ArgumentException("SplitterPane.MinSize property can not be set only to UnitType Pixel or Percentage");
                    }

					SetValue((int)Framework.SplitterPaneProps.MinSize, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture) ); 
				}
		}

		/// <summary>
		/// Gets/sets the initial size of the pane (non-negative integer)
		/// </summary>
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit Size
		{
			get { return GetValue((int)Framework.SplitterPaneProps.Size, Unit.Empty, false); }
			set {
                    // Negative values and units other than pixel or percent throw before anything
                    // is stored, leaving the old size in place.
                    if (!value.IsEmpty)
                    {
                        if (value.Value < 0)
                            throw new System.ArgumentException("SplitterPane.Size property can not be set to negative value");

                        if (!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
                            throw new System.ArgumentException("SplitterPane.Size property can not be set only to UnitType Pixel or Percentage");
                    }

					// The size is kept as invariant text. SplitterBot compares the Unit read back
					// here to detect SizeChanged.
					SetValue((int)Framework.SplitterPaneProps.Size, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture) ); 
				}
		}

		#endregion //Public Properties

		#region Base class overrides
		protected override int PropCount { get { return (int)Framework.SplitterPaneProps.Count; } }

		/// <summary>
		/// Override to insert values that the client needs immediately (following the constructor - in the initialize method).
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Client-only values go out ahead of the base properties, so the client has them when
			// it initializes.
			if (InitialSize.Length > 0)
				WriteClientOnlyProperty("size", InitialSize);

			if (MarginFlag > 0)
				WriteClientOnlyProperty("margin", MarginFlag);

			base.SaveClientProperties();
		}

		#endregion //Base class overrides
	}

    #endregion // SplitterPane

    #region SplitterPaneCollection
    /// <summary>
	/// Strong-typed collection of SplitterPane objects.
	/// </summary>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		#region Public Methods

		/// <summary>
        /// Adds a new SplitterPane to the collection.
		/// </summary>
		public SplitterPane Add() {
			// This cast relies on CreateLayoutPane producing a SplitterPane. Any other pane type
			// throws InvalidCastException here.
			SplitterPane pane = (SplitterPane)this.CreateLayoutPane();
			this.Add(pane);
			return pane;
		}

        /// <summary>
        /// Adds the specified <see cref="SplitterPane"/> to the collection.
        /// </summary>
        /// <param name="pane"></param>
        public void Add(SplitterPane pane)
        {
            this.InternalAdd(pane);
        }

        /// <summary>
        /// Inserts the specifed <see cref="SplitterPane"/> at the specified index. 
        /// </summary>
        public void Insert(int index, SplitterPane pane)
        {
            this.InternalInsert(index, pane);
        }

		/// <summary>
		/// Removed the specified SplitterPane from the collection.
		/// </summary>
        public new void Remove(SplitterPane pane)
        {
            base.Remove(pane);	
        }

		/// <summary>
		/// Finds the index of the specified SplitterPane.
		/// </summary>
        public new int IndexOf(SplitterPane pane)
        {
            return base.IndexOf(pane);
        }

		/// <summary>
		/// Returns whether a specific SplitterPane exists in the collection.
		/// </summary>
        public new bool Contains(SplitterPane pane)
        {
            return base.Contains(pane);
        }

		#endregion //Public Methods

        #region Indexer

        /// <summary>
        /// Gets or sets the SplitterPane from the collection.
        /// </summary>
        public new SplitterPane this[int index]
        {
            get
            {
                // Reading an item that is not a SplitterPane throws InvalidCastException.
                return (SplitterPane)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
        #endregion //Indexer

        #region Private Properties
        internal WebSplitter WebSplitter
		{
			// This returns null when the owning control is not a WebSplitter.
			get { return this.ControlMain as WebSplitter; }
		}

		#endregion //Private Properties
	}
	#endregion //SplitterPaneCollection
}
