namespace Infragistics.WebUI.UltraWebListbar
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Collections;

	/// <summary>
	/// Class used to define the style of the HeaderStyle item. It can be specified on a 
	/// group or on individual groups.
	/// </summary>
    public class HeaderStyle : IStateManager
    {
		/// <summary>
        ///  The Style class describes the style of an HTML element. 
		/// </summary>
		internal Infragistics.WebUI.Shared.Style style;

		private bool isTrackingViewState;
		private StateBag _viewState;


		/// <summary>
		/// Initializes a new instance of the HeaderStyle class.
		/// </summary>
		public HeaderStyle()
		{
			this.style = new Infragistics.WebUI.Shared.Style();
		}

		/// <summary>
		/// Style of the Header
		/// </summary>
		[NotifyParentProperty(true), 
		 Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)), 
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		 LocalizedDescription("LD_HeaderStyle_P_Style")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.WebUI.Shared.Style Style
		{
			get
			{
				return this.style;
			}
			set
			{
				this.style = value;
			}
		}

		/// <summary>
		/// URL of the image.
		/// </summary>
		[UrlProperty(),
		 DefaultValue(""),
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_HeaderStyle_P_Image"),
		 LocalizedCategory("LC_Appearance"),
		 Browsable(false)]
		public string Image
		{
			get 
			{
				return (this.Images.HeaderImage.Url);
			}
			set 
			{
				this.Images.HeaderImage.Url = value;
			}
		}

		/// <summary>
		/// URL of the image of the expansion indicator.
		/// </summary>
		[UrlProperty(),
		 DefaultValue(""),
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_HeaderStyle_P_ExpansionIndicatorImage"),
		 LocalizedCategory("LC_Appearance"),
		 Browsable(false)]
		public string ExpansionIndicatorImage
		{
			get 
			{
				return (this.Images.ExpansionIndicatorImage.Url);
			}
			set 
			{
				this.Images.ExpansionIndicatorImage.Url = value;
			}
		}

		/// <summary>
		/// URL of the image of the corner.
		/// </summary>
		[UrlProperty(),
		 DefaultValue(""),
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_HeaderStyle_P_LeftCornerImage"),
		 LocalizedCategory("LC_Appearance")]
		public string LeftCornerImage
		{
			get 
			{
				return (this.Images.LeftCornerImage.Url);
			}
			set 
			{
				this.Images.LeftCornerImage.Url = value;
			}
		}

		/// <summary>
		/// URL of the image of the corner.
		/// </summary>
		[UrlProperty(),
		 DefaultValue(""),
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_HeaderStyle_P_RightCornerImage"),
		 LocalizedCategory("LC_Appearance")]
		public string RightCornerImage
		{
			get 
			{
				return (this.Images.RightCornerImage.Url);
			}
			set 
			{
				this.Images.RightCornerImage.Url = value;
			}
		}
		/// <summary>
		/// True only when the header has no image URL of any kind and no style, so there is nothing
		/// of its own to render or persist.
		/// </summary>
		internal bool IsEmpty
		{
			get
			{
				return !HasImage() && !HasLeftCorner() && !HasRightCorner() && !HasExpansionIndicator() && !HasStyle();
			}
		}

		/// <summary>
		/// The null check on the field comes first so that asking the question never creates an
		/// empty GroupHeaderImageUrls through the Images getter.
		/// </summary>
		internal bool HasImage()
		{
			if (this._images == null)
			{
				return false;
			}
			else
			{
				return (this.Image != null && this.Image.Length > 0);
			}
		}
		internal bool HasLeftCorner()
		{
			if (this._images == null)
			{
				return false;
			}
			else
			{
				return (this.LeftCornerImage != null && this.LeftCornerImage.Length > 0);
			}
		}
		internal bool HasRightCorner()
		{
			if (this._images == null)
			{
				return false;
			}
			else
			{
				return (this.RightCornerImage != null && this.RightCornerImage.Length > 0);
			}
		}
		internal bool HasExpansionIndicator()
		{
			if (this._images == null)
			{
				return false;
			}
			else
			{
				return (this.ExpansionIndicatorImage != null && this.ExpansionIndicatorImage.Length > 0);
			}
		}

		/// <summary>
		/// A CSS class alone makes a style count as set, even when Style.IsEmpty() reports no other
		/// attribute.
		/// </summary>
		private bool HasCssClass(Infragistics.WebUI.Shared.Style style)
		{
			return (style.CssClass != null && style.CssClass.Length > 0);
		}

		internal bool HasStyle()
		{
			// An empty style with no class is left out of the saved state.
			return (!this.Style.IsEmpty() || HasCssClass(this.Style));
		}


        public override string ToString()
        {
            return string.Empty;
        }
		#region IStateManager and other State management members

		/// <summary>
		/// Resets the object object back to its default values.
		/// </summary>
		public void Reset() 
		{
			// Only the property bag is dropped; the style and the image URLs keep their values.
			this._viewState = null;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the System.Web.UI.Control class is tracking its view state changes.
		/// </summary>
		protected bool IsTrackingViewState 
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
		/// Gets the StateBag object for the control instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if(this._viewState == null)
				{
					// The flag is ignoreCase, so with false the keys are compared
					// case-sensitively.
					this._viewState = new StateBag(false /*ignore case*/);
					// A bag created after tracking has begun must track as well, or values set on
					// it would not be marked dirty and would be missing from the next save.
					if(this.IsTrackingViewState)
						((IStateManager)(this._viewState)).TrackViewState();
				}
				return this._viewState;
			}
		}

		/// <summary>
		/// Marks every stored key dirty, so the next save writes all values and not only those
		/// changed since tracking began.
		/// </summary>
		internal void SetDirty()
		{
			
			if (null != this._viewState)
			{
				System.Collections.ICollection keys = this._viewState.Keys;
				foreach(string key in keys)
				{
					_viewState.SetItemDirty(key, true);
				}
			}

			// Only a style that has something set is marked, which matches the HasStyle test used
			// when saving.
			if ( this.HasStyle() )
				this.Style.SetDirty();
		}

		#region IStateManager Members

		bool IStateManager.IsTrackingViewState 
		{
			get 
			{
				return this.IsTrackingViewState;
			}
		}

		/// <summary>
		/// Loads the previously saved control view state.
		/// </summary>
		/// <param name="savedState">The saved view state.</param>
		void IStateManager.LoadViewState(object savedState) 
		{
			if(null == savedState)
				return;

			// The layout must match SaveViewState: slot 0 the property bag, slot 1 the style, slot
			// 2 the image URLs. Any other length throws.
			object[] state = (object[])savedState;
			if(state.Length != 3)
				throw new ArgumentException(SR.GetString("LE_InvalidViewstate"));

			if(null != state[0])
				((IStateManager)(this.ViewState)).LoadViewState(state[0]);

			// A null slot means nothing was saved for that part, for example an empty style, so
			// the current value is kept.
			if(null != state[1])
				((IStateManager)(this.Style)).LoadViewState(state[1]);

			// Load ViewState for the images property
			if(null != state[2])
				((IStateManager)(this.Images)).LoadViewState(state[2]);
		}

		/// <summary>
		/// Saves the System.Web.UI.Control view state.
		/// </summary>
		/// <returns>The System.Web.UI.Control view state.</returns>
		object IStateManager.SaveViewState() 
		{
			// mark the view state dirty before saving.
			this.SetDirty();

			// Slots that are not filled stay null, and LoadViewState skips them.
			object[] state = new object[3];
			if(null != this._viewState)
				state[0] = ((IStateManager)(this._viewState)).SaveViewState();

			// Same test as in SetDirty, so a style that was marked dirty is also the one that is
			// saved.
			if(this.HasStyle())
				state[1] = ((IStateManager)(this.Style)).SaveViewState();

			// The field is read so that saving never creates the image URLs. They are marked dirty
			// so that every URL is written.
			if (null != this._images)
			{
				this._images.SetDirty();

				state[2] = ((IStateManager)(this._images)).SaveViewState();
			}

			return state;
		}

		/// <summary>
		/// Causes the control to track changes to its view state so they can be 
		/// stored in the object's System.Web.UI.Control.ViewState property.
		/// </summary>
		void IStateManager.TrackViewState() 
		{
			this.IsTrackingViewState = true;
			if(null != this._viewState)
				((IStateManager)(this._viewState)).TrackViewState();
			// The field is checked because the Style setter accepts null.
			if(null != this.style)
				((IStateManager)(this.Style)).TrackViewState();

			if (null != this._images)
				((IStateManager)(this._images)).TrackViewState();
		}

		#endregion
		#endregion

		/// <summary>
		/// Holds the URLs to the images used by the Item. 
		/// </summary>
		[NotifyParentProperty(true),
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 DefaultValue(""),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 LocalizedCategory("LC_Appearance"),
		 LocalizedDescription("LD_HeaderStyle_P_Images")]
		public GroupHeaderImageUrls Images
		{
			get 
			{
				if (this._images == null)
				{
					// The new object takes the current tracking state, so URLs set after tracking
					// began are recorded.
					this._images = new GroupHeaderImageUrls(this.IsTrackingViewState);
				}

				return this._images;
			}
		}

		private GroupHeaderImageUrls _images;

	}
}
