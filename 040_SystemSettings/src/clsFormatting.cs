/*
 * Formats dates, currency and whole numbers, and parses dates, using a culture that GetCultureInfo
 * picks afresh on every call. When clsAppConfig.UseBrowserSettingsForDate is true and an HTTP
 * request exists, the first language in the request's UserLanguages sets the culture; otherwise
 * the current thread's culture is used.
 */
using System;

namespace SystemSettings
{
    public class clsFormatting
    {

        public static string FormatDate(DateTime dt)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();




            // Fixed day, full month name and four-digit year; only the month name and the digits
            // follow the chosen culture.
            return dt.ToString("dd MMMM yyyy", cultureInfo);
        }


        public static string FormatDateAndTime(DateTime dt)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            return dt.ToString(cultureInfo.DateTimeFormat.FullDateTimePattern, cultureInfo);
        }

        public static string FormatCurrency(double num)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            // "c" takes the currency symbol and decimal places from the chosen culture, so the
            // symbol follows the user's language.
            return num.ToString("c", cultureInfo);
        }

        public static string FormatCurrency(decimal num)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            return num.ToString("c", cultureInfo);
        }

        public static string FormatNumber(int num)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            // "N0" rounds to no decimals and adds group separators, e.g. 1234567 becomes
            // "1,234,567" under en-US.
            return num.ToString("N0", cultureInfo);
        }


        public static string FormatNumber(long num)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            return num.ToString("N0", cultureInfo);
        }

        public static System.Globalization.CultureInfo GetCultureInfo()
        {
            var currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo cultureInfo = currentCultureInfo;

            try
            {

                if (clsAppConfig.UseBrowserSettingsForDate==true)
                {

                
                if (System.Web.HttpContext.Current != null)
                {
                    System.Web.HttpRequest request = System.Web.HttpContext.Current.Request;
                    if (request.UserLanguages != null && request.UserLanguages.Length > 0)
                    {
                        string language = request.UserLanguages[0];
                        // A tag that cannot be resolved throws here; the empty catch then leaves
                        // cultureInfo as the thread culture.
                        cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture(language);
                    }
                }

                }
                else
                {
                    return currentCultureInfo;
                }
            }
            catch
            {

            }//incase we are not inside webcontext, then we are working on Windows service application... then just use current thread's culture.

            return cultureInfo;


        }


        public static DateTime ParseDate(string dt)
        {
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();
            // Uses the same culture as the formatters, so day and month order matches their
            // output; unparseable text throws FormatException.
            return DateTime.Parse(dt, cultureInfo);

        }

    }
}
