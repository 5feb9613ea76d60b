using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.IO;
using System.Text;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;



namespace Infragistics.WebUI.WebDialog
{
		#region SR class
	/// <summary>
		/// Loads localized strings from the assembly resources.
		/// </summary>
	internal sealed class SR {
		private static SR      loader;
		private System.Resources.ResourceManager resources;

		private SR()
		{
			// The strings are read from the WebSchedule resource set in this assembly, though the
			// class sits in the WebDialog namespace.
			string name = "Infragistics.WebUI.WebSchedule.Strings";
			resources = new System.Resources.ResourceManager(name, GetType().Assembly);
		} 

		/// <summary>
		/// This is double-checked locking on the SR type object. The inner null test stops two
		/// threads that both saw null from each building a loader.
		/// </summary>
		private static SR GetLoader()
		{
			if (loader == null)
			{
				System.Type type = typeof(SR);
				System.Threading.Monitor.Enter(type);
				try
				{
					if (loader == null)
					{
						loader = new SR();
					}
				}
				finally 
				{
					System.Threading.Monitor.Exit(type); 
				}
			}
			return loader;
		}

		public static string GetString(string name)
		{
			return GetString(null, name);
		}

		public static string GetString(string name, params object[] args)
		{
			return GetString(null, name, args);
		}

		public static string GetString(System.Globalization.CultureInfo culture, string name)
		{
			return GetString(culture, name, null);
		}


		/// <summary>
		/// A null culture makes ResourceManager use the current UI culture.
		/// </summary>
		public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args)
		{
			SR sys = GetLoader();
			if (sys == null) return null;
			string res = sys.resources.GetString(name, culture);

			// Format arguments are applied before the missing-key check. With arguments and no
			// resource for the key, string.Format receives null and throws, rather than falling
			// back to the key.
			if (args != null && args.Length > 0)
			{
				res = string.Format(res, args);
			}

			// A key with no resource and no arguments comes back as the key itself, so a missing
			// string shows its key in the designer instead of null.
			if (res == null) res = name;
			return res;
		}
	}
	#endregion // SR

	#region LocalizedCategoryAttribute class
	/// <summary>
	/// Category attribute whose text is read from the localized resources.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute 
	{
		

		public LocalizedCategoryAttribute( string category ) : base( category ) {}

		/// <summary>
		/// The category text passed to the attribute is used as a resource key. The base class
		/// calls this to get the shown text.
		/// </summary>
		protected override string GetLocalizedString(string value) 
		{
			return SR.GetString(value);
		}
	}
	#endregion // LocalizedCategoryAttribute class

	#region LocalizedDescriptionAttribute class
	/// <summary>
	/// Description attribute whose text is read from the localized resources.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute 
	{
		bool loaded = false;
		
		public LocalizedDescriptionAttribute( string description ) : base( description ) {}

		/// <summary>
		/// The resource lookup runs once per attribute instance, on first read. After that the
		/// stored DescriptionValue is returned. A key with no resource keeps the key as its text.
		/// </summary>
		public override string Description   
		{
			get 
			{
				if (!loaded) 
				{
					loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			} 
		}
	}
	#endregion // LocalizedDescriptionAttribute class
}

namespace Infragistics.WebUI.WebDialog
{
	#region WebDialogActivator class
	/// <summary>
	/// WebDialogActivator control.
	/// </summary>
	[ToolboxItem(false)]
	[ToolboxData("<{0}:WebDialogActivator runat=server></{0}:WebDialogActivator>")]
	[ParseChildren(true)]
	[DefaultProperty("")]
	[DefaultEvent("")]
	internal class WebDialogActivator : Infragistics.WebUI.WebControls.SmartWebControl
	{
		#region Private Member Variables

		const string ContentUrlId = "ContentUrl";
		const string NameId = "Name";
		const string CaptionId = "Caption" ;
        const string FormWidthId = "FormWidth";
		const string FormHeightId = "FormHeight";
        const string ModalityId = "Modality";

