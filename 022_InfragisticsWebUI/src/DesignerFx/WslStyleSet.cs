using System;
using System.Xml;

namespace Infragistics.Web.UI.DesignerFx
{
    /// <summary>
    /// Class representing a Style Set element in a WSL file.
    /// </summary>
    public class WslStyleSet
    {
        #region Private Members

        /// <summary>
        /// Every field starts empty rather than null, so a field left out of the file reads back as
        /// "".
        /// </summary>
        private string name = String.Empty;
        private string displayName = String.Empty;
        private string description = String.Empty;
        private string version = String.Empty;
        private string author = String.Empty;
        private string copyright = String.Empty;
        private string company = String.Empty;

        #endregion //Private Members

        #region Constructor

        /// <summary>
        /// Creates an instance of this class using the specified name
        /// </summary>
        /// <param name="name">Specifies the Name of the StyleSet.</param>
        public WslStyleSet(String name)
        {
            // Only the name is set here. The other fields stay empty until they are assigned.
            this.name = name;
        }

        /// <summary>
        /// Creates an instance of this class using the specified xml node
        /// </summary>
        /// <param name="styleSetNode">The xml node that will be used to populate the values of this property.</param>
        public WslStyleSet(XmlNode styleSetNode)
        {
            // Only direct children are read, matched by exact, case-sensitive name. Unknown
            // elements are ignored. If a name appears twice, the last one wins.
            foreach (XmlNode node in styleSetNode.ChildNodes)
            {
                if (node.Name == "Name")
                {
                    // InnerText joins all descendant text, so any nested markup inside these
                    // elements is flattened.
                    this.name = node.InnerText;
                }
                else if (node.Name == "DisplayName")
                {
                    this.displayName = node.InnerText;
                }
                else if (node.Name == "Description")
                {
                    this.description = node.InnerText;
                }
                else if (node.Name == "Version")
                {
                    this.version = node.InnerText;
                }
                else if (node.Name == "Author")
                {
                    this.author = node.InnerText;
                }
                else if (node.Name == "Copyright")
                {
                    this.copyright = node.InnerText;
                }
                else if (node.Name == "Company")
                {
                    this.company = node.InnerText;
                }
            }
        }
        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets / sets the name of the StyleSet.
        /// </summary>
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Gets / sets the DisplayName of the StyleSet, i.e. the value that will be displayed on the User Interface.
        /// </summary>
        public String DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        /// <summary>
        /// Gets / sets the Description of the StyleSet. Use this value to supply additional details about the StyleSet instance.
        /// </summary>
        public String Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        
        /// <summary>
        /// Gets / sets the Version of the StyleSet. Version is suggested to be in the form xx.xx.xx.xx. Example 1.0.0.0.
        /// </summary>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        /// <summary>
        /// Gets / sets the Author of the StyleSet.
        /// </summary>
        public string Author
        {
            get { return this.author; }
            set { this.author = value; }
        }

        /// <summary>
        /// Gets / sets the Copyright of the StyleSet.
        /// </summary>
        public string Copyright
        {
            get { return this.copyright; }
            set { this.copyright = value; }
        }

        /// <summary>
        /// Gets / sets the Company of the StyleSet.
        /// </summary>
        public string Company
        {
            get { return this.company; }
            set { this.company = value; }
        }
        #endregion //Public Properties

        /// <summary>
        /// Returns the name of this StyleSet
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // The display name is added only when it is non-empty. For example, Name "Dark" with
            // DisplayName "Dark Theme" gives "Dark [Dark Theme]", while an empty DisplayName gives
            // just "Dark".
            return this.Name + (this.DisplayName != null && this.DisplayName.Length > 0 ? " [" + DisplayName + "]" : String.Empty);
        }
    }
}
