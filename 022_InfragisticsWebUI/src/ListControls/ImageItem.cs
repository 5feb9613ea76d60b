#region Using directives
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Web.UI;
using System.Collections.Generic;
using System.Globalization;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

#endregion //Using directives

namespace Infragistics.Web.UI.ListControls
{
    #region ImageItem

	/// <summary>
	/// Defines the basic properties, functionality, and characteristics of image items in
	/// a <see cref="WebImageViewer"/> control.
	/// </summary>
	public class ImageItem : ListItem, INamingContainer, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageItem"/> class.
		/// </summary>
		public ImageItem() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageItem"/> class with the given image, alternate text and tooltip.
		/// </summary>
		/// <param name="imgUrl">The URL of the image.</param>
		/// <param name="alt">The alternate text.</param>
		/// <param name="tooltip">The tooltip text.</param>
		public ImageItem(string imgUrl, string alt, string tooltip)
		{
			// Properties are set through their setters, so values stored in slots 5 and 6 behave
			// like ones set later.
			this.ImageUrl = imgUrl;
			this.AltText = alt;
			this.ToolTip = tooltip;
		}
		#endregion //Constructors

		#region Properties

		#region Public Properties

		#region ImageUrl
	
		/// <summary>
		/// Specifies the URL of the image used with the image item.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedCategory("LC_Images")]
		[Editor("Infragistics.Web.UI.Design.CollectionObjectImageUrlEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedDescription("LD_P_ImageUrl")]
		public string ImageUrl
		{
			// Slot IDs come from InternalPropIds (5 to 11) and follow on from ListItem's slots 1
			// to 4.
			get { return GetValue((int)InternalPropIds.ImageUrl, string.Empty); }
			set { SetValue((int)InternalPropIds.ImageUrl, value); }
		}
		#endregion ImageUrl

		#region AltText
	
		/// <summary>
		/// Specifies the alternate text used with the image item.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Accessibility")]
		[LocalizedDescription("LD_P_AltText")]
		public string AltText
		{
			get { return GetValue((int)InternalPropIds.AltText, string.Empty); }
			set { SetValue((int)InternalPropIds.AltText, value); }
		}
		#endregion AltText

		#region HoverImageUrl

		/// <summary>
		/// Specifies the URL of the image used when the image item is hovered.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedCategory("LC_Images")]
		[Editor("Infragistics.Web.UI.Design.CollectionObjectImageUrlEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedDescription("LD_P_HoverUrl")]
		public string HoverImageUrl
		{
			get { return GetValue((int)InternalPropIds.HoverImageUrl, string.Empty); }
			set { SetValue((int)InternalPropIds.HoverImageUrl, value); }
		}
		#endregion //HoverImageUrl

		#region Selected

		/// <summary>
		/// Specifies a value indicating whether the item is selected.
		/// </summary>
		[LocalizedDescription("LD_P_Selected")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		public bool Selected 
		{
			// Selection is read from the client flag but written through the viewer, so the viewer
			// can keep its selection consistent.
			get { return this.GetValue(ClientUIFlags.Selected, false, ClientUIFlagType.Boolean); }
			set 
			{
				// When the item has no owning control, setting this does nothing. The viewer
				// updates the flag through UpdateSelectedState.
				if (this.ControlMain != null)
					((WebImageViewer)this.ControlMain).SetSelectedItem(this.Index, value);
			}
		}
		#endregion //Selected
		
		#region CssClass

        /// <summary>
        /// Identifies the CSS class used to render this object on the client-side.
        /// </summary>
		[LocalizedDescription("LD_P_CssClass")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string CssClass 
		{
			get { return this.GetValue( (int)InternalPropIds.CssClass, string.Empty ) ; }
			set	{ this.SetValue( (int)InternalPropIds.CssClass, value ) ; }
		}
		#endregion //CssClass

        #region DisabledCssClass

        /// <summary>
        /// Identifies the CSS class used to render this ImageItem on the
        /// client-side when it is disabled.
        /// </summary>
        [LocalizedDescription("LD_P_DisabledCssClass")]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        public string DisabledCssClass
        {
            get { return this.GetValue((int)InternalPropIds.DisabledCssClass, string.Empty); }
            set { this.SetValue((int)InternalPropIds.DisabledCssClass, value); }
        }
        #endregion //DisabledCssClass

		#region SelectedCssClass

        /// <summary>
        /// Identifies the CSS class used to render this object on the
        /// client-side when it is selected.
        /// </summary>
		[LocalizedDescription("LD_P_SelectedCssClass")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string SelectedCssClass
		{
			get { return this.GetValue((int)InternalPropIds.SelectedCssClass, string.Empty); }
			set { this.SetValue((int)InternalPropIds.SelectedCssClass, value); }
		}
		#endregion //SelectedCssClass

		#region HoverCssClass

        /// <summary>
        /// Identifies the CSS class used to render this object on the
        /// client-side when it is hovered.
        /// </summary>
		[LocalizedDescription("LD_P_HoverCssClass")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string HoverCssClass
		{
			get { return this.GetValue((int)InternalPropIds.HoverCssClass, string.Empty); }
			set { this.SetValue((int)InternalPropIds.HoverCssClass, value) ; }
		}
		#endregion // HoverCssClass

		#region Index

		/// <summary>
		/// Returns the current item's index within the item collection
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int Index
		{
			get 
			{
				// Gives -1 when the item is not in an ImageItemCollection. Each read is a search
				// of the collection.
				ImageItemCollection items = this.Owner as ImageItemCollection;
				if (items != null)
					return items.IndexOf(this);
				else
					return -1;
			}
		}
		#endregion //Index

		#endregion Public Properties	

		#endregion Properties
	
		#region Overridden Properties
		
		#region PropCount

		/// <summary>
        /// This property detirmines the number of properties
        /// that make up the state of this object. This will be used
        /// to initilize the collection that holds the various properties  
        /// for this object.
		/// </summary>
		protected override int PropCount
		{
			// Must be larger than the highest slot in InternalPropIds (11), so the value is 12.
			get { return (int)ImageItemProps.Count; }
		}

        #region FullAddress
        /// <summary>
        /// Returns the address of this child object within the object hierarchy
        /// </summary>
        protected internal override string FullAddress
        {
            get 
            {
                // The address is the item's position in its collection, so it changes when items
                // are inserted or removed, and it is "-1" when the item has no owner.
                return this.Index.ToString(CultureInfo.InstalledUICulture);
            }
        }
        #endregion // FullAddress

        #endregion //PropCount	
		
		#endregion //Overridden Properties

		#region Methods

		#region Public Methods
		
		#region ICloneable Implementation
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}

        /// <summary>
        /// Clones the instance of this object, its values and returns a new instance 
        /// that matches the current instance .
        /// </summary>
        /// <returns></returns>
        public ImageItem Clone()
        {
            // Creates a plain ImageItem directly, unlike ListItem.Clone, so no owning control is
            // needed.
            ImageItem item = new ImageItem();
            item.AltText = this.AltText;
            item.Enabled = this.Enabled;
            item.ImageUrl = this.ImageUrl;
            item.NavigateUrl = this.NavigateUrl;
            item.ToolTip = this.ToolTip;
            item.Target = this.Target;
            item.HoverImageUrl = this.HoverImageUrl;
            item.CssClass = this.CssClass;
            item.DisabledCssClass = this.DisabledCssClass;
            item.SelectedCssClass = this.SelectedCssClass;
            item.HoverCssClass = this.HoverCssClass;

            return item;
        }
		#endregion //ICloneable Implementation

		#endregion // Public Methods

		#region Overridden Methods

		#region EnsureFlags
		
		/// <summary>
		/// A method called after the object has been restored of default state. This will be the method 
		/// where all the UI types are set to default values.
		/// The state of the object is returned when the SaveClientProperties() method in the UIObject class is called.
        /// Typically inside this method the UI types are set to default values
		/// </summary>
		protected override void EnsureFlags()
		{
			// Applies ListItem's defaults first. Draggable and Droppable are then set to False
			// here, where ListItem sets them True.
			base.EnsureFlags();

            // Setting up the client UI flags to default values
			this.EnsureFlag(ClientUIFlags.Selectable,	DefaultableBoolean.True);
			this.EnsureFlag(ClientUIFlags.Draggable,	DefaultableBoolean.False);
			this.EnsureFlag(ClientUIFlags.Droppable,	DefaultableBoolean.False);
			this.EnsureFlag(ClientUIFlags.Visible,		DefaultableBoolean.True);

		}
		#endregion // EnsureFlags

		#endregion //Overridden Methods

		#region Internal Methods

        /// <summary>
        /// Sets the selected flag of the item directly, without going through the owning control.
        /// </summary>
		internal void UpdateSelectedState( bool value )
		{
			// Changes only this item's flag. The owning viewer's selection is not updated here.
			this.SetValue(ClientUIFlags.Selected, value);
		}

		/// <summary>
		/// Applies callback values to this item.
		/// </summary>
		/// <param name="list">Client properties as a dictionary, with each entry a name-value pair.</param>
		internal void LoadCallbackProps(Dictionary<string, object> list)
		{
			// Each entry in the list is a client property name paired with its value.
			this.LoadClientPropsTransactionList(list);
		}
		#endregion // Internal Methods
		#endregion //Methods

		#region InternalPropIds enum
		/// <summary>
		/// Constants used to query the Dictionary of config values.
		/// </summary>
		private enum InternalPropIds
		{
			/// <summary>
			/// Numbering starts at 5 because ListItem uses slots 1 to 4. These IDs must not overlap
			/// those.
			/// </summary>
			ImageUrl					= 5,
			AltText						= 6,
			HoverImageUrl				= 7,
			CssClass					= 8,
			SelectedCssClass			= 9,
			HoverCssClass				= 10,
            DisabledCssClass			= 11
		}

        #endregion // InternalPropIds enum

        #region Design Time Support

        #region Template

        // Templates are not supported for image items, so the Template property is hidden
        // and never returns a value.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ITemplate Template
        {
            get
            {
                // Always null. Templates are not supported for image items.
                return null;
            }
        }

        #endregion //Template

        #region HasTemplate

        // This property must return false to work properly with the design-time template property.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool HasTemplate
        {
            get
            {
                // Declared with new, which hides ListItem's member. Calls made through a ListItem
                // reference still reach the base member.
                return false;
            }
        }
        #endregion //HasTemplate

        #region TemplateId

        // Templates are not supported for image items, so an empty string is returned.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new string TemplateId
        {
            get
            {
                // Also declared with new and read-only. The TemplateId setter of ListItem stays
                // reachable through a base reference.
                return "";
            }
        }

        #endregion  //TemplateId

        #endregion Design Time Support
    }
	#endregion //ImageItem	
}
