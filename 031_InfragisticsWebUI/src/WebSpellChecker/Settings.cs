namespace Infragistics.WebUI.WebSpellChecker
{
	#region Using Directives
	
	using System;
	using System.ComponentModel;

	using Infragistics.WebUI.Shared;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	#endregion //Using Directives

	/// <summary>
	/// This object provides the settings that affect the spell checker's
	/// appearance and behavior. 
	/// </summary>
	[ TypeConverter( typeof(ExpandableObjectConverter) ) ]
	[ Serializable() ]
	public class Settings : WebObjectBase
	{
		#region Private Members

		/// <summary>
		/// These sub-object keys differ from the property names. Renaming a key makes stored
		/// sub-objects under the old key unreachable.
		/// </summary>
		private const string	SpellOptionsId = "SpellingSettings";
		private const string	DialogOptionsId = "DialogSettings";
        /// <summary>
        /// The owning control, used to refresh the designer after a reset. It must not be null if a
        /// Reset method can run.
        /// </summary>
        private WebSpellChecker webSpellChecker;

		#endregion //Private Members	

		#region Constructor

		internal Settings( WebSpellChecker webSpellChecker )
		{
            this.webSpellChecker = webSpellChecker;
		}	
		#endregion // Constructor

		#region Properties

		#region SpellOptions

		/// <summary>
		/// Specifies options for correcting misspelled words.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>SpellOptions</b> property is exposed 
		/// as a sub-object of the <b>Settings</b> object.
		/// </p>
		/// </remarks>
		/// <seealso cref="SpellOptions"/>
		/// <seealso cref="Settings.DialogOptions"/>
		[LocalizedDescription("LD_WebSpellChecker_P_SpellOptions")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty( true )]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
        public SpellOptions SpellOptions
		{
			get
			{
				// A direct cast, so a different type stored under this key throws
				// InvalidCastException.
				SpellOptions spellOptions = (SpellOptions)this.GetSubObject( SpellOptionsId );

				// The sub-object is created on first read, so the getter never returns null.
				if ( null == spellOptions )
				{
					spellOptions = new SpellOptions( );
					this.SetSubObject( SpellOptionsId, spellOptions );
				}

				return spellOptions;
			}
		}

        /// <summary>
		/// Used to reset the SpellOptions property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetSpellOptions()
		{
			// Reads the stored object directly rather than through the property, so a reset does
			// not create an object just to clear it.
			SpellOptions spellOptions = (SpellOptions)this.GetSubObject( SpellOptionsId );

			// Nothing has been stored, so there is nothing to reset and the designer is not
			// notified.
			if ( null == spellOptions )
				return;

			spellOptions.Reset();

            // Call UpdateDesigner since the designer keeps getting the old value
            this.webSpellChecker.UpdateDesigner( Settings.SpellOptionsId );
		}

		/// <summary>
		/// The designer finds ShouldSerialize and Reset methods by property name, so renaming
		/// either breaks that link.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeSpellOptions()
		{
			SpellOptions spellOptions = this.GetSubObject( Settings.SpellOptionsId ) as SpellOptions;

			// Returns false when no object exists or all its values are defaults, keeping default
			// settings out of the markup.
			return null != spellOptions && !spellOptions.IsEmpty;
		}

		#endregion //SpellOptions

		#region DialogOptions

		/// <summary>
		/// Spell Checker dialog settings
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>DialogOptions</b> property is exposed 
		/// as a sub-object of the <b>Settings</b> object.
		/// </p>
		/// </remarks>
		/// <seealso cref="DialogOptions"/>
		/// <seealso cref="Settings.SpellOptions"/>
		[LocalizedDescription("LD_WebSpellChecker_P_DialogOptions")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty( true )]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
        public DialogOptions DialogOptions
		{
			
			get
			{
				// A direct cast, so a different type stored under this key throws
				// InvalidCastException.
				DialogOptions dialogOptions = (DialogOptions)this.GetSubObject( DialogOptionsId );

				// The sub-object is created on first read, so the getter never returns null.
				if ( null == dialogOptions )
				{
					dialogOptions = new DialogOptions( );
					this.SetSubObject( DialogOptionsId, dialogOptions );
				}

				return dialogOptions;
			}
		}

        /// <summary>
		/// Used to reset the DialogOptions property
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetDialogOptions()
		{
			DialogOptions dialogOptions = (DialogOptions)this.GetSubObject( Settings.DialogOptionsId );

			// Nothing has been stored, so there is nothing to reset and the designer is not
			// notified.
			if ( null == dialogOptions )
				return;

			dialogOptions.Reset();

            // Call UpdateDesigner since the designer keeps getting the old value
            this.webSpellChecker.UpdateDesigner( Settings.DialogOptionsId );
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDialogOptions()
		{
			DialogOptions dialogOptions = this.GetSubObject( Settings.DialogOptionsId ) as DialogOptions;

			// Returns false when no object exists or all its values are defaults, keeping default
			// settings out of the markup.
			return null != dialogOptions && !dialogOptions.IsEmpty;
		}
	
		#endregion //DialogOptions

		#endregion // Properties
	}
}
