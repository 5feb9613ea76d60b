using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    #region WebCurrencyEditProvider Class

    /// <summary>
    /// Editor Provider class for WebCurrencyEdit editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebCurrencyEditProvider : WebNumericEditProvider
    {
        /// <summary>
        /// Returns value that means the name of editor control.
        /// </summary>
        public override string Name
        {
            // Inherits every numeric option and accepted type; only the editor name differs.
            get
            {
                return "WebCurrencyEdit";
            }
        }

    }

    #endregion WebCurrencyEditProvider Class
    
}
