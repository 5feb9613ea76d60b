using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	#region SplitterBar

	/// <summary>
	/// Provides properties for the splitter bar that divides the splitter panes.
	/// </summary>
	public class SplitterBar : ObjectBase
	{
		#region Private Vars

		/// <summary>
		/// View-state keys for the bar's CSS classes; each must be unique within this object.
		/// </summary>
		private const string CssClassID = "CB";
		private const string HoverCssClassID = "CBH";
		private const string PressedCssClassID = "CBP";
		private const string ShadowCssClassID = "CBS";
		private const string ShadowLimitCssClassID = "CBL";
		private const string CollapseButtonCssClassID = "CBC";
        private const string ThicknessCssClassID = "CBT";

		private SplitterButton _previousPaneButton;
		private SplitterButton _nextPaneButton;

		#endregion // Private Vars

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="SplitterBar"/>
		/// </summary>
		/// <param name="trackViewState">Specifies whether this instance should track its view state changes.</param>
		public SplitterBar(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion //Constructor

		#region CssClass

		/// <summary>
		/// The CSS class applied to the splitter bar.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_CssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get
			{
				return this.GetValue(CssClassID, string.Empty);
			}
			set
			{
				this.SetValue(CssClassID, value);
			}
		}

		#endregion //CssClass

		#region HoverCssClass

		/// <summary>
		/// The CSS class applied to the splitter bar when the mouse cursor is over it.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_HoverCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string HoverCssClass
		{
			get
			{
				return this.GetValue(HoverCssClassID, string.Empty);
			}
			set
			{
				this.SetValue(HoverCssClassID, value);
			}
		}

		#endregion //HoverCssClass

		#region PressedCssClass

		/// <summary>
		/// The CSS class applied to the splitter bar when it's clicked.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_PressedCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string PressedCssClass
		{
			get
			{
				return this.GetValue(PressedCssClassID, string.Empty);
			}
			set
			{
				this.SetValue(PressedCssClassID, value);
			}
		}

		#endregion //PressedCssClass

		#region ShadowCssClass

		/// <summary>
		/// The CSS class applied to the shadow that appears while resizing a pane.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_ShadowCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string ShadowCssClass
		{
			get
			{
				return this.GetValue(ShadowCssClassID, string.Empty);
			}
			set
			{
				this.SetValue(ShadowCssClassID, value);
			}
		}

		#endregion //ShadowCssClass

		#region ShadowLimitCssClass

		/// <summary>
		/// The CSS class applied to the shadow limit that appears while resizing a pane.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_ShadowLimitCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string ShadowLimitCssClass
		{
			get
			{
				return this.GetValue(ShadowLimitCssClassID, string.Empty);
			}
			set
			{
				this.SetValue(ShadowLimitCssClassID, value);
			}
		}

		#endregion //ShadowLimitCssClass

		#region CollapseButtonCssClass

		/// <summary>
		/// The CSS class applied to the button that collapses a pane.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_SplitterBar_P_CollapseButtonCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		public string CollapseButtonCssClass
		{
			get
			{
				return this.GetValue(CollapseButtonCssClassID, string.Empty);
			}
			set
			{
				this.SetValue(CollapseButtonCssClassID, value);
			}
		}

		#endregion //CollapseButtonCssClass

        #region ThicknessCssClass

        /// <summary>
        /// The CSS class applied to the splitter bar setter thickness.
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_SplitterBar_P_ThicknessCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        public string ThicknessCssClass
        {
            get
            {
                return this.GetValue(ThicknessCssClassID, string.Empty);
            }
            set
            {
                this.SetValue(ThicknessCssClassID, value);
            }
        }

        #endregion //ThicknessCssClass	

		#region CollapsePreviousPaneButton

		/// <summary>
		/// Gets the button that collapses the pane located above or to the left of the splitter bar.
		/// </summary>
		[LocalizedDescription("LD_SplitterBar_P_CollapsePreviousPaneButton")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public SplitterButton CollapsePreviousPaneButton
		{
			get
			{
				// Created on first read with the parent's tracking state, so the designer and
				// markup can set values without a null check.
				if (this._previousPaneButton == null)
					this._previousPaneButton = new SplitterButton(this.IsTrackingViewState);

				return this._previousPaneButton;
			}
		}

		/// <summary>
		/// Determines if the CollapsePreviousPaneButton property should be persisted.
		/// </summary>
		/// <returns>True if the CollapsePreviousPaneButton property should be persisted.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsePreviousPaneButton()
		{
			// Checks the field rather than the property, so asking does not create a button.
			return this._previousPaneButton != null && this._previousPaneButton.IsEmpty == false;
		}

		/// <summary>
		/// Resets the previous pane button to its initial state. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCollapsePreviousPaneButton()
		{
			if (this.ShouldSerializeCollapsePreviousPaneButton())
				this.CollapsePreviousPaneButton.Reset();
		}

		#endregion // CollapsePreviousPaneButton

		#region CollapseNextPaneButton

		/// <summary>
		/// Gets the button that collapses the pane located below or to the right of the splitter bar.
		/// </summary>
		[LocalizedDescription("LD_SplitterBar_P_CollapseNextPaneButton")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public SplitterButton CollapseNextPaneButton
		{
			get
			{
				if (this._nextPaneButton == null)
					this._nextPaneButton = new SplitterButton(this.IsTrackingViewState);

				return this._nextPaneButton;
			}
		}

		/// <summary>
		/// Determines if the CollapseNextPaneButton property should be persisted.
		/// </summary>
		/// <returns>True if the CollapseNextPaneButton property should be persisted.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapseNextPaneButton()
		{
			return this._nextPaneButton != null && false == this._nextPaneButton.IsEmpty;
		}

		/// <summary>
		/// Resets the next pane button to its initial state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCollapseNextPaneButton()
		{
			if (this.ShouldSerializeCollapseNextPaneButton())
				this.CollapseNextPaneButton.Reset();
		}

		#endregion // CollapseNextPaneButton

        #region IsEmpty Property

        /// <summary>
        /// Indicates if there is any data in this object. Used by serialization
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                if (!base.IsEmpty)
                    return false;

                // Both button checks use the fields, so a bar with no buttons created counts as
                // empty.
                return this.CssClass.Length == 0 && this.HoverCssClass.Length == 0 && this.PressedCssClass.Length == 0 &&
                    this.ShadowCssClass.Length == 0 && this.ShadowLimitCssClass.Length == 0 && this.CollapseButtonCssClass.Length == 0 &&
                    this.ThicknessCssClass.Length == 0 &&
                    this.ShouldSerializeCollapseNextPaneButton() == false && this.ShouldSerializeCollapsePreviousPaneButton() == false;
            }
        }

        #endregion //IsEmpty Property

		#region ToString

		/// <summary>
		/// Returns a string equivalent.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;

			// Get localized string
			string hasData = SR.GetString("LD_HasData");
			return hasData == null || hasData.Length == 0
				? "(Has Data)"
				: hasData;
		}

		#endregion //ToString

        #region LoadViewState

        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls to 
        /// use previously saved view state information.
        /// </summary>
        /// <param name="state">An object that represents the control state to restore.</param>
        protected override void LoadViewState(object state)
        {
            // Load the array state, and then pass array[0] to the base class.        
            object objectState = state;

            // The state is either an object[] of three: bar state, previous button and next
            // button, as written by SaveViewState, or the bar's own state alone.
            object[] arrayState = state as object[];

            if (arrayState != null)
            {
                // An array shorter than three items is ignored completely, including the bar's own
                // state.
                if ( arrayState.Length < 3 )
                    return;

                // The first element is the SplitterBar's state.
                objectState = arrayState[0];

                // 2nd element is previous pane button
                if (arrayState[1] != null)
                    ((IStateManager)this.CollapsePreviousPaneButton).LoadViewState(arrayState[1]);

                // 3rd element is next pane button
                if (arrayState[2] != null)
                    ((IStateManager)this.CollapseNextPaneButton).LoadViewState(arrayState[2]);


            }

            // Give base class its state.
            if (objectState != null)
                base.LoadViewState(objectState);
        }

        #endregion //LoadViewState

        #region SaveViewState

        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls to save 
        /// view state information.
        /// </summary>
        /// <returns>An object that represents the saved control state.</returns>
        protected override object SaveViewState()
        {
            object previousPaneButtonViewState = null;
            object nextPaneButtonViewState = null;

            object objectState = base.SaveViewState();

            if (this._previousPaneButton != null)
                previousPaneButtonViewState = ((IStateManager)this._previousPaneButton).SaveViewState();

            if (this._nextPaneButton != null)
                nextPaneButtonViewState = ((IStateManager)this._nextPaneButton).SaveViewState();

            // Wrap the state in an array only when a button has state, which keeps view state
            // small; LoadViewState accepts both shapes.
            if (previousPaneButtonViewState != null || nextPaneButtonViewState != null)
            {
                object[] arrayState = new object[3];

                // 1st element is splitter bar state
                arrayState[0] = objectState;

                // 2nd element is previous pane button object
                arrayState[1] = previousPaneButtonViewState;

                // 3rd element is next pane button object
                arrayState[2] = nextPaneButtonViewState;

                return arrayState;
            }
            else
            {
                return objectState;
            }
        }

        #endregion //SaveViewState

        #region TrackViewState

        /// <summary>
        /// Instructs the control to track changes made to its view state.
        /// </summary>
        protected override void TrackViewState()
        {
            ((IStateManager)this.CollapsePreviousPaneButton).TrackViewState();
            ((IStateManager)this.CollapseNextPaneButton).TrackViewState();

            // The buttons start tracking before the bar does. Reading the properties here creates
            // any button that is missing.
            base.TrackViewState();
        }

        #endregion //TrackViewState

        #region Reset
        internal override void Reset()
        {
            // The buttons are cleared before the base reset, and only when they hold data.
            this.ResetCollapsePreviousPaneButton();
            this.ResetCollapseNextPaneButton();

            base.Reset();
        }
        #endregion //Reset
	}

	#endregion // SplitterBar
}
