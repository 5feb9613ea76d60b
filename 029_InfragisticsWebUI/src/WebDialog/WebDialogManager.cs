using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.IO ;
using System.Drawing.Design;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

[assembly:TagPrefix("Infragistics.WebUI.WebDialog", "igdlg")]
namespace Infragistics.WebUI.WebDialog
{
	#region WebDialogManager class
	/// <summary>
	/// WebDialogManager control.
	/// </summary>
	[ToolboxItem(false)]
	[ToolboxData("<{0}:WebDialogManager runat=server></{0}:WebDialogManager>")]
	[ParseChildren(true)]
	[DefaultProperty("")]
	[DefaultEvent("")]
	internal class WebDialogManager : Infragistics.WebUI.WebControls.SmartWebControl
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
		/// <summary>
		/// A width or height of 0 is what the client receives when the size is never set.
		/// </summary>
		private int defaultFormWidth = 0;
		private int defaultFormHeight = 0;
        private DialogModality defaultModality = DialogModality.SingleInstanceModal;

		#endregion Private Member Variables

		#region Constructor
		/// <summary>
		/// Class constructor.
		/// </summary>
		public WebDialogManager()
		{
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
				// sub object type Infragistics.WebUI.WebDialog.WebDialogManagerClientEvents.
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
		/// Create the WebDialogManager renderer
		/// </summary>
		/// <returns>An initialized WebDialogManagerRenderer instance.</returns>
		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new WebDialogManagerRenderer(this, this.WebAgent); 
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
			base.EnsureRenderer();
			// Unlike the activator, the post data field is written before the contents and the
			// create script.
			this.renderer.RenderPostDataField(writer);
			this.renderer.RenderContents(writer);
			this.renderer.RenderControlCreate(writer,"WebDialogManager");

		}	
		#endregion RenderContents

		#region ContentUrl
		/// <summary>
		/// Gets/sets Content File URL.
		/// </summary>
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("LC_WebDialogManager_P_ContentUrl")]
		[NotifyParentProperty(true)]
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
		[LocalizedCategory("Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogManager_P_Name")]
		[NotifyParentProperty(true)]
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
		[DefaultValue("")]
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_Caption")]
		[NotifyParentProperty(true)]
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
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_FormWidth")]
		[NotifyParentProperty(true)]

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
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_FormHeight")]
		[NotifyParentProperty(true)]
		public int FormHeight
		{
			get { return base.GetValue(FormHeightId, this.defaultFormHeight); }
			set { this.SetValue(FormHeightId, value); }
		}
		#endregion // FormHeight

        #region Modality
        /// <summary>
        /// Gets/sets Dialog Modality.
        /// </summary>
        [LocalizedCategory("Behavior")]
        [LocalizedDescription("The mode of the Dialog")]
        [NotifyParentProperty(true)]
        public DialogModality Modality
        {
            // The default is boxed so the object overload of GetValue is used. The result is cast
            // back to DialogModality.
            get { return (DialogModality)base.GetValue(ModalityId, this.defaultModality); }
            set { this.SetValue(ModalityId, value); }
        }
        #endregion Modality

		#region ClientEvents
		/// <summary>
		/// Events associated with a WebDialogManager on the client.
		/// These events are handled by user defined script methods on the Client.
		/// </summary>

		[LocalizedDescription("LC_WebDialogManager_P_ClientEvents")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		public WebDialogManagerClientEvents ClientEvents
		{
			get
			{
				// This gets the property settings as a sub object of the ViewState.
				//
				WebDialogManagerClientEvents retVal = this.GetSubObject("ClientEvents") as WebDialogManagerClientEvents;

				// If no settings exist for the property then create some.
				//
				if ( retVal == null )
				{
					// Since this method implements the get accessor for a property that 
					// can be serialized as an inner property, it must match the property 
					// type then we should create an instance here. This type should also  
					// manage its internal state.
					//
					retVal = new WebDialogManagerClientEvents( this, this.IsTrackingViewState );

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
			// Type reported to the base control.
			return typeof(WebDialogManager);
		}
		#endregion GetControlType
	}
	#endregion WebDialogManager class
}
