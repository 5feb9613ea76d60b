namespace Infragistics.WebUI.UltraWebTab
{
    using System;
    using System.ComponentModel;
    using System.Resources;

    /// <summary>
    /// A localized version of the CategoryAttribute class.
    /// </summary>
    [
    AttributeUsageAttribute(AttributeTargets.All, AllowMultiple = false, Inherited = true)
    ]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Local constructor.
        /// </summary>
        public LocalizedCategoryAttribute(string category) : base(category) { }
        
        /// <summary>
        /// Display strings in resources.
        /// </summary>
        protected override string GetLocalizedString(string value) 
        {
            // The category name given to the attribute is used as the resource key.
            return SR.GetString(value);
        }
    }
}
