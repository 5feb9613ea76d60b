// The pieces of the WebDialog namespace the activator and the manager use but the part does not hold:
// the modality of a dialog, the manager's renderer and its client events (made like the activator's,
// WebDialogActivatorRenderer.cs and WebDialogActivatorClientEvents).
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebDialog
{
	/// <summary>
	/// How a dialog opens: without blocking the page, or modal with one or several instances at a time.
	/// </summary>
	public enum DialogModality
	{
		Modeless = 0,
		SingleInstanceModal = 1,
		MultipleInstanceModal = 2
	}

	#region WebDialogManagerRenderer class
	/// <summary>
	/// Writes the WebDialogManager: its client object gets the dialog's url, caption, size and modality.
	/// </summary>
	public partial class WebDialogManagerRenderer : Infragistics.WebUI.WebControls.SmartRenderer
	{
		public WebDialogManagerRenderer( Infragistics.WebUI.WebControls.SmartWebControl smartWebControl, WebAgent webAgent) : base(smartWebControl, webAgent) {}

		/// <summary>
		/// Renders the properties necessary for client side functionality.
		/// </summary>
		protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			WebDialogManager manager = (WebDialogManager)smartWebControl;
			propertyList.Add(manager.ContentUrl != null ? manager.ContentUrl : string.Empty);
			propertyList.Add(manager.Caption != null ? manager.Caption : string.Empty);
			propertyList.Add(manager.FormWidth);
			propertyList.Add(manager.FormHeight);
			propertyList.Add(manager.Modality);
			base.RenderControlProperties(propertyList, buffer);
		}

		/// <summary>
		/// The manager has no html of its own; the client object opens the dialog.
		/// </summary>
		public override void RenderContents(HtmlTextWriter writer)
		{
		}
	}
	#endregion WebDialogManagerRenderer class

	#region WebDialogManagerClientEvents class
	/// <summary>
	/// Defines the client events for the WebDialogManager.
	/// </summary>
	public partial class WebDialogManagerClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		internal WebDialogManagerClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState )
		{
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogLoading"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogLoading
		{
			get { return this.GetValue( clientNames[0], string.Empty); }
			set { this.SetValue( clientNames[0], value); }
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogLoaded"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogLoaded
		{
			get { return this.GetValue( clientNames[1], string.Empty); }
			set { this.SetValue( clientNames[1], value); }
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogValidating"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogValidating
		{
			get { return this.GetValue( clientNames[2], string.Empty); }
			set { this.SetValue( clientNames[2], value); }
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogValidated"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogValidated
		{
			get { return this.GetValue( clientNames[3], string.Empty); }
			set { this.SetValue( clientNames[3], value); }
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogClosing"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogClosing
		{
			get { return this.GetValue( clientNames[4], string.Empty); }
			set { this.SetValue( clientNames[4], value); }
		}

		[LocalizedDescription("LC_WebDialogManager_P_DialogClosed"), DefaultValue(""), NotifyParentProperty(true)]
		public string DialogClosed
		{
			get { return this.GetValue( clientNames[5], string.Empty); }
			set { this.SetValue( clientNames[5], value); }
		}

		private static readonly string[] clientNames = new string[]
		{   
			"DialogLoading", "DialogLoaded", "DialogValidating", "DialogValidated", "DialogClosing", "DialogClosed"
		};

		protected override string[] GetClientEventNameList()
		{
			return clientNames;
		}
	}
	#endregion WebDialogManagerClientEvents class
}
