/*
 * Looks up localized strings by name from the "Infragistics.WebUI.UltraWebTab.Strings" resources
 * in this assembly. Every public overload passes into the four-argument GetString, which gets one
 * shared, lazily built loader and reads the string through its ResourceManager.
 */
namespace Infragistics.WebUI.UltraWebTab
{
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// String resources loader.
    /// </summary>
    internal sealed class SR
    {
        static private SR loader = null;

        ResourceManager resources;

        private SR()
        {
            string resourceFile = "Infragistics.WebUI.UltraWebTab.Strings";
            resources = new ResourceManager( resourceFile, GetType().Assembly);
        }

        static private SR GetLoader()
        {
            // The unlocked null test skips the lock once the loader exists; the second test inside
            // the lock stops a thread that waited there from building another loader.
            if(loader == null)
            {
                Type t = typeof(SR);

                // obtain lock
                Monitor.Enter(t);

                try
                {
                    if(loader == null)
                        loader = new SR();
                }
                finally
                {
                    // release lock
                    Monitor.Exit(t);
                }
            }

            return loader;
        }

        public static string GetString(string name)
        {
            // A null culture makes ResourceManager use the current UI culture.
            return GetString(null, name);
        }

        public static string GetString(string name, params object[] args)
        {
            return GetString(null, name, args);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            return GetString(culture, name, null);
        }

        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            SR sys = GetLoader();
            if (sys == null)
                return null;

            string res = sys.resources.GetString(name, culture);	
            // Strings are formatted only when arguments are given, so braces in an argument-less
            // lookup stay as they are; "{0} tabs" with args {3} gives "3 tabs".
            if (args != null && args.Length > 0)
                res = String.Format(culture, res, args);

            return res;
        }
   }
}
