namespace Infragistics.WebUI.UltraWebGrid
{
	using System;
	using System.Xml;
	using System.Xml.XPath;

	/// <summary>A grid object seen as an xml node (for the grid's XPath navigator).</summary>
	public interface IXPathDataNavigable
	{
		IXPathDataNavigable GetFirstChild();
		IXPathDataNavigable GetFirstSibling();
		IXPathDataNavigable GetNextSibling();
		IXPathDataNavigable GetParent();
		IXPathDataNavigable GetPreviousSibling();
		XPathNodeType GetType();
		bool HasAttributes { get; }
		bool HasChildren { get; }
		int GetAttributeIndex(string name);
		string GetAttribute(int index);
		string GetAttribute(string name);
		string GetAttributeName(int index);
		string LocalName { get; }
		string Value { get; }
	}

	/// <summary>A grid object with styles that take part in app styling.</summary>
	public interface IParticipateInAppStyling
	{
		GridWebAgent WebAgent { get; }
		string GetObjectRoleClassName(GridStyleRole role);
		string GetObjectRoleClassName(GridStyleRole role, bool withParents);
		void InitializeStyles();
		void PreRegisterStyle(GridItemStyle style, GridItemStyle oldStyle);
		void PreRegisterStyle(GridItemStyle style, GridItemStyle oldStyle, GridStyleRole role, int priority);
		void PreRegisterStyle(GridItemStyle style, GridItemStyle oldStyle, GridStyleRole role, int priority, string className);
	}

	/// <summary>A control that takes rendering plug-ins.</summary>
	public interface IPlugInConsumer
	{
		void AddFactory(IPlugInFactory factoryImpl);
		void RemoveFactory(IPlugInFactory factoryImpl);
	}

	/// <summary>An XPathNavigator over grid objects seen as xml elements (IXPathDataNavigable).</summary>
	public class XPathDataNavigator : XPathNavigator
	{
		private IXPathDataNavigable node;
		private int attribute = -1;
		private XmlNameTable names = new NameTable();

		public XPathDataNavigator(IXPathDataNavigable node)
		{
			this.node = node;
		}

		public override XPathNavigator Clone()
		{
			XPathDataNavigator n = new XPathDataNavigator(this.node);
			n.attribute = this.attribute;
			return n;
		}

		public override XPathNodeType NodeType { get { return this.attribute >= 0 ? XPathNodeType.Attribute : this.node.GetType(); } }
		public override string LocalName { get { return this.attribute >= 0 ? this.node.GetAttributeName(this.attribute) : this.node.LocalName; } }
		public override string Name { get { return this.LocalName; } }
		public override string NamespaceURI { get { return string.Empty; } }
		public override string Prefix { get { return string.Empty; } }
		public override string BaseURI { get { return string.Empty; } }
		public override bool IsEmptyElement { get { return !this.node.HasChildren; } }
		public override XmlNameTable NameTable { get { return this.names; } }
		public override string Value
		{
			get
			{
				if (this.attribute >= 0)
					return this.node.GetAttribute(this.attribute);
				string v = this.node.Value;
				return v == null ? string.Empty : v;
			}
		}

		public override bool IsSamePosition(XPathNavigator other)
		{
			XPathDataNavigator n = other as XPathDataNavigator;
			return n != null && n.node == this.node && n.attribute == this.attribute;
		}

		public override bool MoveTo(XPathNavigator other)
		{
			XPathDataNavigator n = other as XPathDataNavigator;
			if (n == null)
				return false;
			this.node = n.node;
			this.attribute = n.attribute;
			return true;
		}

		private bool Go(IXPathDataNavigable to)
		{
			if (to == null || this.attribute >= 0)
				return false;
			this.node = to;
			return true;
		}

		public override bool MoveToFirstChild() { return this.Go(this.node.GetFirstChild()); }
		public override bool MoveToNext() { return this.Go(this.node.GetNextSibling()); }
		public override bool MoveToPrevious() { return this.Go(this.node.GetPreviousSibling()); }

		public override bool MoveToParent()
		{
			if (this.attribute >= 0)
			{
				this.attribute = -1;
				return true;
			}
			return this.Go(this.node.GetParent());
		}

		public override bool MoveToFirstAttribute()
		{
			if (this.attribute >= 0 || !this.node.HasAttributes)
				return false;
			this.attribute = 0;
			return true;
		}

		public override bool MoveToNextAttribute()
		{
			if (this.attribute < 0 || this.node.GetAttributeName(this.attribute + 1) == null)
				return false;
			this.attribute++;
			return true;
		}

		public override bool MoveToId(string id) { return false; }
		public override bool MoveToFirstNamespace(XPathNamespaceScope namespaceScope) { return false; }
		public override bool MoveToNextNamespace(XPathNamespaceScope namespaceScope) { return false; }
	}
}
