/*
 * Writes CalrinixFtpSettings records through the CalrinixXmlWriter base. Each record is an id
 * attribute plus clientID, lastUpload and allowUpload children. addElement writes one record to a
 * writer that is already open. appendElement reads the existing file with
 * XmlCalrinixFtpSettingsParser, opens the writer, rewrites every record found, adds the new one
 * and closes the writer. Dates are stored in UTC as sortable text.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Calrinix.Xml
{
    /// <summary>
    /// Writes CalrinixFtpSettings records keyed by id.
    /// </summary>
    public class XmlCalrinixFtpSettingsWriter : CalrinixXmlWriter
    {
        #region Constructors

        public XmlCalrinixFtpSettingsWriter() { setProperties(); }

        public XmlCalrinixFtpSettingsWriter(string filename)
        {

            // The path is kept in xmlDocument, the file appendElement parses before rewriting.
            xmlDocument = filename;

            setProperties();
        }

        #endregion Constructors

        private void setProperties()
        {
            localName = "XMLCalrinixFtpSettings";
            ns = "xsdXMLCalrinixFtpSettingsSchema";
            // The root name and namespace must match XmlCalrinixFtpSettingsParser so that
            // appendElement finds the records this class wrote. The third value pairs the
            // namespace with a schema file name, separated by a space.
            attributeValue = "xsdXMLCalrinixFtpSettingsSchema CalrinixFtpSettingsManifest.xsd";
        }

        /// <summary>
        /// Writes one CalrinixFtpSettings element with an id attribute and three children; does
        /// nothing with no open writer.
        /// </summary>
        private void writeElement(
                string id,
                string clientID,
                string lastUpload,
                string allowUpload
            )
        {
            // Without an open writer nothing is written.
            if (xmlTextWriter != null)
            {
                xmlTextWriter.WriteStartElement(prefix, "CalrinixFtpSettings", ns);
                    // The id attribute must come before the children, because an XmlWriter accepts
                    // attributes only while the start tag is open.
                    xmlTextWriter.WriteStartAttribute(prefix, "id", ns);
                    xmlTextWriter.WriteString(id);
                    xmlTextWriter.WriteEndAttribute();

                    xmlTextWriter.WriteStartElement(prefix, "clientID", ns);
                    xmlTextWriter.WriteString(clientID);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "lastUpload", ns);
                    xmlTextWriter.WriteString(lastUpload);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "allowUpload", ns);
                    xmlTextWriter.WriteString(allowUpload);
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
                string clientID,
                DateTime lastUpload,
                bool allowUpload
            )
        {
            // addElement uses whatever writer is already open and never closes it. With none open,
            // it returns false.
            bool success = false;
            try
            {
                if (xmlTextWriter != null)
                {
                    // lastUpload is first converted to UTC, and a Local or Unspecified value is
                    // treated as local time. It is then formatted with "u", giving yyyy-MM-dd
                    // HH:mm:ssZ, so stored values sort correctly as plain text. allowUpload
                    // becomes "True" or "False".
                    writeElement(
                        id.ToString(),
                        clientID,
                        lastUpload.ToUniversalTime().ToString("u"),
                        allowUpload.ToString()
                        );
                    success = true;
                }
            }
            catch (Exception e)
            {
                // The message is traced and the exception rethrown, so false is returned only when
                // no writer was open.
                Trace.WriteLine(e.Message);
                throw e;
            }
            return success;
        }

        public bool appendElement(
                long id,
                string clientID,
                DateTime lastUpload,
                bool allowUpload
            )
        {
            bool success = false;

            try
            {
                // Stored records are read before openWriter, so all of them are in memory when the
                // writer opens.
                XmlCalrinixFtpSettingsParser p = new XmlCalrinixFtpSettingsParser();
                p.getXml(xmlDocument);
                XmlNodeList xnl = p.getElementList();

                openWriter();

                // Stored values are copied as the text the parser returns and are not re-parsed,
                // so older dates keep their stored form. Only the new lastUpload is converted. Ids
                // are not checked, so an id already present yields a second record.
                if (xmlTextWriter != null)
                {
                    // write out existing records

                    if (xnl != null)
                        foreach (XmlElement element in xnl)
                            writeElement(
                                p.getID(element),
                                p.getClientID(element),
                                p.getLastUpload(element),
                                p.getAllowUpload(element)
                                );

                    // write out the new record

                    writeElement(
                        id.ToString(),
                        clientID,
                        lastUpload.ToUniversalTime().ToString("u"),
                        allowUpload.ToString()
                        );


                    // The writer is closed before success is set, so true means the full rewrite
                    // finished.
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