		private string defaultContentUrl = null;
		private string defaultName = null;
		private string defaultCaption = null;
        private int defaultFormWidth = 0;
        private int defaultFormHeight = 0;
        private DialogModality defaultModality = DialogModality.SingleInstanceModal;

		#endregion Private Member Variables

		#region Constructor
		/// <summary>
		/// Class constructor.
		/// </summary>
		public WebDialogActivator()
		{
			// These fields name the client script file, its registration key and its embedded
			// resource, so the dialog script is registered once per page under that key.
			this.clientScriptRegisterKey = "ig_webdialog";
			this.javaScriptFile = "ig_webdialog.js";
			this.defaultJavaScriptFileName = "";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdialog.js";
		}
		#endregion Constructor

		#region CreateSubObject
		/// <summary>
		/// Create a sub-object for the control
		/// </summary>
		/// <param name="id">identifier for the object to create</param>
		/// <returns>A valid object that implements <see cref="IStateManager"/></returns>
		protected override IStateManager CreateSubObject( string id )
		{
            // The view state sub object key must match the one the ClientEvents getter uses, or
            // restored handler settings go to a different object.
            if (id == "ClientEvents")
			{
				// This returns the current view state for the property of 
				// sub object type Infragistics.WebUI.WebDialog.WebDialogActivatorClientEvents.
				//
				// This uses the SetSubObject method to assign the state 
				// if necessary. The SetSubObject handles all the necessary 
				// state tracking for the sub object.
				//
				return this.ClientEvents;
			}


			return base.CreateSubObject ( id );
		}
		#endregion CreateSubObject

		#region CreateRenderer
		/// <summary>
		/// Create the WebDialogActivator renderer
		/// </summary>
		/// <returns>An initialized WebDialogActivatorRenderer instance.</returns>
		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new WebDialogActivatorRenderer(this, this.WebAgent); 
		}
		#endregion CreateRenderer

		#region OnPreRender
		/// <summary>
		/// Make pre render request to the renderer.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		protected override void OnPreRender (System.EventArgs e)
		{
			base.OnPreRender (e);

			// The renderer is created here if it does not exist yet, since it may not have been
			// built before pre-render.
			base.EnsureRenderer( );

			this.renderer.PreRender();

		}
		#endregion OnPreRender

		#region RenderContents
		/// <summary>
		/// Make render control content request to the renderer.
		/// </summary>
		/// <param name="writer">An HtmlTextWriter instance.</param>
		protected override void RenderContents(System.Web.UI.HtmlTextWriter writer) 
		{
			// The create script is written after the contents and before the post data field. The
			// manager writes the post data field first instead.
			base.EnsureRenderer();
			this.renderer.RenderContents(writer);
			this.renderer.RenderControlCreate(writer,"WebDialogActivator");
			this.renderer.RenderPostDataField(writer);
		}	
		#endregion RenderContents

		#region ContentUrl
		/// <summary>
		/// Gets/sets Content File URL.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("LC_WebDialogActivator_P_ContentUrl")]
		public string ContentUrl
		{
			get { return base.GetValue( ContentUrlId, this.defaultContentUrl); }
			set { this.SetValue( ContentUrlId, value); }
		}
		#endregion ContentUrl

		#region Name
		/// <summary>
		/// Gets/sets Dialog Name.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_Name")]
		public string Name
		{
			get { return base.GetValue(NameId, this.defaultName); }
			set { this.SetValue(NameId, value); }
		}
		#endregion Name

