using System;
using ResourceManager.Messages;

namespace BusinessRules.Common
{
    /// <summary>
    /// Includes functionality that will be common to all Business Rules derived classes
    /// </summary>
    public class clsBusinessBase
    {
        #region Constructors
        /// <summary>
        /// Standard constructor
        /// </summary>
        public clsBusinessBase()
        {
        }
        #endregion

        #region Class properties

        /// <summary>
        /// Never assigned in this class, so it stays default(DateTime), i.e. DateTime.MinValue,
        /// unless a derived class sets it. Derived classes use it to mean "no date".
        /// </summary>
        private DateTime _DateNothing;
        /// <summary>
        /// Gets or sets the DateNothing property
        /// </summary>
        protected DateTime DateNothing
        {
            get { return _DateNothing; }
            set { _DateNothing = value; }
        }

        #endregion

        /// <summary>
        /// tries to parse a string as a date
        /// </summary>
        /// <param name="InString">String to be tested</param>
        /// <returns>bool indicating whether the value passed is a valid date</returns> 
        protected bool IsDate(string InString)
        {
            // DateTime.Parse uses the current culture. Null, empty or unparsable input all reach
            // the catch and return false.
            try
            {
                DateTime.Parse(InString);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the three holiday profile constants.
        /// </summary>
        public bool IsStandardProfile(string profile)
        {
            return profile == MSG.HOLIDAY_PROFILE_START_DATE || profile == MSG.HOLIDAY_PROFILE_ANY_DATE || profile == MSG.HOLIDAY_PROFILE_BIRTHDAY;
        }
    }
}
