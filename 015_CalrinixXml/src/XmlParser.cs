/*
 * Provides the loading and lookup shared by the record parsers. A load method reads XML from a
 * file or a stream through a schema-validating reader and sends validation messages to the trace
 * instead of failing. It then finds the prefix that the root element binds to the given namespace
 * and returns every element with that prefixed name. The prefix is kept in a field and reused by
 * the lookup methods, which find a record by an attribute value and then read the text of one of
 * its direct children, returning an empty string where nothing matches.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Diagnostics;

namespace Calrinix.Xml
{
	/// <summary>
	/// Base for all xml parsers.
	/// </summary>
	public class XmlParser
	{
		#region Declarations

		/// <summary>
		/// Set by the subclasses' load methods and searched by getText when it is given a key
		/// value.
		/// </summary>
		protected XmlNodeList elementList = null;
		/// <summary>
		/// Holds the prefix plus a colon from the last load, or is empty when the namespace has no
		/// prefix. getElement and getChildElement depend on it, so lookups on elements from a
		/// different load can miss.
		/// </summary>
		protected string prefix = string.Empty;

		#endregion

		#region Constructors/Destructors

		public XmlParser()
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Attaching this handler makes the reader report validation errors and warnings here
		/// instead of throwing, so invalid documents still load.
		/// </summary>
		protected void ValidationCallback(object sender, ValidationEventArgs args)
		{
			Trace.WriteLine("ValidationCallback: " + args.Message);
		}

		#endregion

		#region Public Methods

		public XmlNodeList getElementList()
		{
			return elementList;
		}

		public XmlNodeList getElementList(Stream xmlData, string namespaceURI, string name)
		{
			XmlNodeList list = null;
			prefix = string.Empty;

			XmlTextReader xmlTextReader = null;
			XmlReader reader = null;
			XmlReaderSettings settings = new XmlReaderSettings();
			ValidationEventHandler eventHandler = new ValidationEventHandler(this.ValidationCallback);
			XmlDocument doc = new XmlDocument();

			try
			{
				// Rewinds to the start, so the stream must be seekable.
				xmlData.Position = 0;

				// Create text reader from the xml data.
				xmlTextReader = new XmlTextReader(xmlData);
				// Turns off resolving of external resources, such as DTDs or entities that the
				// document references.
				xmlTextReader.XmlResolver = null;

				// Create an XmlReader object that has validation turned on.
				if (xmlTextReader != null)
				{
					settings.ValidationType = ValidationType.Schema;
					settings.ValidationEventHandler += eventHandler;
					reader = XmlReader.Create(xmlTextReader, settings);

					// Load the xml document.
					doc.Load(reader);
				}

				// Get a list of the named elements.
				XmlNode rootNode = doc.DocumentElement;
				// A root declaring xmlns:xf for the namespace gives the prefix "xf" and a search
				// for xf:EHSTask; a default or undeclared namespace gives an empty prefix and a
				// search for the bare name.
				prefix = rootNode.GetPrefixOfNamespace(namespaceURI);
				if (prefix.Length > 0)
					prefix += ":";
				list = doc.GetElementsByTagName(prefix + name);
			}
			finally
			{
				if(xmlTextReader != null)
					xmlTextReader.Close();
			}

			return list;
		}

		/// <summary>
		/// Follows the same steps as the stream overload, but errors are traced and then rethrown
		/// after the reader is closed in finally.
		/// </summary>
		public XmlNodeList getElementList(string xmlFile, string namespaceURI, string name)
		{
			XmlNodeList list = null;
			prefix = string.Empty;

			XmlTextReader xmlTextReader = null;
			XmlReader reader = null;
			XmlReaderSettings settings = new XmlReaderSettings();
			ValidationEventHandler eventHandler = new ValidationEventHandler(this.ValidationCallback);
			XmlDocument doc = new XmlDocument();

			Exception exc = null;
			try
			{
				// A path that is not found as given is retried in the folder of the executable, so
				// Tasks.xml becomes that folder joined with Tasks.xml.
				if (!File.Exists(xmlFile))
					xmlFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), xmlFile);

				// Create text reader from the xml file.
				xmlTextReader = new XmlTextReader(xmlFile);
				xmlTextReader.XmlResolver = null;

				// Create an XmlReader object that has validation turned on.
				if (xmlTextReader != null)
				{
					settings.ValidationType = ValidationType.Schema;
					settings.ValidationEventHandler += eventHandler;
					reader = XmlReader.Create(xmlTextReader, settings);

					// Load the xml document.
					doc.Load(reader);
				}

				// Get a list of the named elements.
				XmlNode rootNode = doc.DocumentElement;
				prefix = rootNode.GetPrefixOfNamespace(namespaceURI);
				if (prefix.Length > 0)
					prefix += ":";
				list = doc.GetElementsByTagName(prefix + name);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
				exc = e;
			}
			finally
			{
				if(xmlTextReader != null)
					xmlTextReader.Close();
			}

			if (exc != null)
				throw exc;

			return list;
		}

		/// <summary>
		/// Scans the list in order and returns the first element whose prefixed attribute text
		/// equals name exactly. With prefix xf:, attribute taskID and name "7", it returns the
		/// record carrying xf:taskID="7". It returns null for a null list or when nothing matches.
		/// </summary>
		protected XmlElement getElement(XmlNodeList list, string attribute, string name)
		{
			if (list != null)
			{
				attribute = prefix + attribute;
				for (int i = 0; i < list.Count; i++)
				{
					XmlElement element = list[i] as XmlElement;
					if (element != null)
					{
						if (element.Attributes[attribute] != null)
						{
							if (element.Attributes[attribute].InnerText == name)
								return element;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Checks direct children only, comparing the full name with the prefix added; the cast
		/// skips text nodes and comments.
		/// </summary>
		public XmlElement getChildElement(XmlElement element, string childTag)
		{
			if (element != null)
			{
				if (element.HasChildNodes)
				{
					childTag = prefix + childTag;
							
					for (int j = 0; j < element.ChildNodes.Count; j++)
					{
						XmlElement subElement = element.ChildNodes[j] as XmlElement;
						if (subElement != null)
						{
							if (subElement.Name == childTag)
								return subElement;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Encodes the five XML special characters when read is false and decodes them when it is
		/// true. When encoding, the ampersand is replaced first so the entities added after it are
		/// not encoded again: a&lt;b becomes a&amp;lt;b, not a&amp;amp;lt;b.
		/// </summary>
		public string parseXml(string xml, bool read)
		{
			string text;
			if (read)
			{
				// reading.
				text = xml.Replace("&lt;", "<");
				text = text.Replace("&gt;", ">");
				text = text.Replace("&apos;", "'");
				text = text.Replace("&quot;", "\"");
				// Ampersand is decoded last so text like "&amp;lt;" becomes "&lt;" rather than
				// "<".
				text = text.Replace("&amp;", "&");
			}
			else
			{
				// writing.
				text = xml.Replace("&", "&amp;");
				text = text.Replace("<", "&lt;");
				text = text.Replace(">", "&gt;");
				text = text.Replace("'", "&apos;");
				text = text.Replace("\"", "&quot;");
			}

			return text;
		}

		public string getText(XmlElement element, string childTag)
		{
			string text = string.Empty;
			if (element != null)
			{
				XmlElement childElement = getChildElement(element, childTag);
				if (childElement != null)
					text = childElement.InnerText;
			}

			return text;
		}

		public string getText(string name, string attribute, string childTag)
		{
			XmlElement element = getElement(elementList, attribute, name);
			return getText(element, childTag);
		}

		public string getAttribute(XmlElement element, string attribute)
		{
			string text = string.Empty;

			if (element != null)
			{
				// Looks the attribute up by local name in the element's own namespace, unlike
				// getElement, which matches the prefixed name; XmlElement.GetAttribute returns an
				// empty string when the attribute is absent.
				text = element.GetAttribute(attribute, element.NamespaceURI);
			}

			return text;
		}

		#endregion
	}
}
