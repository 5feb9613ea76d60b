using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace Infragistics.Web.UI.DesignerFx
{
    /// <summary>
    /// A class representing a Web Style Library (WSL) file.
    /// </summary>
    public class WslObject
    {
        #region Private Members

        /// <summary>
        /// This starts out null and is created on the first read of StyleSets. Use the property
        /// rather than the field so a null list is never hit.
        /// </summary>
        private ArrayList styleSets;
        private string libraryName = String.Empty;

        #endregion //Private Members

        #region Constructor
        /// <summary>
        /// Creates a new instance of <see cref="WslObject"/>
        /// </summary>
        public WslObject()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="WslObject"/>
        /// </summary>
        /// <param name="wslFile">The WSL file to initialize this instance with. <see cref="Load"/></param>
        public WslObject(String wslFile)
        {
            // The result of Load is ignored here. A missing file leaves an empty instance rather
            // than throwing.
            this.Load(wslFile);
        }
        #endregion //Constructor

        #region Public Properties

        #region StyleSets
        /// <summary>
        /// Gets / sets a list of Style Sets contained in this WSL file.
        /// </summary>
        public ArrayList StyleSets
        {
            get
            {
                // A setter call with null is allowed. The next read then replaces it with a new,
                // empty list.
                if (styleSets == null)
                {
                    styleSets = new ArrayList();   
                }

                return styleSets;
            }

            set
            {
                styleSets = value;
            }
        }
        #endregion //StyleSets

        #region LibraryName

        /// <summary>
        /// Gets or sets the library name for this WSL file.
        /// </summary>
        public String LibraryName
        {
            get { return this.libraryName; }
            set { this.libraryName = value; }
        }

        #endregion //LibraryName

        #endregion //Public Properties

        #region Public Methods

        #region Save
        /// <summary>
        /// Saves the instance to the specified directory
        /// </summary>
        /// <param name="directory">The directory to save the file to</param>
        /// <returns>The filename</returns>
        public string Save(string directory)
        {
            XmlDocument doc = new XmlDocument();

            // The file is laid out as Library[@Name] / StyleSets / StyleSet, with one child
            // element per field. Load expects exactly this shape.
            XmlNode librayDeclNode = doc.CreateNode(XmlNodeType.Element, "Library", "");
            XmlAttribute librayNameNode = doc.CreateAttribute("Name");
            librayNameNode.Value = libraryName;
            librayDeclNode.Attributes.Append(librayNameNode);

            doc.AppendChild(librayDeclNode);

            XmlNode styleSetsNode = doc.CreateNode(XmlNodeType.Element, "StyleSets", "");
            librayDeclNode.AppendChild(styleSetsNode);

            // Every item must be a WslStyleSet. Any other type throws an InvalidCastException
            // before the file is touched.
            foreach (WslStyleSet styleSet in StyleSets)
            {
                XmlNode styleSetNode = doc.CreateNode(XmlNodeType.Element, "StyleSet", "");
                // A null value for a field still produces an element, written as empty. A null
                // read back after loading comes back as an empty string.
                this.AddChildNode(doc, styleSetNode, "Name", styleSet.Name);
                this.AddChildNode(doc, styleSetNode, "DisplayName", styleSet.DisplayName);
                this.AddChildNode(doc, styleSetNode, "Description", styleSet.Description);
                this.AddChildNode(doc, styleSetNode, "Version", styleSet.Version);
                this.AddChildNode(doc, styleSetNode, "Author", styleSet.Author);
                this.AddChildNode(doc, styleSetNode, "Copyright", styleSet.Copyright);
                this.AddChildNode(doc, styleSetNode, "Company", styleSet.Company);

                styleSetsNode.AppendChild(styleSetNode);
             
            } // foreach

            // The file name is the library name plus ".wsl". An empty library name gives a file
            // named just ".wsl". Two libraries with the same name overwrite each other.
            string filename = directory + "\\" + libraryName + ".wsl";

            // Any existing file with that name is replaced.
            if (File.Exists(filename) == true)
                File.Delete(filename);

            doc.Save(filename);

            return filename;
        }
       
        #endregion //Save

        #region Load
        /// <summary>
        /// Loads a Web Style Library file.
        /// </summary>
        /// <param name="wslFile">Path of the WSL file to load</param>
        /// <returns>True if successful.</returns>
        public bool Load(String wslFile)
        {
            if (File.Exists(wslFile) == false)
                return false;

            using (FileStream fileStream = new FileStream(wslFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file is
                // parsed.
                doc.XmlResolver = null;
                doc.Load(fileStream);

                // This is the document's root element, so a leading XML declaration or comment is
                // skipped.
                XmlNode libraryDeclNode = doc.DocumentElement;

                // The name is read from the root element.
                if (doc.DocumentElement.Attributes["Name"] != null)
                {
                    this.libraryName = doc.DocumentElement.Attributes["Name"].Value;
                }

                // Loading replaces the current style sets; it does not add to them. A missing file
                // returns before this point and leaves the old list in place.
                this.StyleSets.Clear();

                XmlNodeList declarationNodes = libraryDeclNode.ChildNodes;
                
                foreach (XmlNode statementNode in declarationNodes)
                {
                    if (statementNode.Name == "StyleSets")
                    {
                        XmlNodeList styleSetNodes = statementNode.ChildNodes;

                        foreach (XmlNode node in styleSetNodes)
                        {
                            // Comments, whitespace and elements with other names inside StyleSets
                            // are skipped.
                            if (node.NodeType == XmlNodeType.Element && node.Name == "StyleSet")
                            {
                                StyleSets.Add(new WslStyleSet(node));
                            }
                        }
                    }
                }

                fileStream.Close();
            }

            return true;
        }
        #endregion //Load

        #endregion //Public Methods

        #region Private Methods

        #region AddChildNode
        private void AddChildNode(XmlDocument doc, XmlNode node, string name, string val)
        {
            XmlNode childNode = doc.CreateNode(XmlNodeType.Element, name, "");
            // Setting InnerText escapes markup characters, so the value is saved as plain text.
            childNode.InnerText = val;
            node.AppendChild(childNode);
        }
       
        #endregion //AddChildNode

        #endregion //Private Methods
    }
}
