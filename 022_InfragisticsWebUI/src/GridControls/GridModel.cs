using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	#region IDPair

	/// <summary>
	/// Identifies a record or field across postbacks: its key values ("key") and its index
	/// ("index"). It is a dictionary so it serializes to the client as an object and comes back
	/// the same way.
	/// </summary>
	public class IDPair : Dictionary<string, object>
	{
		private const string KeyName = "key";
		private const string IndexName = "index";

		public IDPair(object[] key, int index)
		{
			this[KeyName] = key;
			this[IndexName] = index;
		}

		/// <summary>
		/// Rebuilds a pair from the dictionary the client sent back.
		/// </summary>
		public IDPair(Dictionary<string, object> idPair)
		{
			object key = null;
			object index = -1;
			if (idPair != null)
			{
				idPair.TryGetValue(KeyName, out key);
				if (!idPair.TryGetValue(IndexName, out index) || index == null)
					index = -1;
			}
			if (key is ArrayList)
				key = ((ArrayList)key).ToArray();
			this[KeyName] = key as object[];
			this[IndexName] = Convert.ToInt32(index, System.Globalization.CultureInfo.InvariantCulture);
		}

		public object[] Key
		{
			get { return this[KeyName] as object[]; }
		}

		public int Index
		{
			get { return (int)this[IndexName]; }
		}

		/// <summary>
		/// Two pairs match when their keys are equal, or, without keys, their indices.
		/// </summary>
		public bool Matches(IDPair other)
		{
			if (other == null)
				return false;
			object[] k1 = this.Key;
			object[] k2 = other.Key;
			if (k1 != null && k2 != null && k1.Length > 0 && k1.Length == k2.Length)
			{
				for (int i = 0; i < k1.Length; i++)
				{
					if (!object.Equals(k1[i], k2[i]) &&
						!(k1[i] != null && k2[i] != null && k1[i].ToString() == k2[i].ToString()))
						return false;
				}
				return true;
			}
			return this.Index == other.Index;
		}
	}

	#endregion // IDPair

	#region ItemIDPair

	/// <summary>
	/// Identifies a cell: the pair of its record and the pair of its field.
	/// </summary>
	public class ItemIDPair : Dictionary<string, object>
	{
		private const string RecordName = "rec";
		private const string FieldName = "fld";

		public ItemIDPair(IDPair recordIDPair, IDPair fieldIDPair)
		{
			this[RecordName] = recordIDPair;
			this[FieldName] = fieldIDPair;
		}

		public ItemIDPair(Dictionary<string, object> idPair)
		{
			object rec = null, fld = null;
			if (idPair != null)
			{
				idPair.TryGetValue(RecordName, out rec);
				idPair.TryGetValue(FieldName, out fld);
			}
			this[RecordName] = rec as IDPair ?? new IDPair(rec as Dictionary<string, object>);
			this[FieldName] = fld as IDPair ?? new IDPair(fld as Dictionary<string, object>);
		}

		public IDPair RecordIDPair
		{
			get { return (IDPair)this[RecordName]; }
		}

		public IDPair FieldIDPair
		{
			get { return (IDPair)this[FieldName]; }
		}
	}

	#endregion // ItemIDPair

	#region GridIDPairCollection

	/// <summary>
	/// A list of grid objects (rows, columns, cells) held by their ID pairs, so the list survives
	/// postbacks and rebinding; the objects are looked up from the pairs when read.
	/// </summary>
	public abstract class GridIDPairCollection<T> : IEnumerable<T> where T : class
	{
		private WebDataGrid _grid;
		private List<Dictionary<string, object>> _pairs = new List<Dictionary<string, object>>();

		protected GridIDPairCollection(WebDataGrid grid)
		{
			this._grid = grid;
		}

		protected WebDataGrid Grid
		{
			get { return this._grid; }
		}

		protected abstract Dictionary<string, object> ResolveIDPair(T item);

		protected abstract T ResolveItemFromIDPair(Dictionary<string, object> idPair);

		public int Count
		{
			get { return this._pairs.Count; }
		}

		public T this[int index]
		{
			get { return this.ResolveItemFromIDPair(this._pairs[index]); }
		}

		public void Add(T item)
		{
			Dictionary<string, object> pair = this.ResolveIDPair(item);
			if (pair != null && this.IndexOfPair(pair) < 0)
				this._pairs.Add(pair);
		}

		/// <summary>
		/// Adds an item given as its ID pair, or as an object of the grid (a column given as its
		/// base field type).
		/// </summary>
		public void Add(object item)
		{
			Dictionary<string, object> idPair = item as Dictionary<string, object>;
			if (idPair == null && item is T)
				idPair = this.ResolveIDPair((T)item);
			if (idPair != null && this.IndexOfPair(idPair) < 0)
				this._pairs.Add(idPair);
		}

		public void Remove(T item)
		{
			int index = this.IndexOfPair(this.ResolveIDPair(item));
			if (index >= 0)
				this._pairs.RemoveAt(index);
		}

		public void Clear()
		{
			this._pairs.Clear();
		}

		public bool Contains(T item)
		{
			return this.IndexOfPair(this.ResolveIDPair(item)) >= 0;
		}

		public T[] ToArray()
		{
			List<T> items = new List<T>();
			foreach (T item in this)
				items.Add(item);
			return items.ToArray();
		}

		/// <summary>
		/// The ID pairs, as sent to the client.
		/// </summary>
		public Dictionary<string, object>[] GetIDPairs()
		{
			return this._pairs.ToArray();
		}

		private int IndexOfPair(Dictionary<string, object> pair)
		{
			if (pair == null)
				return -1;
			string text = BaseGrid.JavaScriptSerializer.Serialize(pair);
			for (int i = 0; i < this._pairs.Count; i++)
			{
				if (BaseGrid.JavaScriptSerializer.Serialize(this._pairs[i]) == text)
					return i;
			}
			return -1;
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach (Dictionary<string, object> pair in this._pairs.ToArray())
			{
				T item = this.ResolveItemFromIDPair(pair);
				if (item != null)
					yield return item;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	#endregion // GridIDPairCollection

	#region FieldCaption

	/// <summary>
	/// The header or footer caption of a field; rendered as a "Caption" node.
	/// </summary>
	public class FieldCaption : ObjectBase, IXPathDataNavigableObject, IXPathDataNavigableChild
	{
		private const string TextProp = "FC0";
		private const string CssClassProp = "FC1";

		private ControlDataField _field;
		private Hashtable _xmlAttributes;
		private IXPathDataNavigable _xml;
		private IXPathDataNavigableParent _parent;

		public FieldCaption(ControlDataField field)
		{
			this._field = field;
		}

		[Browsable(false)]
		public ControlDataField Field
		{
			get { return this._field; }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Text
		{
			get { return this.GetValue(TextProp, string.Empty); }
			set { this.SetValue(TextProp, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get { return this.GetValue(CssClassProp, string.Empty); }
			set { this.SetValue(CssClassProp, value); }
		}

		/// <summary>
		/// Extra attributes of the rendered caption ("class", "preText", "postText"...), set by the
		/// behaviors while rendering.
		/// </summary>
		protected internal Hashtable XmlAttributes
		{
			get
			{
				if (this._xmlAttributes == null)
					this._xmlAttributes = new Hashtable(4);
				return this._xmlAttributes;
			}
		}

		public virtual void CopyPropertiesTo(FieldCaption caption)
		{
			caption.Text = this.Text;
			caption.CssClass = this.CssClass;
		}

		protected virtual string GetRoleCssClass()
		{
			return string.Empty;
		}

		protected virtual void GenerateAttributes(Hashtable attributes)
		{
			attributes["adr"] = this._field.Index.ToString(System.Globalization.CultureInfo.InvariantCulture);
			attributes["index"] = this._field.Index.ToString(System.Globalization.CultureInfo.InvariantCulture);
			attributes["key"] = this._field.Key;
			string css = this.GetRoleCssClass();
			if (this.CssClass.Length > 0)
				css = css.Length > 0 ? css + " " + this.CssClass : this.CssClass;
			if (css.Length > 0)
				attributes["class"] = css;
			GridField gridField = this._field as GridField;
			if (gridField != null && !gridField.Width.IsEmpty)
				attributes["style"] = "width:" + gridField.Width.ToString() + ";";
			if (this._xmlAttributes != null)
			{
				foreach (object key in this._xmlAttributes.Keys)
				{
					if ("class".Equals(key) && attributes["class"] != null)
						attributes["class"] = attributes["class"] + " " + this._xmlAttributes[key];
					else
						attributes[key] = this._xmlAttributes[key];
				}
			}
		}

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get
			{
				if (this._xml == null)
				{
					string text = this.Text;
					if (text.Length == 0)
						text = this._field.Key;
					XPathDataNavigable xml = new XPathDataNavigable(this._parent == null ? null : this._parent.Xml);
					xml.Initialize(this, "Caption", new XPathNavigableText(xml, text), null, null, null,
						new XpathGenerateAttributes(this.GenerateAttributes));
					this._xml = xml;
				}
				return this._xml;
			}
		}

		void IXPathDataNavigableObject.Reset()
		{
			this._xml = null;
		}

		IXPathDataNavigableParent IXPathDataNavigableChild.Parent
		{
			get { return this._parent; }
			set { this._parent = value; }
		}

		int IXPathDataNavigableChild.ChildIndex
		{
			get { return this._field.Index; }
		}
	}

	/// <summary>
	/// The caption of a grid column; raises PropertyChanged when one of its properties changes.
	/// </summary>
	public class GridFieldCaption : FieldCaption
	{
		private WebDataGridRoles _role = WebDataGridRoles.HeaderCaption;

		public GridFieldCaption(GridField field) : base(field)
		{
		}

		public event EventHandler PropertyChanged;

		[Browsable(false)]
		public WebDataGridRoles Role
		{
			get { return this._role; }
			set { this._role = value; }
		}

		protected override void OnPropertyChange(string id, object value)
		{
			base.OnPropertyChange(id, value);
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, EventArgs.Empty);
		}

		protected override string GetRoleCssClass()
		{
			WebDataGrid grid = this.Field.OwnerCollection == null ? null : this.Field.OwnerCollection.Grid as WebDataGrid;
			if (grid == null)
				return string.Empty;
			return grid.RunBot.StyleBot.GetStyleClassString((int)this._role);
		}
	}

	#endregion // FieldCaption

	#region FieldCollection

	/// <summary>
	/// The fields (columns) of a grid; rendered as the "Fields" node, and enumerated in visible
	/// order through IVisibleItemsEnumerable.
	/// </summary>
	public class FieldCollection : ObjectCollection, IXPathDataNavigableParent, IVisibleItemsEnumerable
	{
		private IXPathDataNavigable _xml;
		private VisibleItemsEnumerator _visibleEnumerator;

		public FieldCollection()
		{
		}

		public FieldCollection(BaseGrid grid)
		{
			this.InitializeReferences(grid, grid);
		}

		public BaseGrid Grid
		{
			get { return this.ControlMain as BaseGrid; }
		}

		public ControlDataField this[int index]
		{
			get { return (ControlDataField)this.GetItem(index); }
		}

		public ControlDataField this[string key]
		{
			get { return this.FromKey(key); }
		}

		public int Add(ControlDataField field)
		{
			int index = this.InternalAdd(field);
			this.InvalidateVisibleIndices();
			return index;
		}

		public void Insert(int index, ControlDataField field)
		{
			this.InternalInsert(index, field);
			this.InvalidateVisibleIndices();
		}

		public ControlDataField FromKey(string key)
		{
			foreach (ControlDataField field in this)
			{
				if (field.Key == key)
					return field;
			}
			return null;
		}

		public ControlDataField FromIDPair(IDPair idPair)
		{
			if (idPair == null)
				return null;
			object[] key = idPair.Key;
			if (key != null && key.Length > 0 && key[0] != null)
			{
				ControlDataField field = this.FromKey(key[0].ToString());
				if (field != null)
					return field;
			}
			if (idPair.Index >= 0 && idPair.Index < this.Count)
				return this[idPair.Index];
			return null;
		}

		private void InvalidateVisibleIndices()
		{
			if (this._visibleEnumerator != null)
				this._visibleEnumerator.Invalidate();
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			Type type = Type.GetType(objectType.Replace('~', '.'));
			if (type == null)
				type = typeof(BoundDataField);
			return Activator.CreateInstance(type) as ICollectionObject;
		}

		VisibleItemsEnumerator IVisibleItemsEnumerable.GetEnumerator()
		{
			if (this._visibleEnumerator == null)
				this._visibleEnumerator = new VisibleItemsEnumerator(this);
			this._visibleEnumerator.Reset();
			return this._visibleEnumerator;
		}

		private IEnumerable<ControlDataField> VisibleFields()
		{
			VisibleItemsEnumerator en = new VisibleItemsEnumerator(this);
			while (en.MoveNext())
			{
				ControlDataField field = en.Current as ControlDataField;
				if (field != null)
					yield return field;
			}
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetFirstChild()
		{
			foreach (ControlDataField field in this.VisibleFields())
				return field;
			return null;
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetNextSibling(IXPathDataNavigableChild item)
		{
			bool found = false;
			foreach (ControlDataField field in this.VisibleFields())
			{
				if (found)
					return field;
				if (field == item)
					found = true;
			}
			return null;
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetPrevSibling(IXPathDataNavigableChild item)
		{
			ControlDataField prev = null;
			foreach (ControlDataField field in this.VisibleFields())
			{
				if (field == item)
					return prev;
				prev = field;
			}
			return null;
		}

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get
			{
				if (this._xml == null)
				{
					IXPathDataNavigableObject firstChild = ((IXPathDataNavigableParent)this).GetFirstChild() as IXPathDataNavigableObject;
					this._xml = new XPathDataNavigable(this, "Fields", null, firstChild, null, null, null, null);
				}
				return this._xml;
			}
		}

		void IXPathDataNavigableObject.Reset()
		{
			this._xml = null;
			foreach (ControlDataField field in this)
				((IXPathDataNavigableObject)field).Reset();
		}
	}

	#endregion // FieldCollection

	#region ControlDataRecordCollection

	/// <summary>
	/// The records of a grid; rendered as the "Records" node.
	/// </summary>
	public class ControlDataRecordCollection : ObjectCollection, IXPathDataNavigableParent
	{
		private IXPathDataNavigable _xml;
		private List<int> _changedRecords = new List<int>();

		public ControlDataRecordCollection()
		{
		}

		public ControlDataRecordCollection(BaseGrid grid)
		{
			this.InitializeReferences(grid, grid);
		}

		public new BaseGrid ControlMain
		{
			get { return base.ControlMain as BaseGrid; }
		}

		public ControlDataRecord this[int index]
		{
			get { return (ControlDataRecord)this.GetItem(index); }
		}

		public virtual ControlDataRecord CreateRecord()
		{
			return new ControlDataRecord();
		}

		public int Add(ControlDataRecord record)
		{
			return this.InternalAdd(record);
		}

		/// <summary>
		/// Notes that a record's properties changed, so its state is kept.
		/// </summary>
		protected internal void MarkRecordChange(int index)
		{
			if (!this._changedRecords.Contains(index))
				this._changedRecords.Add(index);
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return this.CreateRecord();
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetFirstChild()
		{
			return this.Count > 0 ? this[0] : null;
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetNextSibling(IXPathDataNavigableChild item)
		{
			int index = ((ControlDataRecord)item).Index + 1;
			return index < this.Count ? this[index] : null;
		}

		IXPathDataNavigableChild IXPathDataNavigableParent.GetPrevSibling(IXPathDataNavigableChild item)
		{
			int index = ((ControlDataRecord)item).Index - 1;
			return index >= 0 ? this[index] : null;
		}

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get
			{
				if (this._xml == null)
				{
					IXPathDataNavigableObject firstChild = ((IXPathDataNavigableParent)this).GetFirstChild() as IXPathDataNavigableObject;
					this._xml = new XPathDataNavigable(this, "Records", null, firstChild, null, null, null, null);
				}
				return this._xml;
			}
		}

		void IXPathDataNavigableObject.Reset()
		{
			this._xml = null;
			for (int i = 0; i < this.Count; i++)
			{
				((IXPathDataNavigableObject)this[i]).Reset();
				ControlDataRecord record = this[i];
				for (int j = 0; record.Items != null && j < record.Items.Count; j++)
				{
					ControlDataItem item = record.Items[j];
					if (item != null)
						((IXPathDataNavigableObject)item).Reset();
				}
				((IXPathDataNavigableObject)record.Items).Reset();
			}
		}
	}

	#endregion // ControlDataRecordCollection

	#region GridRecord

	/// <summary>
	/// A row of the WebDataGrid.
	/// </summary>
	public class GridRecord : ControlDataRecord
	{
		private const string CssClassProp = "GR0";
		private Hashtable _xmlAttributes;

		public GridRecord()
		{
		}

		public new GridRecordItemCollection Items
		{
			get { return (GridRecordItemCollection)base.Items; }
		}

		protected override ControlDataItemCollection CreateControlDataItemCollection()
		{
			return new GridRecordItemCollection(this);
		}

		[DefaultValue("")]
		public string CssClass
		{
			get { return this.ViewState[CssClassProp] as string ?? string.Empty; }
			set { this.ViewState[CssClassProp] = value; }
		}

		protected internal Hashtable XmlAttributes
		{
			get
			{
				if (this._xmlAttributes == null)
					this._xmlAttributes = new Hashtable(4);
				return this._xmlAttributes;
			}
		}

		protected override void GenerateAttributes(Hashtable attributes)
		{
			base.GenerateAttributes(attributes);
			WebDataGrid grid = this.ControlMain as WebDataGrid;
			string css = grid == null ? string.Empty :
				grid.RunBot.StyleBot.GetStyleClassString((int)(this.RenderIndex % 2 == 1 ? WebDataGridRoles.AltItem : WebDataGridRoles.Item));
			if (this.CssClass.Length > 0)
				css = css.Length > 0 ? css + " " + this.CssClass : this.CssClass;
			if (css.Length > 0)
				attributes["class"] = css;
			if (this._xmlAttributes != null)
			{
				foreach (object key in this._xmlAttributes.Keys)
					attributes[key] = this._xmlAttributes[key];
			}
		}
	}

	/// <summary>
	/// The rows of the WebDataGrid.
	/// </summary>
	public class GridRecordCollection : ControlDataRecordCollection
	{
		public GridRecordCollection(BaseGrid grid) : base(grid)
		{
		}

		public new GridRecord this[int index]
		{
			get { return (GridRecord)base[index]; }
		}

		public override ControlDataRecord CreateRecord()
		{
			return new GridRecord();
		}

		public GridRecord FromIDPair(IDPair idPair)
		{
			if (idPair == null)
				return null;
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].IDPair.Matches(idPair))
					return this[i];
			}
			return null;
		}

		public GridRecordItem GetCellFromIDPair(ItemIDPair idPair)
		{
			if (idPair == null)
				return null;
			GridRecord record = this.FromIDPair(idPair.RecordIDPair);
			if (record == null)
				return null;
			return record.Items[idPair.FieldIDPair.Index];
		}
	}

	#endregion // GridRecord

	#region XPathDataNavigable

	/// <summary>
	/// An element node over a grid object: its name, its attributes (made by the object's
	/// attribute generator) and links to its parent, first child and siblings. The navigator
	/// reads the tree as an XML document.
	/// </summary>
	public class XPathDataNavigable : IXPathDataNavigable
	{
		private IXPathDataNavigableObject _owner;
		private string _name;
		private IXPathDataNavigable _parentXml;
		private IXPathDataNavigableObject _parent;
		private IXPathDataNavigableObject _firstChild;
		private IXPathDataNavigableObject _firstSibling;
		private IXPathDataNavigableObject _nextSibling;
		private IXPathDataNavigableObject _prevSibling;
		private XpathGenerateAttributes _generateAttributes;
		private List<string> _attributeNames;
		private Hashtable _attributes;

		/// <summary>
		/// A node whose parent node is known; Initialize completes it.
		/// </summary>
		public XPathDataNavigable(IXPathDataNavigable parentXml)
		{
			this._parentXml = parentXml;
		}

		public XPathDataNavigable(IXPathDataNavigableObject owner, string name, IXPathDataNavigableObject parent,
			IXPathDataNavigableObject firstChild, IXPathDataNavigableObject firstSibling,
			IXPathDataNavigableObject nextSibling, IXPathDataNavigableObject prevSibling,
			XpathGenerateAttributes generateAttributes)
		{
			this._parent = parent;
			this.Initialize(owner, name, firstChild, firstSibling, nextSibling, prevSibling, generateAttributes);
		}

		public void Initialize(IXPathDataNavigableObject owner, string name, IXPathDataNavigableObject firstChild,
			IXPathDataNavigableObject firstSibling, IXPathDataNavigableObject nextSibling, IXPathDataNavigableObject prevSibling,
			XpathGenerateAttributes generateAttributes)
		{
			this._owner = owner;
			this._name = name;
			this._firstChild = firstChild;
			this._firstSibling = firstSibling;
			this._nextSibling = nextSibling;
			this._prevSibling = prevSibling;
			this._generateAttributes = generateAttributes;
			this._attributes = null;
			this._attributeNames = null;
		}

		public IXPathDataNavigableObject Owner
		{
			get { return this._owner; }
		}

		private void EnsureAttributes()
		{
			if (this._attributes != null)
				return;
			Hashtable attributes = new Hashtable();
			if (this._generateAttributes != null)
				this._generateAttributes(attributes);
			this._attributes = new Hashtable();
			this._attributeNames = new List<string>();
			foreach (DictionaryEntry entry in attributes)
			{
				if (entry.Value == null)
					continue;
				string name = entry.Key.ToString();
				this._attributeNames.Add(name);
				this._attributes[name] = entry.Value.ToString();
			}
			this._attributeNames.Sort(StringComparer.Ordinal);
		}

		public string GetAttribute(string name)
		{
			this.EnsureAttributes();
			return this._attributes[name] as string;
		}

		public string GetAttribute(int index)
		{
			this.EnsureAttributes();
			if (index < 0 || index >= this._attributeNames.Count)
				return null;
			return (string)this._attributes[this._attributeNames[index]];
		}

		public int GetAttributeIndex(string name)
		{
			this.EnsureAttributes();
			return this._attributeNames.IndexOf(name);
		}

		public string GetAttributeName(int index)
		{
			this.EnsureAttributes();
			if (index < 0 || index >= this._attributeNames.Count)
				return null;
			return this._attributeNames[index];
		}

		public int AttributeCount
		{
			get { this.EnsureAttributes(); return this._attributeNames.Count; }
		}

		public bool HasAttributes
		{
			get { return this.AttributeCount > 0; }
		}

		public string LocalName
		{
			get { return this._name; }
		}

		/// <summary>
		/// The text of the node: the text of all its descendants.
		/// </summary>
		public string Value
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				for (IXPathDataNavigable child = this.GetFirstChild(); child != null; child = child.GetNextSibling())
					sb.Append(child.Value);
				return sb.ToString();
			}
		}

		public bool HasChildren
		{
			get { return this._firstChild != null; }
		}

		private static IXPathDataNavigable XmlOf(IXPathDataNavigableObject obj)
		{
			return obj == null ? null : obj.Xml;
		}

		public IXPathDataNavigable GetFirstSibling()
		{
			return this._firstSibling == null ? this : XmlOf(this._firstSibling);
		}

		public IXPathDataNavigable GetNextSibling()
		{
			return XmlOf(this._nextSibling);
		}

		public IXPathDataNavigable GetPreviousSibling()
		{
			return XmlOf(this._prevSibling);
		}

		public IXPathDataNavigable GetParent()
		{
			return this._parentXml != null ? this._parentXml : XmlOf(this._parent);
		}

		public IXPathDataNavigable GetFirstChild()
		{
			return XmlOf(this._firstChild);
		}

		public XPathNodeType GetNodeType()
		{
			return XPathNodeType.Element;
		}

		/// <summary>
		/// Reads the node and its descendants into an XML document and navigates that.
		/// </summary>
		public XPathNavigator CreateNavigator()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(ToXmlNode(doc, this));
			return doc.DocumentElement.CreateNavigator();
		}

		internal static XmlNode ToXmlNode(XmlDocument doc, IXPathDataNavigable node)
		{
			if (node.GetNodeType() == XPathNodeType.Text)
				return doc.CreateTextNode(node.Value);

			XmlElement element = doc.CreateElement(node.LocalName);
			XPathDataNavigable dataNode = node as XPathDataNavigable;
			int count = dataNode != null ? dataNode.AttributeCount : 0;
			for (int i = 0; i < count; i++)
				element.SetAttribute(node.GetAttributeName(i), node.GetAttribute(i));
			for (IXPathDataNavigable child = node.GetFirstChild(); child != null; child = child.GetNextSibling())
				element.AppendChild(ToXmlNode(doc, child));
			return element;
		}
	}

	#endregion // XPathDataNavigable

	#region XPathNavigableText

	/// <summary>
	/// The text node of a cell or caption.
	/// </summary>
	public class XPathNavigableText : IXPathDataNavigable, IXPathDataNavigableObject
	{
		private IXPathDataNavigable _parent;
		private string _text;

		public XPathNavigableText(IXPathDataNavigable parent, string text)
		{
			this._parent = parent;
			this._text = text == null ? string.Empty : text;
		}

		public string GetAttribute(string name) { return null; }
		public string GetAttribute(int index) { return null; }
		public int GetAttributeIndex(string name) { return -1; }
		public string GetAttributeName(int index) { return null; }
		public bool HasAttributes { get { return false; } }
		public string LocalName { get { return string.Empty; } }
		public string Value { get { return this._text; } }
		public bool HasChildren { get { return false; } }
		public IXPathDataNavigable GetFirstSibling() { return this; }
		public IXPathDataNavigable GetNextSibling() { return null; }
		public IXPathDataNavigable GetPreviousSibling() { return null; }
		public IXPathDataNavigable GetParent() { return this._parent; }
		public IXPathDataNavigable GetFirstChild() { return null; }
		public XPathNodeType GetNodeType() { return XPathNodeType.Text; }

		public XPathNavigator CreateNavigator()
		{
			XmlDocument doc = new XmlDocument();
			return doc.CreateTextNode(this._text).CreateNavigator();
		}

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get { return this; }
		}

		void IXPathDataNavigableObject.Reset()
		{
		}
	}

	#endregion // XPathNavigableText

	#region JsTypeResolver

	/// <summary>
	/// Maps a .NET type to the type name the client script uses: "number", "boolean", "date",
	/// or "string".
	/// </summary>
	public class JsTypeResolver
	{
		public string ResolveTypeId(Type type)
		{
			if (type == null)
				return "string";
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
				type = type.GetGenericArguments()[0];
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Byte:
				case TypeCode.SByte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return "number";
				case TypeCode.Boolean:
					return "boolean";
				case TypeCode.DateTime:
					return "date";
			}
			return "string";
		}
	}

	#endregion // JsTypeResolver

	#region TemplateDataField

	/// <summary>
	/// A column whose cells show an item template.
	/// </summary>
	public class TemplateDataField : GridField
	{
		private ITemplate _itemTemplate;

		public TemplateDataField()
		{
		}

		public TemplateDataField(bool trackViewState) : base(trackViewState)
		{
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate ItemTemplate
		{
			get { return this._itemTemplate; }
			set { this._itemTemplate = value; }
		}
	}

	#endregion // TemplateDataField

	#region Event args

	public class KeyChangedEventArgs : EventArgs
	{
		private ControlDataField _field;
		private string _oldKey;

		public KeyChangedEventArgs(ControlDataField field, string oldKey)
		{
			this._field = field;
			this._oldKey = oldKey;
		}

		public ControlDataField Field
		{
			get { return this._field; }
		}

		public string OldKey
		{
			get { return this._oldKey; }
		}
	}

	public class HandleCommandEventArgs : EventArgs
	{
		private string _commandName;
		private object _commandArgument;

		public HandleCommandEventArgs(string commandName, object commandArgument)
		{
			this._commandName = commandName;
			this._commandArgument = commandArgument;
		}

		public string CommandName
		{
			get { return this._commandName; }
		}

		public object CommandArgument
		{
			get { return this._commandArgument; }
		}

		/// <summary>
		/// Set by the behavior that handled the command.
		/// </summary>
		public bool Handled
		{
			get { return this._handled; }
			set { this._handled = value; }
		}

		private bool _handled;
	}

	public class RowEventArgs : EventArgs
	{
		private GridRecord _row;

		public RowEventArgs(GridRecord row)
		{
			this._row = row;
		}

		public GridRecord Row
		{
			get { return this._row; }
		}
	}

	public class ActiveCellEventArgs : EventArgs
	{
		private GridRecordItem _cell;

		public ActiveCellEventArgs(GridRecordItem cell)
		{
			this._cell = cell;
		}

		public GridRecordItem Cell
		{
			get { return this._cell; }
		}
	}

	public class RowUpdatingEventArgs : CancelEventArgs
	{
		private GridRecord _row;
		private Hashtable _values;

		public RowUpdatingEventArgs(GridRecord row, Hashtable values)
		{
			this._row = row;
			this._values = values;
		}

		public GridRecord Row { get { return this._row; } }
		public Hashtable Values { get { return this._values; } }
	}

	public class RowDeletingEventArgs : CancelEventArgs
	{
		private GridRecord _row;

		public RowDeletingEventArgs(GridRecord row)
		{
			this._row = row;
		}

		public GridRecord Row { get { return this._row; } }
	}

	public class RowAddingEventArgs : CancelEventArgs
	{
		private Hashtable _values;

		public RowAddingEventArgs(Hashtable values)
		{
			this._values = values;
		}

		public Hashtable Values { get { return this._values; } }
	}

	/// <summary>
	/// After a row operation: the row's ID pair and the exception it raised, if any.
	/// </summary>
	public class RowOperationEventArgs : EventArgs
	{
		private IDPair _rowID;
		private Exception _exception;
		private bool _exceptionHandled;

		public RowOperationEventArgs(IDPair rowID, Exception exception)
		{
			this._rowID = rowID;
			this._exception = exception;
		}

		public IDPair RowID { get { return this._rowID; } }
		public Exception Exception { get { return this._exception; } }
		public bool ExceptionHandled
		{
			get { return this._exceptionHandled; }
			set { this._exceptionHandled = value; }
		}
	}

	public class RowUpdatedEventArgs : RowOperationEventArgs
	{
		public RowUpdatedEventArgs(IDPair rowID, Exception exception) : base(rowID, exception) { }
	}

	public class RowDeletedEventArgs : RowOperationEventArgs
	{
		public RowDeletedEventArgs(IDPair rowID, Exception exception) : base(rowID, exception) { }
	}

	public class RowAddedEventArgs : RowOperationEventArgs
	{
		public RowAddedEventArgs(IDPair rowID, Exception exception) : base(rowID, exception) { }
	}

	#endregion // Event args
}
