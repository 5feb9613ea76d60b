using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar
{
    /// <summary>
    /// The class representing each <see cref="UltraWebListbar"/> item. All of the
    /// items belonging to the Items collection are various of <see cref="Item"/>
    /// type.
    /// </summary>
    public class Item : Infragistics.WebUI.Shared.KeyedObjectBase, IStateManager
	{
        /// <summary>
        /// Property bag key for AccessKey. It must not clash with the other keys in the same bag,
        /// and keys are case-sensitive.
        /// </summary>
        private const string AccessKeyID = "A";

		/// <summary>
		/// The Items class represents the collection of items of the ListBar.
		/// </summary>
		internal Items ownerItems;

		/// <summary>
		/// The SelectedStyle property specifies the style of the selected Item. If the
		/// SelectedStyle is not set then the listbar selected style property is used.
		/// </summary>
		internal Infragistics.WebUI.Shared.Style selectedStyle;
		

		/// <summary>
		/// The DefaultStyle property specifies the default style of the Item. If the
		/// DefaultStyle Style is not set then the listbar default style property is used.
		///</summary>
        internal Infragistics.WebUI.Shared.Style defaultStyle;
		
        /// <summary>
        /// The HoverStyle Style property specifies the style of the selected Item.
        /// If the HoverStyle Style is not set then the listbar hover style property is used.
        ///</summary>
        internal Infragistics.WebUI.Shared.Style hoverStyle;

        /// <summary>
        ///  The Style class describes the style of an HTML element. 
        /// </summary>
		internal string[] cssNames;

		private ItemLabels _labels;
		private ItemImageUrls _images;


		private bool isTrackingViewState;
		private StateBag _viewState;

        /// <summary>
        /// These values are set before tracking begins, so they are not marked dirty by being set
        /// here.
        /// </summary>
        public Item()
		{
			this.Text = SR.GetString("ItemTextDefault");
			this.SelectedStyle = new Infragistics.WebUI.Shared.Style();
			this.DefaultStyle = new Infragistics.WebUI.Shared.Style();
			this.HoverStyle = new Infragistics.WebUI.Shared.Style();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text"></param>
		/// <param name="image"></param>
		public Item(string text, string image): this()
		{
			// Setting the image creates the Images object on demand.
			this.Image = image;
			this.Text = text;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text"></param>
		/// <param name="image"></param>
		/// <param name="key"></param>
		public Item(string text, string image, string key): this(text, image)
		{
			this.Key = key;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="text"></param>
		/// <param name="img"></param>
		/// <param name="style"></param>
		public Item(string text, string img, Infragistics.WebUI.Shared.Style style): this(text, img)
		{
			// Replaces the default style created by this(). A null style is allowed and makes
			// HasDefaultStyle return false.
			this.DefaultStyle = style;
		}

		/// <summary>
		/// Indicates the tooltip that will appear when positioning the cursor over the item.
		/// </summary>
		[DefaultValue(""),
		 Localizable(true), 
		 NotifyParentProperty(true), 
		 LocalizedCategory("LC_Appearance")]
		public string ToolTip
		{
			get
			{
				object obj = this.ViewState["tooltip"];
				if(obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				this.ViewState["tooltip"] = value;
			}
		}

		/// <summary>
		/// Enables/Disables the item.
		/// </summary>
		[DefaultValue(true), 
		 NotifyParentProperty(true), 
		 LocalizedCategory("LC_Behavior")]
		public bool Enabled
		{
			get
			{
				object obj = this.ViewState["enabled"];
				// A missing entry means enabled. Only a stored false disables the item.
				return (null == obj) || (bool)obj;
			}
			set
			{
				this.ViewState["enabled"] = value;
			}
		}

		/// <summary>
		/// The alignment of the text of the item. 
		/// All HTML standards supported.
		/// </summary>
		[DefaultValue(""),
		 LocalizedCategory("LC_Appearance"), 
		 Editor(typeof(TextAlignEditor), typeof(UITypeEditor))]
		public string Align
		{
			get
			{
				object obj = this.ViewState["align"];
				if(obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				this.ViewState["align"] = value;
			}
		}


		/// <summary>
		/// Specifies url of the image representing the ListBar Item.
		///</summary>
		[DefaultValue(""),
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		 UrlProperty(), 
		 LocalizedCategory("LC_Appearance"), 
		 Browsable(false)]
		public string Image
		{
			get 
			{
				return (this.Images.DefaultImage.Url);
			}
			set 
			{
				this.Images.DefaultImage.Url = value;
			}
		}
		
		/// <summary>
		/// Specifies url of the image representing the selected ListBar Item.
		///</summary>
		[DefaultValue(""), 
		 Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		 LocalizedCategory("LC_Appearance"), 
		 Browsable(false)]
		public string SelectedImage
		{
			get 
			{
				return (this.Images.SelectedImage.Url);
			}
			set 
			{
				this.Images.SelectedImage.Url = value;
			}
		}

		/// <summary>
		/// A URL to follow when the Item is clicked.
		/// </summary>
		[DefaultValue(""),
		 LocalizedCategory("LC_Behavior")]
		public string TargetUrl
		{
			get
			{
				object obj = this.ViewState["targetUrl"];
				if(obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				this.ViewState["targetUrl"] = value;
			}
		}

		/// <summary>
		/// A target frame to follow when the Item is clicked.
		/// </summary>
		[DefaultValue(""), 
		 LocalizedCategory("LC_Behavior")]
		public string TargetFrame
		{
			get
			{
				object obj = this.ViewState["targetFrame"];
				if(obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				this.ViewState["targetFrame"] = value;
			}
		}

		/// <summary>
		/// The text to display on the the Item tab.
		/// </summary>
		[DefaultValue(null), 
		 Localizable(true), 
		 LocalizedCategory("LC_Appearance")]
		public string Text
		{
			get
			{
				object obj = this.ViewState["text"];
				if(obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				this.ViewState["text"] = value;
			}
		}

		/// <summary>
		/// Arbitrary user data attached to the item.
		/// </summary>
		[DefaultValue(null), 
		 LocalizedCategory("LC_Data"),
		 TypeConverter(typeof(Infragistics.WebUI.Design.TagConverter))]
		public object Tag
		{
			get 
			{
				return this.ViewState["tag"];
				
			}
			set
			{
				this.ViewState["tag"] = value;
			}
		}
		
		/// <summary>
		/// Defines access (alternate) key for the item.
		/// Access key is single case insensitive character,
		/// which could be used (along with Alt key) to access
		/// the item directly from keyboard.
		/// </summary>
		[
		DefaultValue(""),
		
		LocalizedDescription("LD_Item_AccessKey"),
		LocalizedCategory("LC_Behavior"),
		NotifyParentProperty(true)
		]
		public string AccessKey
		{			
			get 
			{
				// Any value that is not a string, including null, reads as empty.
				object o = this.ViewState[Item.AccessKeyID];

				if ( o is string )
					return (string)o;
				else
					return string.Empty;
			}
			set 
			{
				// Null and empty are accepted. Anything longer than one character, such as "AB",
				// throws before the bag is touched.
				if(value != null && value.Length > 1)
					throw new System.ArgumentException(SR.GetString("LE_AccessKeyLength"));
                
				this.ViewState[Item.AccessKeyID] = value;
			}
		}

		/// <summary>
		/// Labels that indicate the categories the item belongs to.
		/// </summary>
		[LocalizedDescription("LD_Item_P_Labels"),
		 LocalizedCategory("LC_Behavior"),
		 DefaultValue(""),
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 NotifyParentProperty(true),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ItemLabels Labels
		{
			get
			{
				if (this._labels == null)
				{
					// Reads the field rather than the property. Both hold the same value.
					this._labels = new ItemLabels(this.isTrackingViewState);
				}

				return this._labels;
			}
		}


		/// <summary>
		/// Holds the URLs of the images used by the item.
		/// </summary>
		[LocalizedDescription("LD_Item_P_Images"),
		 LocalizedCategory("LC_Appearance"), 
		 DefaultValue(""),
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 NotifyParentProperty(true),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ItemImageUrls Images
		{
			get 
			{
				if (this._images == null)
				{
					this._images = new ItemImageUrls(this.IsTrackingViewState);
				}

				return this._images;
			}
		}



        public override string ToString()
        {
            return "Item - \"" + this.Text + "\"";
        }
		/// <summary>
		/// The index of the current item in the Items collection.
		/// </summary>
		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
				if(this.ownerItems != null)
				{
					// IndexOf gives -1 when the item is not found in its owner.
					return this.ownerItems.IndexOf(this);
				}
				return -1;
			}
		}

		/// <summary>
		/// Returns the Item ID.
		/// </summary>
		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 DefaultValue("Item")]
		public string ID
		{
			get
			{
				// Built from the owner's index, so an item at index 2 gets "Item_2". The ID
				// changes whenever the item moves within the collection.
				return "Item_" + ownerItems.index(this);
			}
		}

		/// <summary>
		/// Returns a reference to the <see cref="UltraWebListbar"/> instance
		/// this Item belongs to.
		/// </summary>
		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraWebListbar Control
		{
			get
			{
				if(this.ownerItems == null)
					return null;
				// Returns null when the item has no owner. Otherwise it goes through the owning
				// group's control.
				return this.ownerItems.ownerGroup.Control;
			}
		}

		/// <summary>
		/// A style class attributes of the item when the item is selected.
		/// </summary>
		[NotifyParentProperty(true), 
		 Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)), 
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		 DefaultValue(""),
		 LocalizedDescription("LD_Item_P_SelectedStyle"),
		 LocalizedCategory("LC_Appearance")]
		public Infragistics.WebUI.Shared.Style SelectedStyle
		{
			get
			{
				return this.selectedStyle;
			}
			set
			{
				this.selectedStyle = value;
			}
		}

		/// <summary>
		/// A style class attributes of the item when the item is in default state.
		/// </summary>
		[NotifyParentProperty(true), 
		 Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)), 
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		 DefaultValue(""),
		LocalizedDescription("LD_Item_P_DefaultStyle"),
		 LocalizedCategory("LC_Appearance")]
		public Infragistics.WebUI.Shared.Style DefaultStyle
		{
			get
			{
				return this.defaultStyle;
			}
			set
			{
				this.defaultStyle = value;
			}
		}

		/// <summary>
		///		The HoverStyle property allows specifying a different style for an
		///		item that mouse is positioned over.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), 
		 NotifyParentProperty(true), 
		 DefaultValue(""),
		 TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), 
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		 Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)), 
		 LocalizedDescription("LD_Item_P_HoverStyle")]
		public Infragistics.WebUI.Shared.Style HoverStyle
        {
            get
            {
                return this.hoverStyle;
            }
            set
            {
                this.hoverStyle = value;
            }
        }
		private bool HasCssClass(Infragistics.WebUI.Shared.Style style)
		{
			return (style.CssClass != null && style.CssClass.Length > 0);
		}
		/// <summary>
		/// A null style, from the setter or from the constructor that takes a style, counts as not
		/// set.
		/// </summary>
		internal bool HasDefaultStyle()
		{
			if(this.DefaultStyle == null)
				return false;

			return (!this.DefaultStyle.IsEmpty() || HasCssClass(this.DefaultStyle));
		}
		internal bool HasHoverStyle()
		{
			if(this.HoverStyle == null)
				return false;

			return (!this.HoverStyle.IsEmpty() || HasCssClass(this.HoverStyle));
		}
        internal bool HasSelectedStyle()
		{
			if(this.SelectedStyle == null)
				return false;

			return (!this.SelectedStyle.IsEmpty() || HasCssClass(this.SelectedStyle));
		}

		#region IStateManager and other State management members

		/// <summary>
		/// Resets the object object back to its default values.
		/// </summary>
		public void Reset() 
		{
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
					this._viewState = new StateBag(false /*ignore case*/);
					if(this.IsTrackingViewState)
						((IStateManager)(this._viewState)).TrackViewState();
				}
				return this._viewState;
			}
		}

		/// <summary>
		/// Style marking follows the same Has*Style tests that SaveViewState uses, so only styles
		/// that are saved are marked.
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

			// ignoring isTrackingViewState on these properties 
			// so that dirty marking happens on each property.
			if ( this.HasDefaultStyle() )
				this.DefaultStyle.SetDirty();

			if ( this.HasHoverStyle() )
				this.HoverStyle.SetDirty();

			if ( this.HasSelectedStyle() )
				this.SelectedStyle.SetDirty();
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

			object[] state = (object[])savedState;
			// The layout must match SaveViewState: 0 bag, 1 hover, 2 selected, 3 default style, 4
			// Key, 5 labels, 6 images. Any other length throws.
			if(state.Length != 7)
				throw new ArgumentException(SR.GetString("LE_InvalidViewstate"));

			if(null != state[0])
				((IStateManager)(this.ViewState)).LoadViewState(state[0]);
			if(null != state[1])
				((IStateManager)(this.HoverStyle)).LoadViewState(state[1]);
			if(null != state[2])
				((IStateManager)(this.SelectedStyle)).LoadViewState(state[2]);
			if(null != state[3])
				((IStateManager)(this.DefaultStyle)).LoadViewState(state[3]);
			


			// Key is kept as a plain string slot rather than in the bag, and is restored only when
			// one was saved.
			if(null != state[4])
				this.Key = (string)state[4];

			// Loading through the properties creates the labels and images when they do not exist
			// yet.
			if(null != state[5])
				((IStateManager)(this.Labels)).LoadViewState(state[5]);

			if(null != state[6])
				((IStateManager)(this.Images)).LoadViewState(state[6]);
		}

		/// <summary>
		/// Saves the System.Web.UI.Control view state.
		/// </summary>
		/// <returns>The System.Web.UI.Control view state.</returns>
		object IStateManager.SaveViewState() 
		{
			// Unfilled slots stay null, which LoadViewState treats as "nothing saved".
			object[] state = new object[7];

			if(null != this._viewState)
				state[0] = ((IStateManager)(this._viewState)).SaveViewState();

			if ( this.HasHoverStyle() )
				state[1] = ((IStateManager)(this.HoverStyle)).SaveViewState();
			
			if ( this.HasSelectedStyle() )
				state[2] = ((IStateManager)(this.SelectedStyle)).SaveViewState();
			
			if ( this.HasDefaultStyle() )
				state[3] = ((IStateManager)(this.DefaultStyle)).SaveViewState();
			
			// Always written, even when null. A null Key then leaves the current key unchanged on
			// load.
			state[4] = this.Key;

			// Fields are read so that saving never creates empty labels or images.
			if (null != this._labels)
			{

				state[5] = ((IStateManager)(this._labels)).SaveViewState();

			}

			if (null != this._images)
			{

				// Marks the image URLs dirty so that both URLs are saved, not only those changed
				// after tracking.
				this._images.SetDirty();

				state[6] = ((IStateManager)(this._images)).SaveViewState();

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
			// Fields are checked because the style setters accept null.
			if(null != this.hoverStyle)
				((IStateManager)(this.HoverStyle)).TrackViewState();
			if(null != this.selectedStyle)
				((IStateManager)(this.SelectedStyle)).TrackViewState();
			if(null != this.defaultStyle)
				((IStateManager)(this.DefaultStyle)).TrackViewState();

			if (null != this._labels)
				((IStateManager)(this._labels)).TrackViewState();
			if (null != this._images)
				((IStateManager)(this._images)).TrackViewState();
		}

		#endregion
		#endregion

    }

    /// <summary>
    /// Allows specifying of the default image and selected image URLs of an item.
    /// </summary>
    public class ItemImageUrls : IStateManager
    {

        private bool                _isTrackingViewState;
        private StateBag            _viewState;
        private SimpleImage			_defaultImage;
        private SimpleImage			_selectedImage;
        
        /// <summary>
        /// Without the flag, tracking starts only when TrackViewState is called.
        /// </summary>
        public ItemImageUrls()
        {
        }

        public ItemImageUrls(bool isTrackingViewState)
        {
            this._isTrackingViewState = isTrackingViewState;
        }



        /// <summary>
        /// The image shown for the item in its default state.
        ///</summary>
        [LocalizedDescription("LD_Item_P_Image"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        NotifyParentProperty(true), 
        DefaultValue("")]
        public SimpleImage DefaultImage
        {
            get
            {
                if (this._defaultImage == null)
                {
					
                    // Created with no directory resolver. The URL is kept as given.
                    this._defaultImage = new SimpleImage(null);

                    // An image created after tracking began has to track too, or its URL would not
                    // be saved.
                    if ( ((IStateManager)this).IsTrackingViewState )
                        ((IStateManager)this._defaultImage).TrackViewState();


                }
                return this._defaultImage;

            }
        }

        /// <summary>
        /// The image shown for the item when it is selected.
        ///</summary>
        [LocalizedDescription("LD_Item_P_SelectedImage"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        NotifyParentProperty(true), 
        DefaultValue("")]
        public SimpleImage SelectedImage
        {
            get
            {
                if (this._selectedImage == null)
                {
					
                    this._selectedImage = new SimpleImage(null);

                    if ( ((IStateManager)this).IsTrackingViewState )
                        ((IStateManager)this._selectedImage).TrackViewState();


                }
                return this._selectedImage;
            }
        }

        /// <summary>
        /// True when either image has something to persist. Images never created count as empty.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerialize()
        {	
            if ( this._defaultImage != null && this._defaultImage.ShouldSerialize() )
                return true;

            if ( this._selectedImage != null && this._selectedImage.ShouldSerialize() )
                return true;

            return false;
        }

        /// <summary>
        /// Existing image objects are reset in place rather than dropped, and the bag is cleared
        /// but kept.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void Reset()
        {
            if ( this._defaultImage != null )
                this._defaultImage.Reset();

            if ( this._selectedImage != null )
                this._selectedImage.Reset();

            if ( this._viewState != null )
                this._viewState.Clear();
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected StateBag ViewState
        {
            get
            {
                if (this._viewState == null)
                {
                    this._viewState = new StateBag(false /*ignoreCase*/);
                    if (this._isTrackingViewState)
                    {
                        ((IStateManager)this._viewState).TrackViewState();
                    }
                }
                return this._viewState;
            }
        }

        #region IStateManager Members

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this._isTrackingViewState;

            }
        }

        void IStateManager.LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                this.OnLoadViewState(savedState);
            }
        }

        /// <summary>
        ///     Restores view-state information from a previous request that was
        ///     saved with the SaveViewState method.
        /// </summary>
        /// <param name="savedState">
        /// An Object that represents the state to restore for this control;
        ///     typically, this object was previously returned from the SaveViewState
        ///     method.
        /// </param>
        protected virtual void OnLoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            // Less lenient than Item: a null, non-array or short state is ignored without error,
            // and any slots beyond the third are not read.
            if (state != null && state.Length >= 3)
            {

                if (state[0] != null)
                {
                    ((IStateManager) ViewState).LoadViewState(state[0]);
                }
                if (state[1] != null)
                {
                    ((IStateManager) this.DefaultImage).LoadViewState(state[1]);
                }
                if (state[2] != null)
                {
                    ((IStateManager) this.SelectedImage).LoadViewState(state[2]);
                }
            }
        }


        object IStateManager.SaveViewState()
        {
				
            System.Collections.ArrayList stateList = new System.Collections.ArrayList();

            // The list is filled in a fixed order: bag, default image, selected image.
            ArrayList list = (ArrayList)this.OnSaveViewState( stateList );

            object[] allStates = list.ToArray();

            int count = allStates.Length;

            for (int i=0; i<allStates.Length; i++)
            {
                if (allStates[i] == null)
                    count--;
            }

            // When all three slots are null, null is returned so nothing is stored. For example
            // [null, x, null] gives a count of 1 and the array is kept.
            return (count != 0) ? allStates : null;
		}

        /// <summary>
        /// Saves any state that was modified after the System.Web.UI.Control.TrackViewState method was invoked.
        /// </summary>
        /// <param name="stateList">An System.Collections.IList</param>
        /// <returns>Modified list</returns>
        protected virtual IList OnSaveViewState(IList stateList)
		{
            //save view
            object viewState = null;
            // An empty bag saves nothing. Checking the count still creates the bag through the
            // property.
            if (this.ViewState.Count > 0)
            {					
                viewState = ((IStateManager)ViewState).SaveViewState();
            }
            // Null is added as well, so each part keeps its position and OnLoadViewState can find
            // it by index.
            stateList.Add(viewState);

            //save DefaultImage
            object image = null;
            if (this._defaultImage != null)
            {
                image = ((IStateManager) this.DefaultImage).SaveViewState();
            }
            stateList.Add(image);

            //save SelectedImage
            object selectedImages = null;
            if (this._selectedImage != null)
            {
                selectedImages = ((IStateManager) this.SelectedImage).SaveViewState();
            }
            stateList.Add(selectedImages);

            return stateList;
        }


        /// <summary>
        /// The flag is set before the children are told to track, so images created from now on
        /// also track.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            this._isTrackingViewState = true;
            this.OnTrackViewState();
        }

        /// <summary>
        /// Causes the control to track changes to its view state so they can be stored in the object's System.Web.UI.Control.ViewState property.
        /// </summary>
        protected virtual void OnTrackViewState()
        {
            if (this._viewState != null)
            {
                ((IStateManager)this._viewState).TrackViewState();
            }
            if (this._defaultImage != null)
            {
                ((IStateManager)this._defaultImage).TrackViewState();
            }
            if (this._selectedImage != null)
            {
                ((IStateManager)this._selectedImage).TrackViewState();
            }

        }
        /// <summary>
        /// Marks all view state properties dirty.
        /// </summary>
        internal void SetDirty()
        {
            
            // Only the images are marked. Entries in this object's own bag keep whatever dirty
            // state they already had.
            if (null != this._defaultImage)
            {
                this._defaultImage.SetDirty();
            }

            if (null != this._selectedImage)
            {
                this._selectedImage.SetDirty();
            }
        }

        #endregion
    }
}
