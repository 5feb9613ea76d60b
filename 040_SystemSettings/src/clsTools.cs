/*
 * Builds a hyphen-separated year-month-day string from a DateTime.
 */
using System;

namespace SystemSettings
{
    public class clsTools
    {
        public static string ConvertDate(DateTime InDate)
        {
            // Parts are unpadded, so single-digit months and days stay one digit.
            return InDate.Year.ToString() + "-" + InDate.Month.ToString() + "-" + InDate.Day.ToString();
        }
    }
}
