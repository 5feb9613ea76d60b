/*
 * Writes a style set name and path into a web.config file of the current Visual Studio solution.
 * SaveConfig stores the automation object, then getConfigFilePaths rebuilds ProjectList with an
 * entry for each project item named web.config, flagging the project that holds the active
 * document. SaveConfig takes the flagged entry, or else the last one, and LoadConfig parses its
 * file into the shared xmlDoc field. updateConfigSections then ensures a section declaration for
 * infragistics.web. SaveConfig sets styleSetName and styleSetPath on that element and writes the
 * file back as indented UTF-8.
 */
using System;
using System.Text;
using EnvDTE;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Web.UI.Framework.AppStyling
{
    class SaveConfigSettings
    {
        /// <summary>
        /// Rebuilt on every SaveConfig call; holds the ProjectItem entries found for the current
        /// solution.
        /// </summary>
        internal ArrayList ProjectList = new ArrayList();
        /// <summary>
        /// Parsed config shared by LoadConfig, updateConfigSections and the write-back in
        /// SaveConfig.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// getConfigFilePaths reads this field, so SaveConfig must assign it before calling that
        /// method.
        /// </summary>
        private EnvDTE._DTE applicationObject;

        public void SaveConfig(object appObject, string styleSetName, string styleSetPath)
        {
            // If the argument is not a DTE object, or no document is open, the call ends without
            // touching any file.
            applicationObject = appObject as EnvDTE._DTE;
            if (applicationObject == null || applicationObject.ActiveDocument == null)
            {
                return;
            }

            getConfigFilePaths(applicationObject.ActiveDocument.FullName);

            int i = 0;
            ProjectItem p = null;
            // The loop stops at the first Active entry. If none is Active, p ends as the last
            // entry: with three entries and none active, p is the third.
            if (ProjectList.Count > 0)
            {
                /* first try th active file */
                for (i = 0; i < ProjectList.Count; i++)
                {
                    p = (ProjectItem)(ProjectList[i]);
                    if (p.Active)
                    {
                        break;
                    }
                }
        	}
        	else
        	{
        		/* don't bother trying to create the config section 
        		 * if there are no projects to stick it into */

        		return;
        	}

            /* if not fell through, p will be the last project */

            if (p == null)
            {
                return;
            }

            string theConfigFile = p.ConfigPath;

            // If reading or parsing fails, LoadConfig returns false and nothing is written.
            if (!LoadConfig(theConfigFile) || xmlDoc == null)
                return;

            // The section declaration must exist before the infragistics.web element is looked up
            // or added.
            updateConfigSections(xmlDoc);

            XmlNode igNode = xmlDoc.SelectSingleNode("//infragistics.web");
            if (igNode == null)
            {
                /* insert after the configSections */
                XmlNode nextNode = xmlDoc.SelectSingleNode("//configuration");
                XmlNode prevNode = xmlDoc.SelectSingleNode("//configSections");
                // Passing configSections as the reference node places the new element directly
                // after it, under configuration.
                igNode =  nextNode.InsertAfter(xmlDoc.CreateElement("", "infragistics.web", ""), prevNode);
            }

            XmlAttribute att = igNode.Attributes["styleSetName"];
            if (att == null)
            {
                att = igNode.Attributes.Append(xmlDoc.CreateAttribute("","styleSetName",""));
            }
            // A null styleSetName leaves the attribute as it was or as newly created, while
            // styleSetPath below is assigned whatever was passed.
            if (att != null && styleSetName != null)
            {
                att.Value = styleSetName;
            }

            att = igNode.Attributes["styleSetPath"];
            if (att == null)
            {
                att = igNode.Attributes.Append(xmlDoc.CreateAttribute("", "styleSetPath", ""));
            }
            if (att != null)
            {
                att.Value = styleSetPath;
            }

            XmlTextWriter xWriter = null;
            try
            {
                // Overwrites the config file in place; the empty catch means a write error gives
                // the caller no signal.
                xWriter = new XmlTextWriter(theConfigFile, Encoding.UTF8);
                xWriter.Formatting = System.Xml.Formatting.Indented;
                xmlDoc.WriteTo(xWriter);
                xWriter.Close();
            }
            catch (Exception)
            { 
            }
            finally
            {
                // Closes again so the file is released even when writing threw before the Close
                // above.
                if (xWriter != null)
                {
                    xWriter.Close();
                    xWriter = null;
                }
            }
        }

        public bool LoadConfig(string uri)
        {
            XmlTextReader xWriter = null;
            bool schemaLoaded = true;

            try
            {

                xWriter = new XmlTextReader(uri);
                // Whitespace nodes are kept, and with no resolver, external resources such as a
                // DTD are not fetched.
                xWriter.WhitespaceHandling = WhitespaceHandling.All;
                xWriter.XmlResolver = null;

                // If Load throws, xmlDoc is left as this new, unloaded document and the method
                // returns false.
                xmlDoc = new XmlDocument();
                xmlDoc.Load(xWriter);

                xWriter.Close();
            }
            catch (Exception)
            {
                schemaLoaded = false;
            }
            finally
            {
                if (xWriter != null)
                {
                    xWriter.Close();
                    xWriter = null;
                }
            }

            try
            {
                xmlDoc.SelectSingleNode("//infragistics.web");
            }
            catch (Exception)
            {
            }

            return schemaLoaded;
        }
        /// <summary>
        /// SaveConfig passes its own xmlDoc field, so the parameter and this.xmlDoc, which are both
        /// used below, are the same document.
        /// </summary>
        private void updateConfigSections(XmlDocument xmlDoc)
        {
            bool foundConfigSections = false;
            bool foundIGSection = false;

            XmlNode nextNode = this.xmlDoc.SelectSingleNode("//configuration");
            // Without a configuration element, no declaration is added.
            if (nextNode == null)
                return;

            XmlNode configSectionsNode = this.xmlDoc.SelectSingleNode("//configuration/configSections");
            XmlNodeList xn = xmlDoc.SelectNodes("//configuration/configSections/section");

            // SelectNodes gives an empty list rather than null when nothing matches, so
            // configSections counts as found whenever that node exists.
            if ((configSectionsNode != null) && (xn != null))
            {
                foundConfigSections = true;
            }
            if (xn != null && xn.Count > 0)
            {
                foreach (XmlNode node in xn)
                {
                    // Any existing section named infragistics.web counts, so repeated saves do not
                    // add a second declaration.
                    if (node.Attributes["name"].Value == "infragistics.web")
                    {
                        foundIGSection = true;
                    }
                }
            }
            XmlNode refNode;
            if (!foundConfigSections)
            {
                // The new configSections goes first under configuration. With no children, refNode
                // is null and InsertBefore appends it.
                refNode = nextNode.FirstChild;
                configSectionsNode = nextNode.InsertBefore(xmlDoc.CreateElement("", "configSections", ""), refNode);
            }

            if (!foundIGSection)
            {
                XmlNode newNode;
                XmlAttribute Att;

                // A single-tag section handler exposes the element's attributes as name/value
                // settings, which matches the attributes SaveConfig writes.
                newNode = configSectionsNode.AppendChild(xmlDoc.CreateElement("", "section", ""));
                Att = newNode.Attributes.Append(xmlDoc.CreateAttribute("", "name", ""));
                Att.Value = "infragistics.web";
                Att = newNode.Attributes.Append(xmlDoc.CreateAttribute("", "type", ""));
                Att.Value = "System.Configuration.SingleTagSectionHandler,System, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            }

        }
        private void getConfigFilePaths(string activeDocument)
        {

            // Cleared so that entries from an earlier call do not remain.
            ProjectList.Clear();

            ProjectItem p = new ProjectItem(null, null, null);

            if (applicationObject.Solution.Projects != null)
            {
                // Only the top-level items of each project are examined.
                foreach (EnvDTE.Project proj in applicationObject.Solution.Projects)
                {
                    
                    EnvDTE.ProjectItems projItems = proj.ProjectItems;

                    if (projItems != null)
                    {
                        foreach (EnvDTE.ProjectItem item in projItems)
                        {
                            try
                            {
                                string s = item.Name;
                                // Compares the item's first file path with the active document's
                                // full path, ignoring case. Items whose file names cannot be read
                                // are passed over by the empty catch.
                                if (s != null && item.get_FileNames(0).ToLower() == activeDocument.ToLower())
                                {
                                    p.Active = true;
                                }
                            }
                            catch (Exception )
                            {
                            }
                            // Matches web.config in any letter case.
                            if (item.Name.ToLower() == "web.config")
                            {
                                p.ConfigPath = item.get_FileNames(0);
                                string path = proj.FileName;
                                int i = -1;
                                // Cuts the project file name off to leave its folder:
                                // C:\Web\Site.csproj gives C:\Web. A path with no backslash after
                                // position 0 is kept whole.
                                if ((i = path.LastIndexOf('\\')) > 0)
                                {
                                    path = path.Substring(0, i);
                                }
                                p.ProjectName = proj.Name;
                                p.ProjectPath = path;

                                ProjectList.Add(p);
                            }
                        }
                    }
                    // A new ProjectItem starts only after this project added an entry. Otherwise
                    // the same object, including any Active flag set while scanning this project,
                    // carries into the next project.
                    if (p.ProjectName != null && p.ProjectName.Length > 0)
                    {
                        p = new ProjectItem(null,null,null);
                    }

                }
            }
        }
    }
}
