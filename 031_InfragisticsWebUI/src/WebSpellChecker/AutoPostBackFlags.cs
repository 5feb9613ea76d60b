/*
 * Holds one auto-postback option for the spell checker, SpellCheckComplete. Its value is kept in
 * the base class's key-value store under a fixed key and reads as false until it is set.
 */
namespace Infragistics.WebUI.WebSpellChecker
{
	#region Using Directives
	
	using System;
	using System.ComponentModel;
    using System.ComponentModel.Design;

	using Infragistics.WebUI.Shared;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	#endregion //Using Directives

    /// <summary>
    /// Options for AutoPostback.
    /// </summary>
	public class AutoPostBackFlags : WebObjectBase
    {
        #region Constants and Fields

        /// <summary>
        /// The getter and setter both use this key, so they read and write the same stored entry.
        /// </summary>
        private const string SpellCheckCompleteId = "SpellCheckComplete";
        
        #endregion //Constants and Fields

        #region Constructors

        internal AutoPostBackFlags()
		{
		}

		#endregion //Constructors

		#region Properties

        /// <summary>
        /// Gets or sets a value indicating whether a spell check is performed 
        /// after a control's autopostback.
        /// </summary>
		[NotifyParentProperty( true )]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category( "Behavior" )]
		[LocalizedDescription( "LD_AutoPostBackFlags_P_SpellCheckComplete" )]
		[DefaultValue( false )]
		public bool SpellCheckComplete
		{
			// The false fallback matches the DefaultValue attribute above; keep both alike so the
			// designer treats an unset value as the default.
			get { return this.GetValue( AutoPostBackFlags.SpellCheckCompleteId, false );  }
			set 
			{
				this.SetValue( AutoPostBackFlags.SpellCheckCompleteId, value );
            }
		}

		#endregion //Properties
	}
}
