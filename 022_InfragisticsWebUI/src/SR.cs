/*
 * Looks up localized strings across a fixed list of resource managers held by one shared instance
 * that is created on first use. Every public GetString overload ends in the culture-and-args
 * overload. That overload gets the shared loader and asks each manager in order for the name. If
 * none has it, the result is an empty string plus a debug failure. When arguments are given, the
 * text is then formatted with them.
 */
namespace Infragistics.Web.UI
{
    using System;
    using System.Reflection;
    using System.Diagnostics;
    using System.Resources;
    using System.Globalization;

    /// <summary>
    /// An internal class that handles string retrieval from local resources.
    /// </summary>
    internal sealed class SR
    {
        /// <summary>
        /// Null until GetLoader first runs; after that, every call reuses this instance and its
        /// managers.
        /// </summary>
        static SR loader;

        /// <summary>
        /// Kept in the same order as the names list, so when two resources define the same name,
        /// the earlier one wins.
        /// </summary>
        private System.Resources.ResourceManager[] resources;

        SR()
        {
            string resourceNames = "Infragistics.Web.UI.Resources.DialogWindowStrings" +
                ";Infragistics.Web.UI.Resources.ImageViewerStrings" +
                ";Infragistics.Web.UI.Resources.SplitterStrings" +
                ";Infragistics.Web.UI.Resources.DataTreeStrings" +
                ";Infragistics.Web.UI.Resources.WebDataGridStrings" +
                ";Infragistics.Web.UI.Resources.SliderStrings" +
                ";Infragistics.Web.UI.Resources.ProgressBarStrings";
            resourceNames += ";Infragistics.Web.UI.Resources.FxStrings";


            string[] names = resourceNames.Split(';');

            // determine the actual count
            int count = 0;
            // Counting the non-empty names first sizes the array exactly, so a doubled or trailing
            // ';' leaves no null slot; for example, "a;;b" splits into three parts but gives a
            // count of 2.
            foreach (string name in names)
            {
                if (name != null && name.Length > 0)
                    count++;
            }

            resources = new System.Resources.ResourceManager[count];

            // The managers read embedded resources from the assembly that contains SR.
            Assembly assembly = this.GetType().Assembly;
            
            int nIndex = 0;
            foreach (string name in names)
            {
                if (name != null && name.Length > 0)
                    resources[nIndex++] = new System.Resources.ResourceManager(name, assembly);
            }
        }

        private static SR GetLoader()
        {
            // The outer check skips the lock once the loader exists, and the inner check under the
            // lock stops a second thread from building another instance.
            if (loader == null)
            {
                Type type = typeof(SR);
                System.Threading.Monitor.Enter(type);
                try
                {
                    if (loader == null) loader = new SR();
                }
                finally
                {
                    System.Threading.Monitor.Exit(type);
                }
            }

            return loader;
        }

        /// <summary>
        /// Returns the string from resources
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            // A null culture makes ResourceManager use the current UI culture.
            return GetString(null, name);
        }

        /// <summary>
        /// Returns the format string from resources
        /// </summary>
        /// <param name="name"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetString(string name, params object[] args)
        {
            return GetString(null, name, args);
        }

        /// <summary>
        /// Returns the string from resources
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetString(CultureInfo culture, string name)
        {
            return GetString(culture, name, null);
        }

        /// <summary>
        /// Returns the format string from resources
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="name"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            SR sys = GetLoader();
            if (sys == null)
                return string.Empty;

            string res = sys.GetString(name, culture);

            if (res == null)
            {
                res = string.Empty;
                Debug.Fail("Infragistics.Web.UI.SR.GetString() failed for \"" + name + "\".");

            }
            // Formatting needs arguments and text longer than two characters, since the shortest
            // placeholder "{0}" is three; "Item {0}" with 5 gives "Item 5". A format error is
            // swallowed and the unformatted text is returned.
            if (args != null && args.Length > 0 && res.Length > 2)
            {
                try
                {
                    res = string.Format(null, res, args);
                }
                catch { }
            }

            return res;
        }

        /// <summary>
        /// Returns null when no manager has the name, which the static overload turns into an empty
        /// string.
        /// </summary>
        private string GetString(string name, CultureInfo culture)
        {
            foreach (ResourceManager manager in resources)
            {
                string temp = manager.GetString(name, culture);
                if (temp != null)
                    return temp;
            }

            return null;
        }
    }
}
