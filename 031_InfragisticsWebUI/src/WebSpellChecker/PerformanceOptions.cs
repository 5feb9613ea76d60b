namespace Infragistics.WebUI.WebSpellChecker
{
	#region Using Directives

	using System.ComponentModel;
	using System.Drawing.Design;

	using Infragistics.WebUI.Shared;

	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	#endregion //Using Directives

	/// <summary>
	/// This object provides properties to set performance of the spell check.
	/// </summary>
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PerformanceOptions : WebObjectBase
	{
        #region Constants and Fields

        /// <summary>
        /// Keys for the stored values. Renaming one makes values stored under the old key
        /// unreadable.
        /// </summary>
        private const string ConsiderationRangeId = "ConsiderationRange";
        private const string AllowCapitalizedWordsId = "AllowCapitalizedWords";
        private const string CheckCompoundWordsId = "CheckCompoundWords";
        private const string SuggestSplitWordsId = "SuggestSplitWords";
        private const string SplitWordThresholdId = "SplitWordThreshold";
        
        /// <summary>
        /// Each default must equal the DefaultValue attribute on its property; IsEmpty compares
        /// against these fields.
        /// </summary>
        private bool CheckCompoundWordsDefault = false;
        /// <summary>
        /// -1 is the default, so a ConsiderationRange of -1 counts as unset in IsEmpty.
        /// </summary>
        private int ConsiderationRangeDefault = -1;
        private bool AllowCapitalizedWordsDefault = true;
        private bool SuggestSplitWordsDefault = true;
        /// <summary>
        /// Kept equal to DefaultValue(3) on SplitWordThreshold.
        /// </summary>
        private int SplitWordThresholdDefault = 3;

        #endregion //Constants and Fields

        #region Constructors

        internal PerformanceOptions()
		{
		}

        #endregion //Constructors

        #region Properties

        #region ConsiderationRange

		/// <summary>
        /// Gets or sets the range of checking words. 
        /// </summary>
		/// <remarks>
		/// Set the range of checking words before and after current word in the body of the document.
		/// The optimum value for this performance property provides satisfactory speed of spell checking 
		/// without affecting its quality. If you set the parameter high, the spell check may not stop in time 
		/// and will suggest incorrect words as possibly correct.
		/// </remarks>
		[DefaultValue(-1)]
		[LocalizedDescription("LD_PerformanceOptions_P_ConsiderationRange")]
		[NotifyParentProperty( true )]
		public int ConsiderationRange
        {
            // No range check is made; any int, including negatives, is stored as given.
            get { return this.GetValue(ConsiderationRangeId, ConsiderationRangeDefault); }
            set { this.SetValue(ConsiderationRangeId, value); }
        }
        #endregion //ConsiderationRange
        
        #region AllowCapitalizedWords

		/// <summary>
        /// Gets or sets a value indicating whether the words with capital letters are checked 
        /// in the middles of sentences.
        /// </summary>
		[DefaultValue(true)]
		[LocalizedDescription("LD_PerformanceOptions_P_AllowCapitalizedWords")]
		[NotifyParentProperty( true )]
		public bool AllowCapitalizedWords
        {
            get { return this.GetValue(AllowCapitalizedWordsId, AllowCapitalizedWordsDefault); }
            set { this.SetValue(AllowCapitalizedWordsId, value); }
		}
        #endregion //AllowCapitalizedWords
        
        #region CheckCompoundWords

		/// <summary>
        /// Gets or sets a value indicating whether to check compound words.
        /// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_PerformanceOptions_P_CheckCompoundWords")]
		[NotifyParentProperty( true )]
		public bool CheckCompoundWords
        {
            get { return this.GetValue(CheckCompoundWordsId, CheckCompoundWordsDefault); }
            set { this.SetValue(CheckCompoundWordsId, value); }
        }
        #endregion //CheckCompoundWords
        
        #region SuggestSplitWords

		/// <summary>
        /// Gets or sets a value indicating whether the spell checker suggests to divide 
        /// the incorrect word into two words. 
        /// </summary>
		/// <remarks>
		/// Suggesting to divide the incorrect word into two takes place only if there 
		/// are no dictionary words that correlate with long word.
		/// </remarks>
		[DefaultValue(true)]
		[LocalizedDescription("LD_PerformanceOptions_P_SuggestSplitWords")]
		[NotifyParentProperty( true )]
		public bool SuggestSplitWords
        {
            get { return this.GetValue(SuggestSplitWordsId, SuggestSplitWordsDefault); }
            set { this.SetValue(SuggestSplitWordsId, value); }
        }
        #endregion //SuggestSplitWords
        
        #region SplitWordThreshold

		/// <summary>
        /// Gets or sets the threshold after which the spell checker makes additional 
        /// check on double words.
        /// </summary>
		/// <remarks>
		/// Checking only to 3 symbols long words protects the method that divide words on 
		/// two from checking intentional logical words that sometimes include several words 
		/// without any separators (for example: CdlProcessId).
		/// </remarks>
		[DefaultValue(3)]
		[LocalizedDescription("LD_PerformanceOptions_P_SplitWordThreshold")]
		[NotifyParentProperty( true )]
		public int SplitWordThreshold
        {
            get { return this.GetValue(SplitWordThresholdId, SplitWordThresholdDefault); }
            set { this.SetValue(SplitWordThresholdId, value); }
        }
        #endregion //SplitWordThreshold

        #region IsEmpty

        /// <summary>
        /// Hidden from both serialization and the property grid, so this computed flag is never
        /// persisted or edited as a setting.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        public virtual bool IsEmpty
        {
            get
            {
                // True only when all five properties equal their defaults. A property added to the
                // class but not here will not make the object non-empty.
                bool empty =
                    this.AllowCapitalizedWords == AllowCapitalizedWordsDefault &&
                    this.CheckCompoundWords == CheckCompoundWordsDefault &&
                    this.ConsiderationRange == ConsiderationRangeDefault &&
                    this.SuggestSplitWords == SuggestSplitWordsDefault &&
                    this.SplitWordThreshold == SplitWordThresholdDefault;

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

        #endregion//Methods

    }
}
