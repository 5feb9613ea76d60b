/*
 * Writes EHSRisk records through the CalrinixXmlWriter base. Each record is a riskName attribute
 * plus Group, Hazard, Risk and Document children. setProperties fixes the root name, namespace and
 * schema value before any writing. appendElement reads the current file with XmlEHSRiskParser and
 * opens the writer. It then writes every record found, adds the new one and closes the writer, so
 * each call rewrites the full record set.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Calrinix.Xml.EHS
{
    public class XmlEHSRiskWriter : Calrinix.Xml.CalrinixXmlWriter
    {
        public XmlEHSRiskWriter() { setProperties(); }

        /// <summary>
        /// The filename goes to the base constructor, not straight into xmlDocument as in the other
        /// writers.
        /// </summary>
        public XmlEHSRiskWriter(string filename) : base(filename) { setProperties(); }

        private void setProperties() {

            // The namespace must equal the one XmlEHSRiskParser uses, so appendElement reads back
            // the same records this class writes.
            localName = "XMLEHSRisk";
            ns = "xsdXMLEHSRiskSchema";
            attributeValue = "xsdXMLEHSRiskSchema EHSManifest.xsd";
        }
        private void writeElement(
                string riskName,
                string group,
                string hazard,
                string risk,
                string document
            )
        {
            // With no open writer the call writes nothing and reports nothing.
            if (xmlTextWriter != null)
            {
                xmlTextWriter.WriteStartElement(prefix, "EHSRisk", ns);
                    // The attribute is written before any child element because an XmlWriter
                    // accepts attributes only while the start tag is still open.
                    xmlTextWriter.WriteStartAttribute(prefix, "riskName", ns);
                    xmlTextWriter.WriteString(riskName);
                    xmlTextWriter.WriteEndAttribute();

                    xmlTextWriter.WriteStartElement(prefix, "Group", ns);
                    xmlTextWriter.WriteString(group);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "Hazard", ns);
                    xmlTextWriter.WriteString(hazard);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "Risk", ns);
                    xmlTextWriter.WriteString(risk);
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement(prefix, "Document", ns);
                    xmlTextWriter.WriteString(document);
                    xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
            }
        }


        public bool appendElement(
                string riskName,
                string group,
                string hazard,
                string risk,
                string document
            )
        {
            bool success = false;

            try
            {
                // Existing records are parsed from xmlDocument before openWriter is called, so
                // they are already in memory when the writer opens. Each is then written again
                // ahead of the new one. A riskName already present is not checked, so appending it
                // again gives two records with that key.
                XmlEHSRiskParser p = new XmlEHSRiskParser();
                p.getXml(xmlDocument);
                XmlNodeList xnl = p.getElementList();

                openWriter();

                // If openWriter leaves no writer, nothing is written and false is returned.
                if (xmlTextWriter != null)
                {
                    // write out existing records

                    if (xnl != null)
                        foreach (XmlElement element in xnl)
                            writeElement(
                                p.getRiskName(element),
                                p.getGroup(element),
                                p.getHazard(element),
                                p.getRisk(element),
                                p.getDocument(element)
                                );

                    // write out the new record

                    writeElement(
                        riskName,
                        group,
                        hazard,
                        risk,
                        document
                        );


                    closeWriter();
                    success = true;
                }
            }
            catch (Exception exc)
            {
                // Any failure is traced by its message and rethrown, so false comes back only when
                // no writer was open.
                Trace.WriteLine(exc.Message);
                throw exc;
            }

            return success;
        }
    }
}
