using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Calrinix.Utils
{
	#region Generic Extension

	public static class DateTimeUtils
    {
        /// <summary>
        /// Determines how many weekdays lie between two dates. The dates are inclusive.
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="NumWeekdays">The number of weekdays</param>
        /// <returns>True if the dates have been compared successfully</returns>
        public static bool WeekDaysBetween(object StartDate, object EndDate, out int NumWeekdays)
        {
            NumWeekdays = 0;
            if (StartDate == null || EndDate == null) return false;
            // Only a boxed DateTime is accepted; a string or a DateTime? that holds a value of
            // another type returns false with NumWeekdays left at 0.
            if (StartDate.GetType() != typeof(DateTime) || EndDate.GetType() != typeof(DateTime))
                return false;
            return DateTimeUtils.WeekDaysBetween((DateTime)StartDate, (DateTime)EndDate, out NumWeekdays);
        }

        /// <summary>
        /// Determine how many weekdays occur between the supplied start date amd end
        /// date inclusive.
        /// </summary>
        /// <param name="StartDate">Starting Date</param>
        /// <param name="EndDate">Ending Date</param>
        /// <param name="NumWeekdays">The number of weekdays</param>
        /// <returns>True if at least one weekday was found</returns>
        public static bool WeekDaysBetween(DateTime StartDate, DateTime EndDate, out int NumWeekdays)
        {
            NumWeekdays = 0;
            // Days inclusive
            for (int i = 0; i <= (EndDate - StartDate).Days; i++)
            {
                DateTime d = StartDate.AddDays((double)i);
                // Both checks test the same date, d and StartDate.AddDays(i) being equal, so every
                // day but Saturday and Sunday counts. Example: a Friday to the following Monday
                // gives 2.
                if (d.DayOfWeek != System.DayOfWeek.Saturday && StartDate.AddDays((double)i).DayOfWeek != System.DayOfWeek.Sunday)
                    NumWeekdays += 1;
            }
            // <msdn>The DayOfWeek property returns an enumeration that represents the day of the week. Its possible values range from DayOfWeek.Sunday, which indicates that the date represents a Sunday, to DayOfWeek.Saturday, which indicates that the date represents a Saturday.</msdn>
            return NumWeekdays > 0;
        }


        /// <summary>
        /// Calculates the difference between two dates in years, months and days
        /// </summary>
        public class DateDifference
        {
            /// <summary>
            /// Holds the difference in years, months and days with fromDate never later than
            /// toDate, whichever order the arguments came in.
            /// </summary>
            private DateTime fromDate, toDate;
            private int year, month, day;
            /// <summary>
            /// Days in each month, January first; -1 marks February, whose length depends on the
            /// year and is resolved below.
            /// </summary>
            private int[] monthDay = { 31, -1, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            /// <summary>Constructor
            /// <example> 
            /// DateDifference d = new DateDifference(DateTime.Now,new DateTime(1979,11,24));
            /// Console.WriteLine(d.ToString());
            /// </example>
            /// </summary>
            public DateDifference(DateTime d1, DateTime d2)
            {
                // d2 > d1
                if (d1 > d2)
                {
                    fromDate = d2;
                    toDate = d1;
                }
                else
                {
                    fromDate = d1;
                    toDate = d2;
                }
                // Compute difference under condition fromDate <= toDate
                int daydif = 0;
                // A day borrow happens only when the start day of month is later than the end day;
                // the days borrowed are the length of the start month.
                if (fromDate.Day > toDate.Day)
                    daydif = monthDay[fromDate.Month - 1];
                if (daydif == -1) // february
                {
                    if (DateTime.IsLeapYear(fromDate.Year))
                        daydif = 29;
                    else
                        daydif = 28;
                }
                if (daydif != 0)
                {
                    // Example: 31 January 2001 to 1 March 2001 borrows 31, giving day = 1 + 31 -
                    // 31 = 1 and one month carried into the month step.
                    day = toDate.Day + daydif - fromDate.Day;
                    daydif = 1; // borrow
                }
                else // no borrow
                    day = toDate.Day - fromDate.Day;
                // The month step takes the borrow from the day step; if the end month is then too
                // small, 12 is added and one year is borrowed.
                if (fromDate.Month + daydif > toDate.Month)
                {
                    month = (toDate.Month + 12) - (fromDate.Month + daydif);
                    daydif = 1; // borrow
                }
                else
                {
                    month = toDate.Month - (fromDate.Month + daydif);
                    daydif = 0; // no borrow
                }
                // Example: 24 November 1979 to 10 March 2010 gives day 10 + 30 - 24 = 16, month 15
                // - 12 = 3, year 2010 - 1980 = 30.
                year = toDate.Year - (fromDate.Year + daydif);
            }

            /// <summary>String representation of the date difference</summary>
            public override string ToString()
            {
                return year + " Year(s), " + month + " month(s), " + day + " day(s)";
            }

            /// <summary>Get difference in years</summary>
            public int Years { get { return year; } }
            /// <summary>Get difference in months</summary>
            public int Months { get { return month; } }
            /// <summary>Get difference in days</summary>
            public int Days { get { return day; } }
        }

        /// <summary>
        /// The sign of the threshold is ignored, so -5 and 5 mean the same; a difference exactly
        /// equal to the threshold still counts as the same.
        /// </summary>
        public static bool AreAlmostTheSame(DateTime dt1, DateTime dt2, double thresholdSeconds)
        {
            double DiffSeconds = Math.Abs((dt1 - dt2).TotalSeconds);

            return DiffSeconds <= Math.Abs(thresholdSeconds);
        }
    }

    /// <summary>
    /// Carries a path to an executable and whether the product was found there, for product
    /// detection events.
    /// </summary>
    public class ProductDetectionEventArgs : EventArgs
	{
		#region Properties
        private string fullExePath = string.Empty;

		public string FullExePath
		{
			get { return fullExePath; }
			set { fullExePath = value; }
		}

        private bool productDetected;

        public bool ProductDetected
        {
            get { return productDetected; }
            set { productDetected = value; }
        }

		#endregion

		#region Constructor

        public ProductDetectionEventArgs(string fullExePath, bool productDetected)
		{
			this.fullExePath = fullExePath;
            this.productDetected = productDetected;
		}

		#endregion
	}
    #endregion


}
