// Stand-in for the general members of the Infragistics.WebUI.Shared assembly that the classic web
// controls (parts 018-026) call: keyed objects, state dictionaries, app-styling interfaces, images,
// cursors and small enums. Only the members the parts call, written from the callers.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Web.UI;

	public enum DefaultableBoolean
	{
		NotSet = 0,
		Default = 0,
		True = 1,
		False = 2
	}

	/// <summary>Cursors a style can ask for (css "cursor").</summary>
	public enum Cursors
	{
		NotSet = 0,
		Default,
		Auto,
		Crosshair,
		Hand,
		Pointer,
		Move,
		Text,
		Wait,
		Help,
		EResize,
		NEResize,
		NWResize,
		NResize,
		SEResize,
		SWResize,
		SResize,
		WResize
	}

	/// <summary>Stage of a control's initialisation.</summary>
	public enum InitLifecycle
	{
		Unknown = 0,
		PreInit = 1,
		Init = 2,
		Load = 3
	}

	public enum FileTypes
	{
		All = 0,
		Image = 1,
		Script = 2,
		Style = 3
	}

	/// <summary>Names the kind of file a path property's editor browses for.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class FileEditorTypeAttribute : Attribute
	{
		private FileTypes fileType;
		public FileEditorTypeAttribute(FileTypes fileType) { this.fileType = fileType; }
		public FileTypes FileType { get { return this.fileType; } }
	}

	#region Keyed objects
	public interface IKeyedObject
	{
		string Key { get; set; }
		void OnAddedToCollection(KeyedObjectCollectionBase primaryCollection);
		void OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection);
	}

	/// <summary>An object with a key that knows the collection it was first added to.</summary>
	public abstract class KeyedObjectBase : IKeyedObject
	{
		private string key;
		private KeyedObjectCollectionBase primaryCollection;

		protected KeyedObjectBase() { }

		protected KeyedObjectBase(string key) { this.key = key; }

		public virtual string Key
		{
			get { return this.key; }
			set
			{
				if ((null != this.Key && !this.Key.Equals(value)) || (null == this.Key && null != value))
					this.key = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerializeKey()
		{
			return null != this.Key && this.Key.Length > 0;
		}

		public virtual void ResetKey()
		{
			this.Key = null;
		}

		protected internal KeyedObjectCollectionBase PrimaryCollection
		{
			get { return this.primaryCollection; }
			set { this.primaryCollection = value; }
		}

		protected virtual void OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
		{
			if (this.primaryCollection == primaryCollection)
				this.primaryCollection = null;
		}

		protected virtual void OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
		{
			if (this.primaryCollection == null)
				this.primaryCollection = primaryCollection;
		}

		void IKeyedObject.OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnAddedToCollection(primaryCollection);
		}

		void IKeyedObject.OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnRemovedFromCollection(primaryCollection);
		}
	}

	/// <summary>A list of keyed objects, found by index or by key (case-insensitive).</summary>
	public abstract class KeyedObjectCollectionBase : ICollection, IEnumerable
	{
		private ArrayList list;

		protected KeyedObjectCollectionBase() { }

		protected virtual ArrayList List
		{
			get
			{
				if (this.list == null)
					this.list = new ArrayList(this.InitialCapacity);
				return this.list;
			}
		}

		protected virtual int InitialCapacity { get { return 5; } }

		public virtual bool AllowDuplicateKeys { get { return true; } }

		public int Count { get { return this.list == null ? 0 : this.list.Count; } }

		public bool IsSynchronized { get { return false; } }

		public object SyncRoot { get { return this; } }

		public virtual bool IsReadOnly { get { return false; } }

		public void CopyTo(Array array, int index)
		{
			this.List.CopyTo(array, index);
		}

		public virtual IEnumerator GetEnumerator()
		{
			return this.List.GetEnumerator();
		}

		protected virtual IKeyedObject GetItem(int index)
		{
			return (IKeyedObject)this.List[index];
		}

		protected virtual IKeyedObject GetItem(string key)
		{
			int index = this.IndexOf(key);
			if (index < 0)
				throw new ArgumentException("Key not found: " + key, "key");
			return this.GetItem(index);
		}

		public virtual bool Exists(string key)
		{
			return this.IndexOf(key) >= 0;
		}

		public virtual int IndexOf(string key)
		{
			if (key == null || this.list == null)
				return -1;
			for (int i = 0; i < this.list.Count; i++)
			{
				IKeyedObject o = this.list[i] as IKeyedObject;
				if (o != null && o.Key != null && string.Compare(o.Key, key, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
					return i;
			}
			return -1;
		}

		public virtual int IndexOf(object obj)
		{
			return this.list == null ? -1 : this.list.IndexOf(obj);
		}

		public virtual bool Contains(object obj)
		{
			return this.IndexOf(obj) >= 0;
		}

		protected virtual int InternalAdd(IKeyedObject obj)
		{
			this.ValidateKeyDoesNotExist(obj.Key);
			int index = this.List.Add(obj);
			obj.OnAddedToCollection(this);
			return index;
		}

		protected virtual void InternalInsert(int index, IKeyedObject obj)
		{
			this.ValidateKeyDoesNotExist(obj.Key);
			this.List.Insert(index, obj);
			obj.OnAddedToCollection(this);
		}

		protected virtual void InternalRemove(IKeyedObject obj)
		{
			int index = this.IndexOf(obj);
			if (index >= 0)
				this.InternalRemove(index);
		}

		protected virtual void InternalRemove(int index)
		{
			IKeyedObject obj = (IKeyedObject)this.List[index];
			this.List.RemoveAt(index);
			obj.OnRemovedFromCollection(this);
		}

		protected virtual void InternalClear()
		{
			if (this.list == null)
				return;
			ArrayList old = (ArrayList)this.list.Clone();
			this.list.Clear();
			foreach (IKeyedObject obj in old)
				obj.OnRemovedFromCollection(this);
		}

		public virtual void ValidateKeyDoesNotExist(string key)
		{
			if (!this.AllowDuplicateKeys && key != null && key.Length > 0 && this.Exists(key))
				throw new ArgumentException("Key already exists: " + key, "key");
		}
	}
	#endregion

	#region State dictionary
	/// <summary>A view-state dictionary that can be tracked and flushed.</summary>
	public interface IStatefulDictionary : IDictionary
	{
		bool IsTracking { get; }
		void Track();
		void Flush();
		void SetItemDirty(string key, bool dirty);
		StateBag GetStateBag();
	}

	/// <summary>Thrown when state is asked of a dictionary that does not track it.</summary>
	public class StateNotTrackingException : InvalidOperationException
	{
		public StateNotTrackingException() : base("The state is not being tracked.") { }
	}

	/// <summary>Creates the state dictionaries, each over a System.Web StateBag.</summary>
	public sealed class StatefulDictionary : IStatefulDictionary
	{
		private StateBag bag = new StateBag();
		private bool tracking;

		private StatefulDictionary() { }

		public static IStatefulDictionary Create()
		{
			return new StatefulDictionary();
		}

		public bool IsTracking { get { return this.tracking; } }

		public void Track()
		{
			this.tracking = true;
			((IStateManager)this.bag).TrackViewState();
		}

		public void Flush()
		{
			this.bag.Clear();
		}

		public void SetItemDirty(string key, bool dirty)
		{
			this.bag.SetItemDirty(key, dirty);
		}

		public StateBag GetStateBag()
		{
			return this.bag;
		}

		private IDictionary Dict { get { return this.bag; } }

		public object this[object key] { get { return this.Dict[key]; } set { this.Dict[key] = value; } }
		public ICollection Keys { get { return this.Dict.Keys; } }
		public ICollection Values { get { return this.Dict.Values; } }
		public bool IsReadOnly { get { return false; } }
		public bool IsFixedSize { get { return false; } }
		public int Count { get { return this.bag.Count; } }
		public object SyncRoot { get { return this; } }
		public bool IsSynchronized { get { return false; } }
		public bool Contains(object key) { return this.Dict.Contains(key); }
		public void Add(object key, object value) { this.Dict.Add(key, value); }
		public void Clear() { this.bag.Clear(); }
		public void Remove(object key) { this.Dict.Remove(key); }
		public IDictionaryEnumerator GetEnumerator() { return this.Dict.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.Dict.GetEnumerator(); }
		public void CopyTo(Array array, int index) { this.Dict.CopyTo(array, index); }
	}
	#endregion

	#region App styling, images, css
	/// <summary>A control that takes part in application styling.</summary>
	public interface IProvideAppStyling
	{
		void DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath);
		void InitializeStyles();
		ParsedStyleCollection ParsedStyles { get; set; }
		string ResolveImageUrl(string url);
		string StyleSetPathResolved { get; }
		string StyleSheetFileName { get; set; }
		string StylePrefix { get; set; }
		string ImageDirectory { get; set; }
	}

	/// <summary>Style rules read from a style set, by class name.</summary>
	public class ParsedStyleCollection : Hashtable
	{
		public ParsedStyleCollection() : base(StringComparer.OrdinalIgnoreCase) { }
	}

	/// <summary>A control that adds css rules to the page's shared style block.</summary>
	public interface IGlobalCssRegistration
	{
		void GlobalCssAppend(StringBuilder cssItems);
	}

	/// <summary>
	/// Collects the css rules of every IGlobalCssRegistration control of a page and writes them once,
	/// in one style block, before the first such control.
	/// </summary>
	public sealed class GlobalCssHelper
	{
		private const string RenderedKey = "Infragistics.WebUI.Shared.GlobalCssHelper.Rendered";

		private GlobalCssHelper() { }

		public static bool OnInit(Control control, Page page)
		{
			return page != null && page.Items[RenderedKey] != null;
		}

		public static void OnPreRender(Control control, object state)
		{
		}

		public static void OnRender(HtmlTextWriter output, Control control, object state)
		{
			Page page = control.Page;
			if (page != null && page.Items[RenderedKey] != null)
				return;
			StringBuilder css = new StringBuilder();
			IGlobalCssRegistration reg = control as IGlobalCssRegistration;
			if (reg != null)
				reg.GlobalCssAppend(css);
			if (page != null)
				page.Items[RenderedKey] = true;
			if (css.Length == 0)
				return;
			output.Write("<style type=\"text/css\">");
			output.Write(css.ToString());
			output.WriteLine("</style>");
		}
	}

	#endregion

	#region Editors embedded in other controls
	/// <summary>A control that can edit the values of another control's cells.</summary>
	public interface IProvidesEmbeddableEditor
	{
		string EditorID { get; }
		string EditorClientID { get; }
		bool CanEditType(Type type);
		bool CanRenderType(Type type);
		string RenderValue(object value);
	}
	#endregion

	#region Events
	/// <summary>Keeps the handlers of a control's events by event object.</summary>
	public sealed class EventFactory
	{
		private Type eventType;
		private EventHandlerList handlers = new EventHandlerList();

		private EventFactory(Type eventType)
		{
			this.eventType = eventType;
		}

		public static EventFactory CreateFactory(Type eventType)
		{
			return new EventFactory(eventType);
		}

		public Type EventType { get { return this.eventType; } }

		public void AddHandler(object key, Delegate handler)
		{
			this.handlers.AddHandler(key, handler);
		}

		public void RemoveHandler(object key, Delegate handler)
		{
			this.handlers.RemoveHandler(key, handler);
		}

		public Delegate this[object key] { get { return this.handlers[key]; } }

		/// <summary>A new event object of type, made by its constructor that takes args.</summary>
		public object CreateEvent(Type type, object[] args)
		{
			return Activator.CreateInstance(type, args);
		}
	}
	#endregion
}

namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.ComponentModel;

	/// <summary>Resolves image urls against a control's image directory.</summary>
	public interface IProvideImageDirectoryResolution
	{
		string ResolveImageUrl(string url);
		string ResolveImageResourceUrl(string path);
		string ResolveImageResourceUrl(Type type, string path);
	}

	/// <summary>An image given by url, with an alternate text; kept in view state.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SimpleImage : System.Web.UI.IStateManager
	{
		private IProvideImageDirectoryResolution resolver;
		private System.Web.UI.StateBag bag = new System.Web.UI.StateBag();
		private bool tracking;

		public SimpleImage(IProvideImageDirectoryResolution resolver)
		{
			this.resolver = resolver;
		}

		public SimpleImage(IProvideImageDirectoryResolution resolver, string url) : this(resolver)
		{
			this.Url = url;
		}

		/// <summary>An image that starts tracking its view state when trackViewState is true.</summary>
		public SimpleImage(IProvideImageDirectoryResolution resolver, bool trackViewState, bool withDefaults) : this(resolver)
		{
			if (trackViewState)
				((System.Web.UI.IStateManager)this).TrackViewState();
		}

		private string defaultUrl;
		private string defaultAlternateText;

		/// <summary>The url the owner uses when none is set.</summary>
		[Browsable(false)]
		public string DefaultUrl { get { return this.defaultUrl; } set { this.defaultUrl = value; } }

		[Browsable(false)]
		public string DefaultAlternateText { get { return this.defaultAlternateText; } set { this.defaultAlternateText = value; } }

		[DefaultValue("")]
		public string Url
		{
			get { object o = this.bag["Url"]; return o is string ? (string)o : string.Empty; }
			set { this.bag["Url"] = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string AlternateText
		{
			get { object o = this.bag["Alt"]; return o is string ? (string)o : string.Empty; }
			set { this.bag["Alt"] = value == null ? string.Empty : value; }
		}

		/// <summary>The url resolved by the owner's image directory.</summary>
		public string ResolvedUrl
		{
			get { return this.resolver == null ? this.Url : this.resolver.ResolveImageUrl(this.Url); }
		}

		public bool ShouldSerialize()
		{
			return this.Url.Length > 0 || this.AlternateText.Length > 0;
		}

		public void Reset()
		{
			this.bag.Clear();
		}

		/// <summary>Marks the values so they are saved in view state.</summary>
		public void SetDirty()
		{
			this.bag.SetDirty(true);
		}

		bool System.Web.UI.IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void System.Web.UI.IStateManager.TrackViewState()
		{
			this.tracking = true;
			((System.Web.UI.IStateManager)this.bag).TrackViewState();
		}

		object System.Web.UI.IStateManager.SaveViewState()
		{
			return ((System.Web.UI.IStateManager)this.bag).SaveViewState();
		}

		void System.Web.UI.IStateManager.LoadViewState(object state)
		{
			if (state != null)
				((System.Web.UI.IStateManager)this.bag).LoadViewState(state);
		}

		public override string ToString()
		{
			return this.Url;
		}
	}
}
