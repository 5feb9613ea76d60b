/*
 * Maps a fixed set of lookup-list kinds to three facets each: a table name string, a display name
 * and an integer list-type code. An instance holds one Values member, set through either
 * constructor or the Value property, and each facet is computed from it by a switch on every read.
 * The two alias members share the numbers of ValidHolidayYearProfiles and ValidRelation, so they
 * resolve to exactly the same strings and codes. A Value outside the eight numbered members makes
 * every facet, and ToString, throw ApplicationException.
 */
using System;


namespace BusinessRules.Common
{
	public class clsValidTableName
    {
        #region Enums
		/// <summary>
		/// Valid tables
		/// </summary>
		public enum Values
		{
			/// <summary>
			/// Numbering starts at 1 and runs in declaration order to 8, the same numbers the int
			/// constructor accepts and ValueMasterListTypes returns.
			/// </summary>
			ValidEthnic = 1,
            ValidNationality,
            ValidRelation,
            ValidReligion,
            ValidStatus,
            ValidTitle,
            ValidContactType,
            ValidHolidayYearProfiles,
            // Names the web pages use for the members above.
            HolidayYearProfile = ValidHolidayYearProfiles,
            Relationship = ValidRelation
        }
        #endregion Enums

        #region Attributes		
        private Values _Value;
		#endregion

		#region Properties
		/// <summary>
		/// Gets/Sets Values. 
		/// </summary>
		public Values Value
		{
			get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Get Table Name 
        /// </summary>
        public String ValidTableName
        {
            get
            {
                switch (Value)
                {
                    case Values.ValidEthnic: return "validEthnic";
                    case Values.ValidNationality: return "validNationality";
                    // This member returns "dataoption" both here and from Name, while the other
                    // members use a "valid" prefix here and a plain word in Name.
                    case Values.ValidRelation: return "dataoption";
                    case Values.ValidReligion: return "validReligion";
                    case Values.ValidStatus: return "validStatus";
                    case Values.ValidTitle: return "validTitle";
                    case Values.ValidContactType: return "validContactType";
                    case Values.ValidHolidayYearProfiles: return "validHolidayYearProfiles";
                    default: throw new ApplicationException("UNDEFINED VALID TABLE NAME");
                }
            }

        }
        /// <summary>
        /// Get Table Name 
        /// </summary>
        public String Name
        {
            get
            {
                switch (Value)
                {
                    case Values.ValidEthnic: return "Ethnic";
                    case Values.ValidNationality: return "Nationality";
                    case Values.ValidRelation: return "dataoption";
                    case Values.ValidReligion: return "Religion";
                    case Values.ValidStatus: return "Status";
                    case Values.ValidTitle: return "Title";
                    case Values.ValidContactType: return "Contact Type";
                    case Values.ValidHolidayYearProfiles: return "Holiday Year Profiles";
                    default: throw new ApplicationException("UNDEFINED VALID TABLE NAME");
                }
            }

        }

        public int ValueMasterListTypes
        {
            get
            {
                switch (Value)
                {
                    // Each code equals the member's own enum number, for example ValidStatus is 5
                    // both here and in the enum, so a code round-trips through the int
                    // constructor.
                    case Values.ValidEthnic: return 1;
                    case Values.ValidNationality: return 2;
                    case Values.ValidRelation: return 3;
                    case Values.ValidReligion: return 4;
                    case Values.ValidStatus: return 5;
                    case Values.ValidTitle: return 6;
                    case Values.ValidContactType: return 7;
                    case Values.ValidHolidayYearProfiles: return 8;
                    default: throw new ApplicationException("UNDEFINED VALID TABLE NAME");
                }
            }

        }

        #endregion

        #region Public Function
        /// <summary>
        /// Constructor
        /// </summary>
        public clsValidTableName(Values InValue)
        {
            this.Value = InValue;
        }
        /// <summary>
        /// Codes 1 to 8 pick the matching member; any other code leaves Value at its default of 0,
        /// which matches no case, so the later reads of ValidTableName, Name, ValueMasterListTypes
        /// or ToString throw, not this constructor.
        /// </summary>
        public clsValidTableName(int InCode)
        {
            switch (InCode)
            {
                case 1:
                    this.Value = Values.ValidEthnic;
                    break;
                case 2:
                    this.Value = Values.ValidNationality;
                    break;
                case 3:
                    this.Value = Values.ValidRelation;
                    break;
                case 4:
                    this.Value = Values.ValidReligion;
                    break;
                case 5:
                    this.Value = Values.ValidStatus;
                    break;
                case 6:
                    this.Value = Values.ValidTitle;
                    break;
                case 7:
                    this.Value = Values.ValidContactType;
                    break;
                case 8:
                    this.Value = Values.ValidHolidayYearProfiles;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the table name string, so concatenating or formatting an instance throws the
        /// same exception when Value is undefined.
        /// </summary>
        public override String ToString()
        {
            return ValidTableName;
        }
        #endregion Public Function
    }
}
