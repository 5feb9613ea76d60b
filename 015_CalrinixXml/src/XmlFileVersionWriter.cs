/*
 * Writes FileVersion records through the CalrinixXmlWriter base. Each record is a filename
 * attribute plus major, minor, build and revision children. addElement writes one record to a
 * writer that is already open. appendElement reads the current file with XmlFileVersionParser,
 * opens the writer, rewrites every record found, adds the new one and closes the writer. Integer
 * parts are converted to text before writing.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Calrinix.Xml {
    public class XmlFileVersionWriter : CalrinixXmlWriter {
        #region Constructors

        public XmlFileVersionWriter() { setProperties(); }

        public XmlFileVersionWriter(string filename) {

            // The path goes into xmlDocument, the file appendElement parses before it rewrites.
            xmlDocument = filename;
            setProperties();
        }

        #endregion Constructors

        private void setProperties() {
            
            localName = "XMLFileVersion";
            ns = "xsdXMLFileVersionSchema";
            // The root name and namespace must agree with XmlFileVersionParser, or appendElement
            // would not see the records this class wrote.
            attributeValue = "xsdXMLFileVersionSchema FileVersionManifest.xsd";
        }

        private void writeElement(
                string filename,
                string major,
                string minor,
                string build,
                string revision
            )
        {
            // Without an open writer the call does nothing.
            if (xmlTextWriter != null)
            {
                xmlTextWriter.WriteStartElement(prefix, "FileVersion", ns);
                    // The filename attribute is written first, because an XmlWriter accepts
                    // attributes only while the start tag is still open.
                    xmlTextWriter.WriteStartAttribute(prefix, "filename", ns);
                    xmlTextWriter.WriteString(filename);
                    xmlTextWriter.WriteEndAttribute();

                    xmlTextWriter.WriteStartElement(prefix, "major", ns);
                    xmlTextWriter.WriteString(major);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "minor", ns);
                    xmlTextWriter.WriteString(minor);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "build", ns);
                    xmlTextWriter.WriteString(build);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "revision", ns);
                    xmlTextWriter.WriteString(revision);
                    xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Method to add a new element.
        /// </summary>
        /// <returns><b>True</b> if the element was added. <b>False</b> if not.</returns>
        public bool addElement(
                string filename,
                int major,
                int minor,
                int build,
                int revision
            )
        {
            // addElement never opens or closes the writer, so the caller handles both. With none
            // open, it returns false.
            bool success = false;
            try
            {
                if (xmlTextWriter != null)
                {
                    // For example, parts 1, 2, 0 and 15 become "1", "2", "0" and "15".
                    writeElement(
                        filename,
                        major.ToString(),
                        minor.ToString(),
                        build.ToString(),
                        revision.ToString()
                        );
                    success = true;
                }
            }
            catch (Exception e)
            {
                // The message is traced and the exception rethrown, so false comes back only when
                // no writer existed.
                Trace.WriteLine(e.Message);
                throw e;
            }
            return success;
        }

        public bool appendElement(
                string filename,
                int major,
                int minor,
                int build,
                int revision
            )
        {
            bool success = false;

            try
            {
                // Stored records are parsed before openWriter, so they are held in memory when the
                // writer opens.
                XmlFileVersionParser p = new XmlFileVersionParser();
                p.getXml(xmlDocument);
                XmlNodeList xnl = p.getElementList();

                openWriter();

                // Stored records are written back as the text the parser returns. Filenames are
                // not compared, so appending a filename already present adds a second record with
                // that key instead of updating the first.
                if (xmlTextWriter != null)
                {
                    // write out existing records

                    if (xnl != null)
                        foreach (XmlElement element in xnl)
                            writeElement(
                                p.getFilename(element),
                                p.getMajor(element),
                                p.getMinor(element),
                                p.getBuild(element),
                                p.getRevision(element)
                                );

                    // write out the new record

                    writeElement(
                        filename,
                        major.ToString(),
                        minor.ToString(),
                        build.ToString(),
                        revision.ToString()
                        );


                    // success is set only after closeWriter returns, once the full rewrite has
                    // completed.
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
