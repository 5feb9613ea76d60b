namespace Infragistics.WebUI.WebCombo
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using Infragistics.WebUI.UltraWebGrid;
	
	/// <summary>
	/// Object that represents IE (5.5 and above) Expanding Visual Effects for the combo's dropdown. Can only be applied for CSS rendered combos.
	/// </summary>
	public class ExpandEffects : IStateManager
	{
		/// <summary>
		/// Kept apart from the bag, because the bag is created lazily and has to be told to track
		/// once it exists.
		/// </summary>
		private bool _isTrackingViewState;
		private StateBag _viewState;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExpandEffects()
		{}

		/// <summary>
		/// Gets or sets a value that determines which effect to use for expanding the combo dropdown. 	
		/// <seealso cref="Infragistics.WebUI.WebCombo.ExpandEffectType"/>
		/// </summary>
        [LocalizedDescription("LD_ExpandEffects_P_Type")]
        [NotifyParentProperty(true)]        
		[DefaultValue(ExpandEffectType.NotSet)]
		public ExpandEffectType Type
		{
			get
			{
				// A missing key means the value was never set, so the getter returns the same
				// default that DefaultValue declares.
				object o = ViewState["Type"];
				if(o == null)
					return Infragistics.WebUI.WebCombo.ExpandEffectType.NotSet;
				return (ExpandEffectType) o;
			}
			set
			{
				ViewState["Type"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the duration of the expanding effect in milliseconds
		/// </summary>
        [LocalizedDescription("LD_ExpandEffects_P_Duration")]
        [NotifyParentProperty(true)]        
		[DefaultValue(300)]
		public int Duration
		{
			get
			{
				// 300 is returned when the value was never stored, and this matches
				// DefaultValue(300) so the designer does not persist it.
				object o = ViewState["Duration"];
				if(o == null)
					return 300;
				return (int) o;
			}
			set
			{
				ViewState["Duration"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the opacity ( transparency ) of the dropdown during the effect. 100 to 0. The most transparent value is 0.
		/// </summary>
        [LocalizedDescription("LD_ExpandEffects_P_Opacity")]
        [NotifyParentProperty(true)]                        
		[DefaultValue(100)]
		public int Opacity
		{
			get
			{
				object o = ViewState["Opacity"];
				if(o == null)
					return 100;
				return (int) o;
			}
			set
			{
				ViewState["Opacity"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the shadow color of the dropdown during the effect. The default is a shiny gray.
		/// </summary>
		/// <remarks><c>ShadowWidth</c> must be more than 0 for this property to have effect.</remarks>
        [LocalizedDescription("LD_ExpandEffects_P_ShadowColor")]
        [NotifyParentProperty(true)]		
		[DefaultValue("")]
		public System.Drawing.Color ShadowColor
		{
			get
			{
				// The fallback LightGray does not match DefaultValue(""), so the designer may
				// treat LightGray as a non-default value.
				object o = ViewState["ShadowColor"];
				if(o == null)
					return System.Drawing.Color.LightGray;
				return (System.Drawing.Color) o;
			}
			set
			{
				ViewState["ShadowColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the shadow width of the dropdown during the effect. The default is 0 - no shadow. 10 - is fine.
		/// </summary>
        [LocalizedDescription("LD_ExpandEffects_P_ShadowWidth")]
        [NotifyParentProperty(true)]        		
		[DefaultValue(0)]
		public int ShadowWidth
		{
			get
			{
				object o = ViewState["ShadowWidth"];
				// The default is 0, and in that case ShadowColor has no effect.
				if(o == null)
					return 0;
				return (int) o;
			}
			set
			{
				ViewState["ShadowWidth"] = value;
			}
		}

		#region misc
		/// <summary>
		/// Converts the UIN value to a <see cref="System.String"/>.
		/// </summary>
		/// <returns>A <c>String</c> that represents the current UIN.</returns>
		public override string ToString()
		{
			return "";
		}

		#region IStateManager implementation

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				// Created on first use, so a combo whose effects were never touched saves null
				// state.
				if (_viewState == null)
				{
					_viewState = new StateBag(false);
					// If tracking started before the bag existed, it is turned on here; otherwise
					// values set now would not be saved.
					if (_isTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{			
			// A null saved state means nothing was stored, so the bag is not created just to load
			// nothing.
			if (savedState != null)
				((IStateManager)ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{

			// Reads the field, not ViewState, so saving never builds an empty bag.
			if (_viewState != null)
				return ((IStateManager)_viewState).SaveViewState();

			return null;

		}

		void IStateManager.TrackViewState()
		{
			// The flag is kept even when there is no bag yet, so that the lazy getter can start
			// tracking later.
			_isTrackingViewState = true;
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();
		}


		#endregion
		#endregion
	}
}