		#region Caption
		/// <summary>
		/// Gets/sets Dialog Title.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("Appearance")]
        [DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_Caption")]
		public string Caption
		{
			get { return base.GetValue(CaptionId, this.defaultCaption); }
			set { this.SetValue(CaptionId, value); }
		}
		#endregion Caption

		#region FormWidth
		/// <summary>
		/// Gets/sets Dialog Width.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_FormWidth")]
		public int FormWidth
		{
			get { return base.GetValue(FormWidthId, this.defaultFormWidth); }
			set { this.SetValue(FormWidthId, value); }
		}
		#endregion FormWidth

		#region FormHeight
		/// <summary>
		/// Gets/sets Dialog Height.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_FormHeight")]
		public int FormHeight
		{
			get { return base.GetValue(FormHeightId, this.defaultFormHeight); }
			set { this.SetValue(FormHeightId, value); }
		}
		#endregion FormHeight

        #region Modality
        /// <summary>
        /// Gets/sets Dialog Modality.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("Behavior")]
        [LocalizedDescription("The mode of the Dialog")]
        public DialogModality Modality
        {
            // The default is boxed so the object overload of GetValue is used. The result is cast
            // back, which assumes the stored value is a DialogModality.
            get { return (DialogModality)base.GetValue(ModalityId, this.defaultModality); }
            set { this.SetValue(ModalityId, value); }
        }
        #endregion Modality

		#region ClientEvents
		/// <summary>
		/// Events associated with a WebDialogActivator on the client.
		/// These events are handled by user defined script methods on the Client.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LC_WebDialogActivator_P_ClientEvents")]
		public WebDialogActivatorClientEvents ClientEvents
		{
			get
			{
				// This gets the property settings as a sub object of the ViewState.
				//
				WebDialogActivatorClientEvents retVal = this.GetSubObject("ClientEvents") as WebDialogActivatorClientEvents;

				// If no settings exist for the property then create some.
				//
				if ( retVal == null )
				{
					// Since this method implements the get accessor for a property that 
					// can be serialized as an inner property, it must match the property 
					// type then we should create an instance here. This type should also  
					// manage its internal state.
					//
					retVal = new WebDialogActivatorClientEvents( this, this.IsTrackingViewState );

					// Add the instance to state.
					//
					this.SetSubObject( "ClientEvents", retVal );
				}

				return retVal;
			}
		}
		#endregion ClientEvents

		#region GetControlType
		/// <summary>
		/// This method gets the control type
		/// </summary>
		/// <returns>type</returns>
		public override System.Type GetControlType()
		{
			return typeof(WebDialogActivator);
		}
		#endregion GetControlType
	}
	#endregion WebDialogActivator class



	#region WebDialogActivatorClientEvents class
	/// <summary>
	/// Defines the client events for the WebDialogActivator.
	/// </summary>
	public class WebDialogActivatorClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		/// <summary>
		/// As with the day view events, storage is keyed by the names in clientNames.
		/// </summary>
		internal WebDialogActivatorClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState )
		{
		}


		[LocalizedDescription("LC_WebDialogActivator_P_DialogLoading"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogLoading
		{
			get
			{
				return this.GetValue( clientNames[0], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[0], value);
			}
		}

		[LocalizedDescription("LC_WebDialogActivator_P_DialogLoaded"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogLoaded
		{
			get
			{
				return this.GetValue( clientNames[1], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[1], value);
			}
		}
		
		[LocalizedDescription("LC_WebDialogActivator_P_DialogValidating"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogValidating
		{
			get
			{
				return this.GetValue( clientNames[2], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[2], value);
			}
		}
		
		[LocalizedDescription("LC_WebDialogActivator_P_DialogValidated"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogValidated
		{
			get
			{
				return this.GetValue( clientNames[3], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[3], value);
			}
		}
		
		[LocalizedDescription("LC_WebDialogActivator_P_DialogClosing"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogClosing
		{
			get
			{
				return this.GetValue( clientNames[4], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[4], value);
			}
		}
		
		[LocalizedDescription("LC_WebDialogActivator_P_DialogClosed"),
		DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DialogClosed
		{
			get
			{
				return this.GetValue( clientNames[5], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[5], value);
			}
		}
		
		/// <summary>
		/// The position of each name is the index the properties above use, so reordering this
		/// array, or inserting into it, moves handlers onto different client events.
		/// </summary>
		private static readonly string[] clientNames = new string[]
		{   
			"DialogLoading", "DialogLoaded", "DialogValidating", "DialogValidated", "DialogClosing", "DialogClosed"
		};

		protected override string[] GetClientEventNameList()
		{
			return clientNames;
		}
	}
	#endregion // WebDialogActivatorClientEvents class

}
