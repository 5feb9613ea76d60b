using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml.EHS
{
	/// <summary>
	/// Write XML File with Calrinix/EHS/HazardRisk.cs information.
	/// </summary>
	public class XmlEHSHazardRiskWriter : CalrinixXmlWriter
	{
		/// <summary>
		/// No file name is set here, so appendElement has nothing to read until xmlDocument is
		/// assigned elsewhere.
		/// </summary>
		public XmlEHSHazardRiskWriter()
		{
			setProperties();
		}

		public XmlEHSHazardRiskWriter( String filename )
		{
			// The file name is kept only for appendElement, which reads the existing records back
			// from it before rewriting.
			xmlDocument = filename;
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			// These three values name the root element, the namespace of every element and the
			// schema location; the parser must look for the same namespace or appended files lose
			// their records.
			localName = "XMLEHSHazardRisk";
			ns = "xsdXMLEHSHazardRiskSchema";
			attributeValue = "xsdXMLEHSHazardRiskSchema EHSHazardRiskManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="id">long - identifier of an EHSHazardRisk</param>
		/// <param name="riskAssessmentID">long - identifier of an RiskAssessment</param>
		/// <param name="orderNumber">long - order the hazard appears in</param>
		/// <param name="hazard">Hazard - what is the hazard</param>
		/// <param name="risk">EHSRisk - what is the severity of the risk</param>
		/// <param name="document">CachedDocument - what is the risk and hazzard assessment document</param>
		private void writeElement(String id, String riskAssessmentID, String orderNumber, String hazard, String risk, String document)
		{
			// Nothing is written, and no error is raised, when no writer is open.
			if( xmlTextWriter != null )
			{
				// Field order is fixed here; the matching parser reads fields by name, so
				// reordering is harmless to reading but changes the file layout.
				xmlTextWriter.WriteStartElement( prefix, "EHSHazardRisk", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "id", ns );
				xmlTextWriter.WriteString( id );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "riskAssessmentID", ns );
				xmlTextWriter.WriteString( riskAssessmentID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "orderNumber", ns );
				xmlTextWriter.WriteString( orderNumber );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "hazard", ns );
				xmlTextWriter.WriteString( hazard );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "risk", ns );
				xmlTextWriter.WriteString( risk );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "document", ns );
				xmlTextWriter.WriteString( document );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="id">long - identifier of an EHSHazardRisk</param>
		/// <param name="riskAssessmentID">long - identifier of an RiskAssessment</param>
		/// <param name="orderNumber">long - order the hazard appears in</param>
		/// <param name="hazard">Hazard - what is the hazard</param>
		/// <param name="risk">EHSRisk - what is the severity of the risk</param>
		/// <param name="document">CachedDocument - what is the risk and hazzard assessment document</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// This function assumes that <topic id ="idName"> is the root element of the XML file.
		public bool addElement( long id, long riskAssessmentID, long orderNumber, String hazard, String risk, String document)
		{
			bool rc = false;

			try
			{
				if( xmlTextWriter != null )
				{
					// Numeric identifiers are written with the current culture's ToString; for
					// long values this gives plain digits, e.g. 42 becomes "42".
					writeElement( id.ToString(), riskAssessmentID.ToString(), orderNumber.ToString(), hazard, risk, document);
					rc = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine( e.Message );
				// Rethrowing with "throw e" resets the stack trace to this line; the message is
				// traced first so it is not lost.
				throw e;
			}

			return rc;
		}

		/// <summary>
		/// Append an element as the root element to a XML file.
		/// </summary>
		/// <param name="id">long - identifier of an EHSHazardRisk</param>
		/// <param name="riskAssessmentID">long - identifier of an RiskAssessment</param>
		/// <param name="orderNumber">long - order the hazard appears in</param>
		/// <param name="hazard">Hazard - what is the hazard</param>
		/// <param name="risk">EHSRisk - what is the severity of the risk</param>
		/// <param name="document">CachedDocument - what is the risk and hazzard assessment document</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( long id, long riskAssessmentID, long orderNumber, String hazard, String risk, String document)
		{
			bool rc = false;
			try
			{
				// Existing records are read fully before openWriter, because opening the writer on
				// the same file may replace its contents.
				XmlEHSHazardRiskParser xmlHazardRiskParser = new XmlEHSHazardRiskParser();
				xmlHazardRiskParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlHazardRiskParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						// Old records are copied back as the strings the parser returns, so their
						// text is kept as stored rather than reformatted.
						foreach( XmlElement element in elementNodeList )
						{
							writeElement( xmlHazardRiskParser.getID(element),
										  xmlHazardRiskParser.getRiskAssessmentID(element),
										  xmlHazardRiskParser.getOrderNumber(element),
										  xmlHazardRiskParser.getHazard(element),
										  xmlHazardRiskParser.getRisk(element),
										  xmlHazardRiskParser.getDocument(element) );
						}
					}
					// The new record is always written last, after every existing one.
					writeElement( id.ToString(),
								  riskAssessmentID.ToString(),
								  orderNumber.ToString(),
								  hazard,
								  risk,
								  document );

					// closeWriter is reached only on success; if an exception is thrown the writer
					// is left open.
					closeWriter();
					rc = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine( e.Message );
				throw e;
			}
			return rc;
		}
	}
}
