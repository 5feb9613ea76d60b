#region Using directives

using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.ListControls;

#endregion // Using directives

namespace Infragistics.Web.UI.ListControls
{
    #region CaptionArea

    /// <summary>
    /// Defines properties of the CaptionArea portion of a WebImageViewer.
    /// </summary>
	public class CaptionArea : UIObject
    {
        /// <summary>
        /// Gets or sets the text that will be displayed in the caption area portion of the <see cref="WebImageViewer"/> control.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note:</b> The text will not be displayed until the <see cref="Visible"/>
        /// property is set to true.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [LocalizedDescription("LD_P_CaptionAreaText")]
        [NotifyParentProperty(true)]
        public string Text
        {
            get
            {
                // Slot 1 of the property array, which PropCount sizes to 2.
                return GetValue((int)CaptionAreaProps.Text, "");
            }

            set
            {
                SetValue((int)CaptionAreaProps.Text, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the caption area is visible.
        /// </summary>
        /// <value>
        /// The default value is false.
        /// </value>
        [LocalizedDescription("LD_P_CaptionAreaVisible")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool Visible
        {
            get 
            { 
                // Reads the Visible client UI flag. When the flag is not set, the result is false.
                return this.GetValue(ClientUIFlags.Visible, false, ClientUIFlagType.DefaultableBoolean); 
            }

            set
            {
                // Writes an explicit True or False rather than clearing the flag, so false is also
                // sent to the client configuration.
                if (value)
                {
                    this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.True);
                }
                else
                {
                    // Make sure if we must set the value to false, then the 'Visible' config value is also set to false.
                    this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.False);
                }
            }
        }

        #region SaveClientProperties

        /// <summary>
        /// Saves ClientProperty values of the object. 
        /// </summary>
        /// <remarks>
        /// This method is invoked when during first time load as well as during 
        /// page postback. When viewstate is enable, it is called after the viewstate was 
        /// loaded hence this can be used as an opportunity to save the state of the 
        /// property values.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.Framework.ObjectBase.SaveClientProperties"/>
        protected override void SaveClientProperties()
        {
            // If our 'Visible' property is false, then we should set our flag to false also.
            if (this.Visible == false)
            {
                // Writes False explicitly before the base saves the client properties, so a hidden
                // caption is sent as false and not left unset.
                this.SetValue(ClientUIFlags.Visible, DefaultableBoolean.False);
            }

            base.SaveClientProperties();
        }

        #endregion // SaveClientProperties

        #region PropCount	
		
        /// <summary>
        /// Overridden.
        /// </summary>
        protected override int PropCount
        {
            // Must be larger than the highest numeric slot used here (1).
            get { return (int)CaptionAreaProps.Count; }
        }
        #endregion //PropCount

        #region ToString Method
        /// <summary>
        /// Returns a text description of the instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns an empty string when the caption is hidden and has no text, so the designer
            // shows the caption area as unset.
            if ( !this.Visible && this.Text.Length == 0)
				return string.Empty;

            return SR.GetString("LD_HasData");
        }
        #endregion //ToString Method		
    }

    #endregion // CaptionArea
}
