namespace Infragistics.WebUI.WebSpellChecker
{
	#region Using Directives
	
	using System.ComponentModel;

	using Infragistics.WebUI.Shared;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	#endregion //Using Directives

	/// <summary>
	/// This object provides the options for the dialog as well as information about it.
	/// </summary>
	public class DialogOptions : WebObjectBase
    {
        #region Constants and Fields

        /// <summary>
        /// Keys for the stored values. Renaming one makes values stored under the old key
        /// unreadable.
        /// </summary>
        private const string WindowHeightId = "WindowHeight";
        private const string WindowWidthId = "WindowWidth";
        private const string WindowXId = "WindowX";
        private const string WindowYId = "WindowY";
        private const string ModalId   = "Modal";
        private const string ShowFinishedMessageId = "ShowFinishedMessage";
        private const string ShowNoErrorsMessageId = "ShowNoErrorsMessage";
        private const string SpellCheckTextId = "SpellCheckText";
        private const string PostBackOnFinishId = "PostBackOnFinish";
        private const string AllowMultipleDialogsId = "AllowMultipleDialogs";  

        /// <summary>
        /// Each default must equal the DefaultValue attribute on its property. IsEmpty compares
        /// against these fields, and the designer compares against the attributes.
        /// </summary>
        private bool ModalDefault = false;
        
        private bool ShowNoErrorsMessageDefault = false;
        private int WindowWidthDefault = 360;
        private int WindowHeightDefault = 400;
        private int WindowXDefault = 100;
        private int WindowYDefault = 100;
        /// <summary>
        /// IsEmpty compares strings by value, so setting SpellCheckText to null or to any other
        /// text counts as data.
        /// </summary>
        private string SpellCheckTextDefault = "Spell Checking Document...";
        private bool ShowFinishedMessageDeafult = true;        
        private bool AllowMultipleDialogsDefault = true;  

        #endregion //Constants and Fields

        #region Constructors

        /// <summary>
        /// Created on demand by the Settings.DialogOptions getter.
        /// </summary>
        internal DialogOptions()
		{
		}

        #endregion //Constructors

        #region Properties

        #region WindowWidth
        /// <summary>
        /// Gets or sets the width of the dialog window.
        /// </summary>
		[DefaultValue(360)]
		[LocalizedDescription("LD_DialogOptions_P_WindowWidth")]
		[NotifyParentProperty( true )]
		public int WindowWidth
        {
            get { return this.GetValue(WindowWidthId, WindowWidthDefault); }
            set { this.SetValue(WindowWidthId, value); }
        }
        #endregion //WindowWidth

        #region WindowHeight

		/// <summary>
        /// Gets or sets the height of the dialog window.
        /// </summary>
		[DefaultValue(400)]
		[LocalizedDescription("LD_DialogOptions_P_WindowHeight")]
		[NotifyParentProperty( true )]
		public int WindowHeight
        {
            get { return this.GetValue(WindowHeightId, WindowHeightDefault); }
            set { this.SetValue(WindowHeightId, value); }
        }
        #endregion //WindowHeight

        #region WindowX

		/// <summary>
        /// Gets or sets the horizontal position of the dialog window.
        /// </summary>
		[DefaultValue(100)]
		[LocalizedDescription("LD_DialogOptions_P_WindowX")]
		[NotifyParentProperty( true )]
		public int WindowX
        {
            // No range check is made; negative or off-screen positions are stored as given.
            get { return this.GetValue(WindowXId, WindowXDefault); }
            set { this.SetValue(WindowXId, value); }
        }
        #endregion //WindowX

        #region WindowY

		/// <summary>
        /// Gets or sets the vertical position of the dialog window box.
        /// </summary>
		[DefaultValue(100)]
		[LocalizedDescription("LD_DialogOptions_P_WindowY")]
		[NotifyParentProperty( true )]
		public int WindowY
        {
            get { return this.GetValue(WindowYId, WindowYDefault); }
            set { this.SetValue(WindowYId, value); }
        }
        #endregion //WindowY

        #region Modal

		/// <summary>
        /// Gets or sets a value indicating whether user can work with other windows 
        /// instead this spell dialog box.
        /// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_DialogOptions_P_Modal")]
		[NotifyParentProperty( true )]
		public bool Modal
        {
            get { return this.GetValue(ModalId, ModalDefault); }
            set { this.SetValue(ModalId, value); }
        }
        #endregion //Modal
        
