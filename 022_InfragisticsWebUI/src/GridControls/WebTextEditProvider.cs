using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    #region WebTextEditProvider Class

    /// <summary>
    /// Editor Provider class for WebTextEdit editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebTextEditProvider : WebDataInputProviderBase
    {
        
        
        /// <summary>
        /// Accepts every column type.
        /// </summary>
        protected override bool CanEditType(Type t)
        {
            return true;
        }

        /// <summary>
        /// Returns value that means the name of editor control.
        /// </summary>
        public override string Name
        {
            get
            {
                return "WebTextEdit";
            }
        }
        
        ///<summary>
        ///Gets/Sets maximum allowable lenght for the text contained in the edit.
        ///</summary>
        [LocalizedDescription("LD_WDG_WTEP_P_MaxLength")]
        
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MaxLength
        {
			get
			{
				// 0 is returned whenever no int is stored; it matches the DefaultValue, so it is
				// the unset state.
				object o = GetEditorProp("MaxLength");
				if ( !(o is int) )
					return 0;
				else
					return(int) o;
			}
			set
			{
				SetEditorProp( value, "MaxLength" );
			}
		}
    }

    #endregion WebTextEditProvider Class
    
}
