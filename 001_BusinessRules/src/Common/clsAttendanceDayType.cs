/*
 * Maps an attendance day classification between a short-backed enum, a numeric code and a
 * localized display string taken from MSG. An instance is built from either the enum or a raw
 * integer code, and ToString returns the display text.
 */
using System;
using ResourceManager;
using ResourceManager.Messages;

namespace BusinessRules.Common
{
    public class clsAttendanceDayType
    {
        /// <summary>
        /// The underlying values are 1 and 2. There is no zero member, so a default-initialised
        /// value matches neither case below.
        /// </summary>
        public enum Values : short
        {
            Absence  = 1,
            Holiday  = 2
        }        

        private Values _Value;

        public Values Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }


        /// <summary>
        /// Get the string representation of the Attendance Day
        /// </summary>
        public String AttendanceDayType
        {
            get
            {
                switch (Value)
                {
                    case Values.Absence: return MSG.ABSENCE;
                    case Values.Holiday: return MSG.HOLIDAY;

                    // Reached when Value holds anything other than 1 or 2, for example after the
                    // int constructor received an unknown code.
                    default: throw new ApplicationException("UNDEFINED PROFILE TYPE");
                }
            }
        }
        /// <summary>
        /// Get the numeric value of the Attendance Day type
        /// </summary>
        public Int16 ValueAttendanceDayType
        {
            get
            {
                switch (Value)
                {
                    case Values.Absence   : return 1;
                    case Values.Holiday : return 2;
                    default: throw new ApplicationException("UNDEFINED PROFILE TYPE");
                }
            }
        }

        /// <param name="InValue"></param>
        public clsAttendanceDayType(Values InValue)
        {
            _Value = InValue;
        }
        /// <param name="InCode"></param>
        public clsAttendanceDayType(int InCode)
        {
            // Codes other than 1 or 2 match no case and leave _Value at 0. The instance is still
            // created, but AttendanceDayType, ValueAttendanceDayType and ToString then throw.
            switch (InCode)
            {
                case 1:
                    _Value = Values.Absence; break;
                case 2:
                    _Value = Values.Holiday; break;
            }
        }
        /// <returns></returns>
        public override string ToString()
        {
            // Delegates to AttendanceDayType, so it throws for undefined values instead of
            // returning text.
            return AttendanceDayType;
        }
    }
}
