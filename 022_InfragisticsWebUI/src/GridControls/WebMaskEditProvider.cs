using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    #region WebMaskEditProvider Class

    /// <summary>
    /// Editor Provider class for WebMaskEdit editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebMaskEditProvider : WebDataInputProviderBase
    {
		/// <summary>
		/// Default mask of twelve C characters; used both as the DefaultValue and as the fallback
		/// value, so the two must stay equal.
		/// </summary>
		private const string DefInputMask = "CCCCCCCCCCCC";
        
        /// <summary>
        /// Only string columns are accepted.
        /// </summary>
        protected override bool CanEditType(Type t)
        {
            string TypeName = t.FullName;
			if ( TypeName == "System.String" )
				return true;
            else
				return false;
        }

        /// <summary>
        /// Returns value that means the name of editor control.
        /// </summary>
        public override string Name 
        {
            get
            {
                return "WebMaskEdit";
            }
        }

        /// <summary>
        /// Gets/Sets a string or a combination of characters that will be used to format the input entered by the user.
        /// </summary>
        [LocalizedDescription("LD_WDG_WMEP_P_InputMask")]
        
        [DefaultValue(DefInputMask)]
        [NotifyParentProperty(true)]
        public string InputMask
        {
            get
            {
                object o = GetEditorProp("InputMask");
                // A stored null or non-string value reads as the default mask, so it cannot be
                // cleared to null through this getter.
                if (!(o is String))
                    return DefInputMask;
                else
                    return (string)o;
            }
            set
            {
                SetEditorProp( value, "InputMask");
            }
        }

		/// <summary>
		/// Returns a character that represents a non-prompt character in the input mask displayed during user input.
		/// </summary>
		[LocalizedDescription("LD_WDG_WMEP_P_PromptChar")]
		
		[DefaultValue('_')]
		[NotifyParentProperty(true)]
		public char PromptChar
		{
			get
			{
				object o = GetEditorProp("PromptChar");
				if ( !(o is char) )
					return '_';
				else
					return (char)o;
			}
			set
			{
				SetEditorProp( value, "PromptChar" );
			}
		}

		/// <summary>
		/// Returns a character placed in empty positions in the masked text created by the masked text provider.
		/// </summary>
		[LocalizedDescription("LD_WDG_WMEP_P_EmptyPositionChar")]
		
		[DefaultValue(' ')]
		[NotifyParentProperty(true)]
		public char EmptyPositionChar
		{
			get
			{
				object o = GetEditorProp("EmptyPositionChar");
				if ( !(o is char) )
					return ' ';
				else
					return (char)o;
			}
			set
			{
				SetEditorProp( value, "EmptyPositionChar" );
			}
		}

        /// <summary>
        /// Possible values of the DataMode property.
        /// </summary>
        [LocalizedDescription("LD_WDG_WMEP_P_DataMode")]
        
        [DefaultValue(MaskDataMode.RawTextWithRequiredPrompts)]
        [NotifyParentProperty(true)]
        public MaskDataMode DataMode
        {
            get
            {
                object dm = GetEditorProp("DataMode");
                // Assumes the editor's enum has the same numeric values as MaskDataMode.
                if ( dm != null )
					return (MaskDataMode)(int)dm;
				else
					return Infragistics.Web.UI.GridControls.MaskDataMode.RawTextWithRequiredPrompts;
            }
            set
            {
                object dm = GetEditorProp("DataMode");
				// Nothing is stored without an existing value to take the enum type from.
				if ( dm == null ) 
					return;
				object val = Enum.Parse(dm.GetType(), value.ToString() );
                SetEditorProp(val, "DataMode");
            }
        }
    }
    #endregion WebMaskEditProvider Class
    
}
