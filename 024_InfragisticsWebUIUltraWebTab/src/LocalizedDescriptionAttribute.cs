namespace Infragistics.WebUI.UltraWebTab
{
    using System;
    using System.ComponentModel;
    using System.Resources;

    /// <summary>
    /// A localized version of the DescriptionAttribute class.
    /// </summary>
    [
    AttributeUsageAttribute(AttributeTargets.All, AllowMultiple = false, Inherited = true)
    ]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute 
    {        
        /// <summary>
        /// Flag to track the resource string string initialization.
        /// </summary>
        private bool loaded = false;
        
        /// <summary>
        /// Local constructor.
        /// </summary>
        public LocalizedDescriptionAttribute(string description) : base(description) {}

        /// <summary>
        /// Display strings in resources.
        /// </summary>
        public override string Description
        {
            get
            {
                // The lookup is done only once, on the first read; later reads return the cached
                // text.
                if(!loaded) {
                    loaded = true;
                    // The text given to the attribute is used as the resource key, and the result
                    // replaces it.
                    DescriptionValue = SR.GetString(base.Description);
                }

                return base.Description;
            }
        }
    }
}
