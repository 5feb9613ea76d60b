using System;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Encapsulates the Header appearance for the WebPanel
	/// </summary>
    public class HeaderAppearance : WebComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderAppearance"/> class. 
        /// </summary>
        public HeaderAppearance(WebControl parentControl) : this(parentControl, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderAppearance"/> class.
        /// </summary>
        /// <param name="parentControl">The parent control</param>
        /// <param name="isTrackingViewState">whether or not this is tracking the viewstate</param>
        public HeaderAppearance(WebControl parentControl, bool isTrackingViewState)
        {
            if ( isTrackingViewState )
            {
                this.TrackViewState();
            }
            this.parentControl = parentControl;
        }

        /// <summary>
        /// Gets or sets the parent control
        /// </summary>
        private WebControl ParentControl
        {
            get
            {
                return this.parentControl;
            }
            set
            {
                this.parentControl = value;
            }
        }
        #region Style
        /// <summary>
        /// Specifies the style that is applied to the header.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LD_HeaderAppearance_P_Style")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Infragistics.WebUI.Shared.Style Style
        {
            get
            {
                // The style is created on first access and tracks view state from the start when
                // this object already does, so values set on it afterwards are saved.
                if (null == this.style)
                {
                    this.style = new Infragistics.WebUI.Shared.Style(this.IsTrackingViewState);
                }
                return this.style;
            }
        }

        /// <summary>
        /// Returns whether the style should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeStyle()
        {
            // Style and Styles return the same object; only Styles is persisted, so the style is
            // written once, as an inner property.
            return false;
        }

		/// <summary>
		/// Method to reset the style.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public void ResetStyle()
        {
            this.Style.Reset();
        }

		/// <summary>
		/// Gets the header style.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_HeaderAppearance_P_Style")]
        public Infragistics.WebUI.Shared.Style Styles
        {
            get
            {
                return this.Style;
            }
        }

        /// <summary>
        /// Returns true if the header contains style properties that should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerializeStyles()
        {
            // Reading the field first keeps this check from creating a style as a side effect.
            return (null != this.style && !this.Style.IsEmpty());
        }

		/// <summary>
		/// Resets the header style attributes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public void ResetStyles()
        {
            this.ResetStyle();
        }
        #endregion Style		
		
		#region Base class overrides

		/// <summary>
		/// Returns whether the state should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerialize()
        {
            // Only the style decides; entries in this object's own ViewState are not considered.
            return (this.ShouldSerializeStyles());
        }


		/// <summary>
        /// Resets this object to its default values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override void Reset()
        {
            base.Reset();

            // ResetStyle goes through the Style property, so it creates the style if none exists
            // yet.
            this.ResetStyle();
        }

		/// <summary>
		/// Gets the serialized view state of the control.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Object"/> that represents the state of the control. 
		/// </returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
		public override object SaveViewState()
		{
			Object baseState = base.SaveViewState();
			
			// A Pair is always returned, with null in Second when the style is absent or empty;
			// LoadViewState relies on that shape.
			return new Pair(baseState, 
				this.style != null && !this.style.IsEmpty() ? ((IStateManager)this.style).SaveViewState() : null );
        }

        /// <summary>
        /// Loads the serialized view state of the control.
        /// </summary>
        /// <param name="state">An <see cref="T:System.Object"/> that represents the control state to be restored.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override void LoadViewState(object state)
        {
            // State that is not a Pair, including null, is ignored and nothing is loaded.
            Pair pair = state as Pair;

            if (pair != null)
            {
				base.LoadViewState(pair.First);
                // Going through Style creates the style on demand, so saved style values are
                // restored even when no style existed before load.
                if (pair.Second != null)
                {
                    ((IStateManager)this.Style).LoadViewState(pair.Second);
                }
            }
        }

		/// <summary>
        /// Enables the tracking of the ViewState for the common style properties of this object.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
		public override void TrackViewState()
        {
			// A style created later picks up tracking in the Style getter, so only an existing one
			// needs it here.
			base.TrackViewState();

			// only track if it has been created.
			if ( null != this.style  )
            {
                ((IStateManager)this.Style).TrackViewState();
            }
        }
		#endregion Base class overrides

		private Infragistics.WebUI.Shared.Style style = null;
        private WebControl parentControl;

        /// <summary>
        /// Returns the string representation of the control.
        /// </summary>
        public override string ToString()
		{
			return (this.ShouldSerialize() ? SR.GetString("LS_HasData") : string.Empty);
		}
    }
}
