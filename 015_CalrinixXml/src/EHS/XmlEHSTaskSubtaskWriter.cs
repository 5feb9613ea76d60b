/*
 * Writes EHSTaskSubtask records through the CalrinixXmlWriter base. Each record is an id attribute
 * plus taskID, description and completed children. addElement writes one record to a writer the
 * caller has already opened. appendElement reads the current file with XmlEHSTaskSubtaskParser,
 * opens the writer itself, rewrites the records found, adds the new one and closes the writer.
 * Numeric and boolean arguments are turned into text before anything is written.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Calrinix.Xml.EHS
{
    public class XmlEHSTaskSubtaskWriter : Calrinix.Xml.CalrinixXmlWriter
    {
        #region Constructors

        public XmlEHSTaskSubtaskWriter() { setProperties(); }

        public XmlEHSTaskSubtaskWriter(string filename) {

            // The filename is stored in xmlDocument, the path appendElement later parses.
            xmlDocument = filename; 
            setProperties();
        }

        #endregion Constructors

        private void setProperties() {
            
            localName = "XMLEHSTaskSubtask";
            ns = "xsdXMLEHSTaskSubtaskSchema";
            // appendElement reads existing records back through XmlEHSTaskSubtaskParser, so the
            // two must agree on this namespace.
            attributeValue = "xsdXMLEHSTaskSubtaskSchema EHSTaskSubtaskManifest.xsd";
        }

        private void writeElement(
                string id,
                string taskID,
                string description,
                string completed
            )
        {
            // With no open writer the call writes nothing and reports nothing.
            if (xmlTextWriter != null)
            {
                xmlTextWriter.WriteStartElement(prefix, "EHSTaskSubtask", ns);
                    // The attribute comes before the child elements because an XmlWriter accepts
                    // attributes only while the start tag is still open.
                    xmlTextWriter.WriteStartAttribute(prefix, "id", ns);
                    xmlTextWriter.WriteString(id);
                    xmlTextWriter.WriteEndAttribute();

                    xmlTextWriter.WriteStartElement(prefix, "taskID", ns);
                    xmlTextWriter.WriteString(taskID);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "description", ns);
                    xmlTextWriter.WriteString(description);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "completed", ns);
                    xmlTextWriter.WriteString(completed);
                    xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Method to add a new element.
        /// </summary>
        /// <returns><b>True</b> if the element was added. <b>False</b> if not.</returns>
        public bool addElement(
                long id,
                long taskID,
                string description,
                bool completed
            )
        {
            // addElement neither opens nor closes the writer. With none open, it returns false and
            // writes nothing.
            bool success = false;
            try
            {
                if (xmlTextWriter != null)
                {
                    // For example, id 12 and taskID 3 become "12" and "3", and completed true
                    // becomes "True", the text bool.ToString gives.
                    writeElement(
                        id.ToString(),
                        taskID.ToString(),
                        description,
                        completed.ToString()
                        );
                    success = true;
                }
            }
            catch (Exception e)
            {
                // The message is traced and the exception rethrown, so false means only that no
                // writer was open.
                Trace.WriteLine(e.Message);
                throw e;
            }
            return success;
        }

        public bool appendElement(
                long id,
                long taskID,
                string description,
                bool completed
            )
        {
            bool success = false;

            try
            {
                // Stored records are parsed before openWriter, so they are held in memory before
                // the writer is opened on the file.
                XmlEHSTaskSubtaskParser p = new XmlEHSTaskSubtaskParser();
                p.getXml(xmlDocument);
                XmlNodeList xnl = p.getElementList();

                openWriter();

                // Stored records are written as the text the parser returns, without reconversion.
                // Only the new record is converted as in addElement. Ids are not compared, so a
                // duplicate id is written as a second record.
                if (xmlTextWriter != null)
                {
                    // write out existing records

                    if (xnl != null)
                        foreach (XmlElement element in xnl)
                            writeElement(
                                p.getID(element),
                                p.getTaskID(element),
                                p.getDescription(element),
                                p.getCompleted(element)
                                );

                    // write out the new record

                    writeElement(
                        id.ToString(),
                        taskID.ToString(),
                        description,
                        completed.ToString()
                        );


                    // success becomes true only after the writer is closed.
                    closeWriter();
                    success = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
                throw exc;
            }

            return success;
        }
    }
}
