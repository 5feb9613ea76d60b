/*
 * Holds one CSS declaration text, with a semicolon appended when missing, and a number used for
 * ordering.
 */
namespace Infragistics.Web.UI.Framework.AppStyling
{
    class DesignCssItem
    {
        internal string Value;
        internal int Order;

        internal DesignCssItem(string val, int order)
        {
            if (val[val.Length-1] != ';')
            {
                val += ";";
            }
            Value = val;
            Order = order;
        }
    }
}
