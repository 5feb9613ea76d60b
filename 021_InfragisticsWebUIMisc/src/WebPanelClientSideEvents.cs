using System;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.Misc
{
    /// <summary>
    /// Specifies the client-side event handlers to use for client-side events.
    /// </summary>
    public class WebPanelClientSideEvents : WebComponentBase
    {
        /// <summary>
        /// The editor is named by an assembly-qualified string so this assembly needs no reference
        /// to the design assembly; the name has to match the deployed design assembly, or the
        /// designer cannot load the editor.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        /// <summary>
        /// Initializes a new instance of the <b>WebPanelClientSideEvents</b> class. 
        /// </summary>
        public WebPanelClientSideEvents() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <b>WebPanelClientSideEvents</b> class.
        /// </summary>
        /// <param name="trackViewState">
        /// Whether or not to track the view state
        /// </param>
        public WebPanelClientSideEvents(bool trackViewState)
        {
            // Values set before tracking starts are not marked dirty and so are not saved into
            // view state.
            if (trackViewState)
            {
                this.TrackViewState();
            }
        }

        /// <summary>
        /// Gets or sets the client-side event handler that is called immediately after the WebPanel
        /// control object is expanded or collapsed, but before the browser window is updated. 
        /// </summary>
        [LocalizedDescription("LD_WebPanelClientSideEvents_P_ExpandedStateChanging")]        
        [NotifyParentProperty(true)]
        [Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("oWebPanel, oEvent")]        
        [DefaultValue( typeof(string), null )]        
        public string ExpandedStateChanging
        {
            get
            {
                // The view state key differs from the property name; renaming it would lose
                // handlers held in view state saved under the old key.
                object o = ViewState["Expanding"];

                // An unset or null handler reads as String.Empty, so the getter never returns
                // null, even though DefaultValue declares null.
                return o == null ? String.Empty : (string)o;
            }
            set
            {
                ViewState["Expanding"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the client-side event handler that is called immediately after the WebPanel
        /// control object is expanded or collapsed and the browser window is updated.  
        /// </summary>      
        [LocalizedDescription("LD_WebPanelClientSideEvents_P_ExpandedStateChanged")]        
        [NotifyParentProperty(true)]         
        [ClientSideEventArguments("oWebPanel, oEvent")]  
        [Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue( typeof(string), null )]        
        public string ExpandedStateChanged
        {
            get
            {
                object o = ViewState["Expanded"];

                return o == null ? String.Empty : (string)o;
            }
            set
            {
                ViewState["Expanded"] = value;
            }
        }

        /// <summary>
        /// Returns whether the state should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerialize()
        {
            // Any stored entry counts, including one set to an empty string.
            return (this.ViewState != null && this.ViewState.Count > 0);
        }

        /// <summary>
        /// Returns the string representation of the control.
        /// </summary>
        public override string ToString()
        {
            return (this.ShouldSerialize() ? SR.GetString("LS_HasData") : string.Empty);
        }
    }
}
