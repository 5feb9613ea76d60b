namespace Infragistics.WebUI.UltraWebGrid
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A localized version of the DescriptionAttribute class (as UltraWebTab's).
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool loaded = false;

        public LocalizedDescriptionAttribute(string description) : base(description) {}

        public override string Description
        {
            get
            {
                if (!loaded)
                {
                    loaded = true;
                    DescriptionValue = SR.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }

    /// <summary>
    /// A localized version of the CategoryAttribute class (as UltraWebTab's).
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category) : base(category) {}

        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value);
        }
    }
}
