using System.Web;
using System.Web.UI;
using System.Collections;
using System.Text;
using System.Security.Permissions;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebDialog;


namespace Infragistics.WebUI.WebDialog
{
	#region WebDialogActivatorRenderer class
	/// <summary>
	/// WebDialogActivatorRenderer class
	/// </summary>
	public class WebDialogActivatorRenderer : Infragistics.WebUI.WebControls.SmartRenderer
    {
		#region Constructors

		/// <summary>
		/// Constructs a new instance of the WebDialogActivatorRenderer class
		/// </summary>
		/// <param name="smartWebControl">SmartWebControl object associated with this renderer.</param>
		/// <param name="webAgent">WebAgent object associated with this renderer.</param>
		public WebDialogActivatorRenderer( Infragistics.WebUI.WebControls.SmartWebControl smartWebControl, WebAgent webAgent) : base(smartWebControl, webAgent) {}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Renders the properties necessary for client side functionality.
		/// </summary>
		/// <param name="propertyList">The list of property values passed to the client object.</param>
		/// <param name="buffer">The buffer holding the rendered property values.</param>
		protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			if (((WebDialogActivator)smartWebControl).ContentUrl != null)
			{
				propertyList.Add(((WebDialogActivator)smartWebControl).ContentUrl.ToString());
			}
			else 
			{
				propertyList.Add(string.Empty);
			}

			if (((WebDialogActivator)smartWebControl).Caption != null)
			{
				propertyList.Add(((WebDialogActivator)smartWebControl).Caption.ToString());
			}
			else 
			{
				propertyList.Add(string.Empty);
			}

			// Width and height default to 0 when never set.
			propertyList.Add(((WebDialogActivator)smartWebControl).FormWidth);
			propertyList.Add(((WebDialogActivator)smartWebControl).FormHeight);
            // Modality is added as the enum value, not cast to int as the day view does with its
            // enum settings.
            propertyList.Add(((WebDialogActivator)smartWebControl).Modality);
			// The base call comes last, so its values follow the dialog values.
			base.RenderControlProperties(propertyList, buffer);
		}
		/// <summary>
		/// Nothing to do here
		/// </summary>
		/// <param name="writer">
		/// An HtmlTextWriter to which the drawing instructions should be written
		/// </param>
		public override void RenderContents(HtmlTextWriter writer)
		{
			
		}
		#endregion Methods
    }
	#endregion
}
