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
	/// Specifies the server-side event handlers to use for Auto PostBack events.
	/// </summary>
    public class WebPanelAutoPostBack : WebComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <b>WebPanelAutoPostBack</b> class
        /// </summary>
        public WebPanelAutoPostBack() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <b>WebPanelAutoPostBack</b> class.
        /// </summary>
        /// <param name="trackViewState">
        /// Whether or not to track the view state
        /// </param>
        public WebPanelAutoPostBack(bool trackViewState)
        {
            // Without tracking, values set here are not marked dirty and are not saved into view
            // state.
            if (trackViewState)
            {
                this.TrackViewState();
            }
        }

        /// <summary>
        /// Gets or sets a bool indicating if the server event handler, if it exists, is called when 
        /// the state of the WebPanel control object has been in the collapsed or expanded. 
        /// </summary>
		/// <remarks>
		/// <p class="body">ExpandedStateChanged is executed after the state of the WebPanel has been
        /// changed on client and propagated to the server through postback.</p>
		/// </remarks>       
        [LocalizedDescription("LD_WebPanelAutoPostBack_P_ExpandedStateChanged")]   
        [NotifyParentProperty(true)]        
        [ DefaultValue(true)]
        public bool ExpandedStateChanged
        {
            get
            {
                // This instance's own ViewState is separate from the client-side events object's,
                // so the shared key "Expanded" does not collide; here it holds a bool.
                object o = this.ViewState["Expanded"];

                // A missing entry means true, matching DefaultValue(true), so both postbacks are
                // on unless set to false. An entry of another type makes the cast throw.
                return o == null ? true : (bool)o;
            }
            set
            {
                this.ViewState["Expanded"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a bool indicating if the server event handler, if it exists, is called when  
        /// the state of the WebPanel control object is being expanded or collapsed. 
        /// </summary>        
        /// <remarks>
        /// <p class="body">ExpandedStateChanging is executed before the state of the WebPanel 
        /// has been actually changed on client and propagated to the server through postback.</p>
        /// </remarks>
        [LocalizedDescription("LD_WebPanelAutoPostBack_P_ExpandedStateChanging")]  
        [NotifyParentProperty(true)]         
        [DefaultValue(true)]
        public bool ExpandedStateChanging
        {
            get
            {
                object o = this.ViewState["Expanding"];

                return o == null ? true : (bool)o;
            }
            set
            {
                this.ViewState["Expanding"] = value;
            }
        }

        /// <summary>
        /// Returns whether the state should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool ShouldSerialize()
        {
            // Storing the default value true still counts as data to serialize.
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
