using System.Collections;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the method thats called Generate the value of _u (uniqueIDes) attribute.
    /// </summary>
    /// <param name="xpathAttributes">Represents the hashtable which hold the attributes that to be encoded in the rendered xpath attribute.</param>
    public delegate void XpathGenerateAttributes(Hashtable xpathAttributes);
}
