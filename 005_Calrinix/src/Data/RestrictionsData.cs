using System;

namespace Calrinix.Data
{
    /// <summary>
    /// One restriction a login profile can be given ([Restrictions] row): its key name, description
    /// and the name shown to the user.
    /// </summary>
    public class RestrictionsData : BaseData
    {
        private string name = String.Empty;
        private string description = String.Empty;
        private string displayName = String.Empty;

        public RestrictionsData() : base()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
    }
}
