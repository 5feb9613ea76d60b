// Stand-in for Infragistics.WebUI.Util.Serialization (presets of the classic web controls).
// A preset is an xml document <Preset name=".." description=".." type=".."><Properties .../></Preset>:
// on <Properties> (or the root when absent) each attribute sets the control property of that name
// (through its TypeConverter) and each child element is applied the same way to the object held by
// the property of that name; in a list, a child element whose name ends in a number applies to the
// item with that index.
namespace Infragistics.WebUI
{
	/// <summary>Kind of preset a control saves.</summary>
	public enum PresetType
	{
		All = 0,
		Appearance = 1,
		Layout = 2
	}

}

namespace Infragistics.WebUI.Util.Serialization
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using Infragistics.WebUI.Shared;

	/// <summary>A control that can limit which of its properties a preset holds.</summary>
	public interface ISupportPresetSerialization
	{
		/// <summary>A document naming the properties a preset may hold, or null for all.</summary>
		XmlDocument FilterDocument { get; }
	}

	[Flags]
	public enum PresetSerializationFlags
	{
		None = 0,
		ExcludeClientEventsFromState = 1
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PresetSerializationFlagsAttribute : Attribute
	{
		private PresetSerializationFlags flags;
		public PresetSerializationFlagsAttribute(PresetSerializationFlags flags) { this.flags = flags; }
		public PresetSerializationFlags Flags { get { return this.flags; } }
	}

	/// <summary>Loads presets into controls and saves them.</summary>
	public sealed class Serializer
	{
		private const int MaxDepth = 6;

		private Serializer() { }

		public static void LoadPreset(object control, string filePath, bool reset)
		{
			using (Stream s = File.OpenRead(filePath))
				LoadPreset(control, s, reset);
		}

		public static void LoadPreset(object control, Stream stream, bool reset)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			Apply(control, doc);
		}

		public static void LoadPreset(object control, TextReader reader, bool reset)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			Apply(control, doc);
		}

		public static void SavePreset(object control, string filePath, string name, string desc, PresetType presetType)
		{
			using (StreamWriter w = new StreamWriter(filePath))
				SavePreset(control, w, name, desc, presetType);
		}

		public static void SavePreset(object control, Stream stream, string name, string desc, PresetType presetType)
		{
			StreamWriter w = new StreamWriter(stream);
			SavePreset(control, w, name, desc, presetType);
			w.Flush();
		}

		public static void SavePreset(object control, TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Preset");
			root.SetAttribute("name", name == null ? string.Empty : name);
			root.SetAttribute("description", desc == null ? string.Empty : desc);
			root.SetAttribute("type", presetType.ToString());
			doc.AppendChild(root);
			XmlElement props = doc.CreateElement("Properties");
			root.AppendChild(props);
			XmlElement filter = Filter(control);
			Write(control, props, filter, 0);
			doc.Save(textWriter);
		}

		private static XmlElement Filter(object control)
		{
			ISupportPresetSerialization s = control as ISupportPresetSerialization;
			XmlDocument f = s == null ? null : s.FilterDocument;
			return f == null ? null : f.DocumentElement;
		}

		private static void Apply(object control, XmlDocument doc)
		{
			XmlElement root = doc.DocumentElement;
			if (root == null)
				return;
			XmlElement props = root["Properties"];
			Apply(props != null ? props : root, control, Filter(control), 0);
		}

		private static bool Allowed(XmlElement filter, string name)
		{
			return filter == null || filter.HasAttribute(name) || filter[name] != null;
		}

		private static void Apply(XmlElement node, object obj, XmlElement filter, int depth)
		{
			if (node == null || obj == null || depth > MaxDepth)
				return;
			IList list = obj as IList;
			if (list != null)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					XmlElement e = child as XmlElement;
					if (e == null)
						continue;
					int i = 0;
					while (i < e.Name.Length && !Char.IsDigit(e.Name, i))
						i++;
					int index;
					if (i < e.Name.Length && int.TryParse(e.Name.Substring(i), NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
						&& index >= 0 && index < list.Count)
						Apply(e, list[index], null, depth + 1);
				}
				return;
			}
			PropertyDescriptorCollection pds = TypeDescriptor.GetProperties(obj);
			foreach (XmlAttribute attr in node.Attributes)
			{
				if (!Allowed(filter, attr.Name))
					continue;
				PropertyDescriptor pd = pds.Find(attr.Name, false);
				if (pd == null || pd.IsReadOnly)
					continue;
				if (pd.Converter.CanConvertFrom(typeof(string)))
					pd.SetValue(obj, pd.Converter.ConvertFromInvariantString(attr.Value));
			}
			foreach (XmlNode child in node.ChildNodes)
			{
				XmlElement e = child as XmlElement;
				if (e == null || !Allowed(filter, e.Name))
					continue;
				PropertyDescriptor pd = pds.Find(e.Name, false);
				if (pd == null)
					continue;
				Apply(e, pd.GetValue(obj), filter == null ? null : filter[e.Name], depth + 1);
			}
		}

		private static void Write(object obj, XmlElement node, XmlElement filter, int depth)
		{
			if (obj == null || depth > MaxDepth)
				return;
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(obj))
			{
				if (!pd.IsBrowsable || !Allowed(filter, pd.Name))
					continue;
				if (pd.SerializationVisibility == DesignerSerializationVisibility.Hidden)
					continue;
				object value;
				try
				{
					value = pd.GetValue(obj);
				}
				catch (Exception)
				{
					continue;
				}
				if (value == null)
					continue;
				if (!pd.IsReadOnly && pd.Converter.CanConvertFrom(typeof(string)) && pd.Converter.CanConvertTo(typeof(string)))
				{
					if (pd.ShouldSerializeValue(obj))
						node.SetAttribute(pd.Name, pd.Converter.ConvertToInvariantString(value));
				}
				else if (pd.SerializationVisibility == DesignerSerializationVisibility.Content && !(value is IList))
				{
					XmlElement child = node.OwnerDocument.CreateElement(pd.Name);
					Write(value, child, filter == null ? null : filter[pd.Name], depth + 1);
					if (child.HasAttributes || child.HasChildNodes)
						node.AppendChild(child);
				}
			}
		}
	}
}
