namespace Infragistics.WebUI.UltraWebGrid
{
    using System;
    using System.Globalization;
    using System.Resources;
    using System.Threading;

    /// <summary>
    /// String resources loader (the same loader as UltraWebTab's SR, over this assembly's "Infragistics.WebUI.UltraWebGrid.Strings").
    /// </summary>
    internal sealed class SR
    {
        static private SR loader = null;
        ResourceManager resources;

        private SR()
        {
            resources = new ResourceManager("Infragistics.WebUI.UltraWebGrid.Strings", GetType().Assembly);
        }

        static private SR GetLoader()
        {
            if (loader == null)
            {
                Type t = typeof(SR);
                Monitor.Enter(t);
                try
                {
                    if (loader == null)
                        loader = new SR();
                }
                finally
                {
                    Monitor.Exit(t);
                }
            }
            return loader;
        }

        public static string GetString(string name)
        {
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
            if (args != null && args.Length > 0)
                res = String.Format(culture, res, args);
            return res;
        }
    }
}
