using System;
using System.ComponentModel;

namespace Infragistics.Web.UI
{
    /// <summary>
    /// Category attribute whose text is read from string resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.All,
        AllowMultiple=false, Inherited=true)]
    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="category">
        /// The category string.
        /// </param>
        public LocalizedCategoryAttribute(string category) : base(category)
        {
        }

        /// <summary>
        /// The method that does the actual GetString call.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string  GetLocalizedString(string value)
        {
            // The category text passed to the attribute is used as the resource key; a key that is
            // not found gives an empty category name.
            return SR.GetString(value);
        }
    }
}