        #region SpellCheckText

        /// <summary>
        /// Gets or sets the initial text that is displayed in the Suggestions box 
        /// in the dialog when it is not finished checking 
        /// but the words it has already checked do not have errors.
        /// </summary>
		[DefaultValue("Spell Checking Document...")]
		[LocalizedDescription("LD_DialogOptions_P_SpellCheckText")]
		[NotifyParentProperty( true )]
		public string SpellCheckText
        {
            get { return this.GetValue(SpellCheckTextId, SpellCheckTextDefault); }
            set { this.SetValue(SpellCheckTextId, value); }
        }
        #endregion //SpellCheckText
        
        #region ShowFinishedMessage

		/// <summary>
        /// Gets or sets a value indicating whether a message is displayed when the spell check has finished.
        /// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_DialogOptions_P_ShowFinishedMessage")]
		[NotifyParentProperty( true )]
		public bool ShowFinishedMessage
        {
            get { return this.GetValue(ShowFinishedMessageId, ShowFinishedMessageDeafult); }
            set { this.SetValue(ShowFinishedMessageId, value); }
        }
        #endregion //ShowFinishedMessage

        #region ShowNoErrorsMessage

		/// <summary>
        /// Gets or sets a value indicating whether a message is displayed in the dialog 
        /// when the checked words do not have errors.
        /// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_DialogOptions_P_ShowNoErrorsMessage")]
		[NotifyParentProperty( true )]
		public bool ShowNoErrorsMessage
        {
            get { return this.GetValue(ShowNoErrorsMessageId, ShowNoErrorsMessageDefault); }
            set { this.SetValue(ShowNoErrorsMessageId, value); }
        }
        #endregion //ShowNoErrorsMessage

        #region AllowMultipleDialogs

		/// <summary>
        /// Gets or sets a value indicating whether the opening of the spell dialog 
        /// window is not allowed when another spell dialog window is already opened on the page.
        /// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_DialogOptions_P_AllowMultipleDialogs")]
		[NotifyParentProperty( true )]
		public bool AllowMultipleDialogs
        {
            get { return this.GetValue(AllowMultipleDialogsId, AllowMultipleDialogsDefault); }
            set { this.SetValue(AllowMultipleDialogsId, value); }
        }
        #endregion //AllowMultipleDialogs

        #region IsEmpty

        // An empty dialog options object causes the control to exhibit the default
        // dialog behavior.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public virtual bool IsEmpty
        {
            get
            {
                // True only when all nine properties equal their defaults.
                // Settings.ShouldSerializeDialogOptions relies on this, so a new property left out
                // here is never persisted when it is the only change.
                bool empty =
                    this.AllowMultipleDialogs == this.AllowMultipleDialogsDefault &&
                    this.Modal == this.ModalDefault &&
                    this.ShowFinishedMessage == this.ShowFinishedMessageDeafult &&
                    this.ShowNoErrorsMessage == this.ShowNoErrorsMessageDefault &&
                    this.SpellCheckText == this.SpellCheckTextDefault &&
                    this.WindowHeight == this.WindowHeightDefault &&
                    this.WindowWidth == this.WindowWidthDefault &&
                    this.WindowX == this.WindowXDefault &&
                    this.WindowY == this.WindowYDefault;

                return empty;
            }
        }
        #endregion //IsEmpty

        #endregion //Properties

        #region Methods

        #region Public Methods

        #region ToString

        // Returning an empty string as the serializable 
        // object will be used to generate code in the InitializeComponent method
        // of the page and will erroneously set the initializeFrom and 
        // serializationmode properties of the serialized object
        /// <summary>
        /// Returns a string representation of the object. 
        /// </summary>
        /// <returns>A string representation of the object. </returns>
        public override string ToString()
        {
            // The result is empty when every value is at its default, and "(Has Data)" otherwise.
            string val = string.Empty;

            if (!this.IsEmpty)
                try
        		{
        			val = "(Has Data)";
        		}
        		catch ( System.Resources.MissingManifestResourceException )
        		{
                }

            return val;
        }

        #endregion //ToString

        #endregion //Public Methods
        #endregion //Methods
    }
}
