#region Using directives
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Web.UI;

#endregion //Using directives

namespace Infragistics.Web.UI.ListControls
{
	#region ListItem
	/// <summary>
	/// Defines the basic properties, functionality and characteristics of list items such as those in the <see cref="WebSlider"/> control.
	/// </summary>
	[ToolboxItem(false), PersistChildren(false), PersistenceMode(PersistenceMode.InnerProperty)]
	public class ListItem : CollectionUIObject, ICloneable, IStateManager
	{
		#region Constants

		/// <summary>
        /// This is the id of the Template property. The _properties collection is each ObjectBase
        /// instance contains upon serialization only the values of the properties that are not the
        /// same as their default value.
		/// </summary>
		internal const string TEMPLATEID = "N2";

		/// <summary>
		/// String key for the access key, in the same style as TEMPLATEID.
		/// </summary>
		internal const string ACCESSKEY = "N7";

		#endregion //Constants


		#region Properties

		#region Public Properties

		#region ToolTip

        /// <summary>
        /// Gets or sets the tooltip associated with the list item.
        /// </summary>
		[LocalizedDescription("LD_P_ToolTip")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Accessibility")]
		[DefaultValue("")]
		[Bindable(true)]
		public string ToolTip
		{
			// Numeric slots 1 to 4 are used here. PropCount is 5, and ImageItem continues
			// numbering from 5.
			get { return GetValue((int)ListItemProps.Tooltip, string.Empty); }
			set { SetValue((int)ListItemProps.Tooltip, value); }
		}
		#endregion //ToolTip	

		#region Enabled

        /// <summary>
        /// Gets or sets a value indicating whether the item is enabled. Default is true.
        /// </summary>
		[LocalizedDescription("LD_P_Enabled")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[Bindable(true)]
		public bool Enabled 
		{
			// When the flag is not set, the item reads as enabled.
			get { return this.GetValue(ClientUIFlags.Enabled, true, ClientUIFlagType.DefaultableBoolean); }
			set 
			{ 
				// Writes an explicit True or False so that the value is sent to the client.
				if (value)
				{
					this.SetValue(ClientUIFlags.Enabled, DefaultableBoolean.True);
				}
				else
				{
					this.SetValue(ClientUIFlags.Enabled, DefaultableBoolean.False);
				}
			}
		}
		#endregion //Enabled

		#region Visible

		/// <summary>
		/// Gets or sets a value indicating whether the item is visible.
		/// </summary>
		[LocalizedDescription("LD_P_Visible")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[Bindable(true)]
		public bool Visible 
		{
			get 
			{ 
				// When the flag is not set, the item reads as visible.
				return this.GetValue(ClientUIFlags.Visible, true, ClientUIFlagType.DefaultableBoolean); 
			}
			set 
			{ 
				// Like Enabled, writes an explicit value.
				if (value)
				{
					this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.True);
				}
				else
				{
					this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.False);
				}
			}
		}
		#endregion //Visible
	
		#region Key

        /// <summary>
        /// Gets or sets the key for the item that can be used to reference it.
        /// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Note:</b> A key for the <see cref="ListItem"/> can be set programmatically at design-time or runtime.  
		/// However, when it is set at runtime, we recommend using a viewstate safe property such as a session or cache item so that the key for the <see cref="ListItem"/> is visible in the viewstate of the control.
		/// The key can be used to programmatically obtain a <see cref="ListItem"/> from a <see cref="ListItemCollection"/>.
		/// </para>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_Key")]
		[DefaultValue("")]
		public string Key
		{
			// Slot 1. Derived classes must not reuse slots 1 to 4.
			get { return GetValue((int)ListItemProps.Key, string.Empty); }
			set { SetValue((int)ListItemProps.Key, value); }
		}
		#endregion //Key

		#region NavigateUrl

        /// <summary>
        /// Gets or sets the URL for the item, making it look like a hyperlink.
        /// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_NavigateUrl")]
        [Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return GetValue((int)ListItemProps.NavigateUrl, string.Empty); }
			set { SetValue((int)ListItemProps.NavigateUrl, value); }
		}
		#endregion //NavigateUrl

		#region Target

        /// <summary>
        /// Gets or sets the type of frame (window) where the browser should open the content associated with the list item.
        /// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_Target")]
		[DefaultValue("")]
		public string Target 
		{
			get { return GetValue((int)ListItemProps.Target, string.Empty); }
			set { SetValue((int)ListItemProps.Target, value); }
		}
		#endregion //Target	
	
		#region ListControl

		/// <summary>
		/// Gets or sets a reference to the <see cref="ListControl"/> object that serves as a container for the collection of Item objects.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual ListControl ListControl
		{
			get
			{
				// Returns null when the owning control is not a ListControl. The setter does
				// nothing.
				return this.ControlMain as ListControl;
			}
			set 
			{
			}
		}
		#endregion //ListControl	
		#endregion //Public Properties	

		#region ICloneable Implementation
		
		object ICloneable.Clone()
		{
			return Clone();
		}

        /// <summary>
        /// Clones the ListItem.
        /// </summary>
		public ListItem Clone()
		{
			// The copy is created by the owning control, so it has that control's item type. This
			// requires ListControl to be set.
			ListItem val = this.ListControl.CreateItem() as ListItem;

			// Only these four values are copied into the new item.
			val.ToolTip = this.ToolTip;
			val.Enabled = this.Enabled;
			val.NavigateUrl = this.NavigateUrl;
			val.Target = this.Target;

			return val;
		}
		#endregion //ICloneable Implementation	

		#region TemplateId

		// The design-time template property need to actually directly cast the Template to a ListItemValueTemplate
		// object, so we need to be able to directly set it as a ITemplate. To do this, we must define a 
		// TemplateId property on this object.
		/// <summary>
		/// Gets or sets the id of the template of the item.
		/// </summary>
		[DefaultValue("")]
		public string TemplateId
		{
			get { return GetValue(TEMPLATEID, string.Empty); }
			set { SetValue(TEMPLATEID, value); }
		}

		#endregion //TemplateId

		#endregion //Properties

		#region Methods

		#region Public Methods
		/// <summary>
		/// Ensures that any template is instantiated based on the current state of the control.
		/// </summary>
		public void EnsureTemplate()
		{
			// Requires the item to belong to a ListControl.
			this.ListControl.InstantiateTemplate(this);
		}
		#endregion //Public Methods	

		#region Overridden methods
		
		/// <summary>
		/// Indicates the total number of indexed property values of the item.
		/// </summary>
		protected override int PropCount
		{
			// Covers slots 0 to 4. Derived classes increase this when they add slots.
			get { return (int)ListItemProps.Count; }
		}
	
		/// <summary>
		/// A method called after the object has been restored of default state.
		/// The EnsureFlags() method is used to set client UI flags to their default
		/// values. The default values are to be specified in this method implementation.
		/// </summary>
		protected override void EnsureFlags()
		{
			// The base defaults are applied first, then overridden here.
			base.EnsureFlags();

			// Setting up the client flags to default values.
			this.EnsureFlag(ClientUIFlags.Hoverable,	DefaultableBoolean.True);
			this.EnsureFlag(ClientUIFlags.Selectable,	DefaultableBoolean.True);
			this.EnsureFlag(ClientUIFlags.Draggable,	DefaultableBoolean.True);
			this.EnsureFlag(ClientUIFlags.Droppable,	DefaultableBoolean.True);
		}

		#endregion //Overridden methods	
		#endregion //Methods
	}

	#endregion // ListItem
}
