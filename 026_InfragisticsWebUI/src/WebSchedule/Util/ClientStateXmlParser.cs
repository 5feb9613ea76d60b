using System;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Xml;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebSchedule.Util
{
	/// <summary>
	/// Applies client state sent as XML to the properties of an object.
	/// </summary>
	public class ClientStateXmlParser
	{
		public static void ProcessXmlData(WebControl control, XmlNode node, object currentObj)
		{
			ProcessXmlData(control, node, currentObj, false);
		}

		/// <summary>
		/// Attributes set properties of currentObj, and child elements name properties whose
		/// current values are processed recursively. For an array, each child carries Index and
		/// Value attributes. A null node or object does nothing.
		/// </summary>
		public static void ProcessXmlData(WebControl control, XmlNode node, object currentObj, bool ignoreCase)
		{
			if( node == null || currentObj == null )
				return;

			object val = null;
			if (currentObj is Array)
			{
				Array arr = (Array)currentObj;
				foreach (XmlNode childNode in node.ChildNodes)
				{
					int index;
					if( childNode != null && childNode.Attributes != null && childNode.Attributes["Index"] != null && childNode.Attributes["Value"] != null )
					{
						index = Convert.ToInt32(childNode.Attributes["Index"].Value);
						// Only one-dimensional arrays are filled, and out-of-range indices are
						// skipped. For a zero-based array of length 3, index 3 is ignored.
						if( arr.Rank != 1 || index < arr.GetLowerBound(0) || index > arr.GetUpperBound(0) )
							continue;
						// Values arrive URL-encoded, so "a%20b" becomes "a b".
						val = HttpUtility.UrlDecode(childNode.Attributes["Value"].Value);
						TypeConverter conv = TypeDescriptor.GetConverter(arr.GetType().GetElementType());
						if( conv != null && conv.CanConvertFrom(typeof(string)) )
						{
							// convert to correct value
							val = conv.ConvertFromString( (string)val );
						}

						arr.SetValue(val, index);

					}
				}
			}
			else
			{
				foreach (XmlAttribute attr in node.Attributes)
				{					
					PropertyDescriptor desc = TypeDescriptor.GetProperties(currentObj).Find(attr.Name, ignoreCase);

					if( desc != null )
					{
						val = HttpUtility.UrlDecode(attr.Value);
						// A property typed as object receives the decoded string unconverted.
						if( desc.Converter.CanConvertFrom(typeof(string)) || desc.PropertyType == typeof(object) )
						{
							if( desc.PropertyType != typeof(object) )
							{
								// convert to correct value
								val = desc.Converter.ConvertFromString( (string)val );
							}

							// if linked to a property
							// attempt to call the linked method
							LinkedEventAttribute linked = (LinkedEventAttribute)desc.Attributes[ typeof(LinkedEventAttribute) ];
							bool handled = false;
							if( linked != null )
							{
								MethodInfo method = control.GetType().GetMethod(linked.EventName);
								// The linked method is looked up on the control by name and gets
								// the converted value. A true result means it handled the value,
								// and the property setter is skipped.
								handled = (bool)method.Invoke(control, new object[] { val });
							}

							// if the client state property was not handled 
							// by the linked method do it now
							if( ! handled )							
								desc.SetValue(currentObj, val);							
						}
					}
				}

				foreach( XmlNode childNode in node.ChildNodes )
				{
					PropertyDescriptor desc = TypeDescriptor.GetProperties(currentObj).Find(childNode.Name, ignoreCase);
					if( desc != null )
					{
						ProcessXmlData(control, childNode, desc.GetValue(currentObj), ignoreCase);
					}
				}

			}
		}
	}

	/// <summary>
	/// Internal class used by the ClientStateXMLParser to determine what
	/// other methods to call when changing a property via XML
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited=false, AllowMultiple=true)]
	internal sealed class LinkedEventAttribute : Attribute
	{
		internal string eventName;

		internal LinkedEventAttribute(string eventName)		
		{
			this.eventName = eventName;
		}

		internal string EventName
		{
			get
			{
				return this.eventName;
			}
		}

	}

}
