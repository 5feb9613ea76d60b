using System;
using System.Drawing;
using System.Reflection;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Defines a base class for a client-side editor providers.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
	[ParseChildren(true)]
	[MergableProperty(true)]
	public abstract class EditorProviderBase : ObjectBase, ICollectionObject, ISupportEmbeddableEditors
	{
		/// <summary>
		/// Returns an instance of editor control.
		/// </summary>
		public abstract WebControl GetEditor();

		private EditorProviderCollection _ownerCollection;

		/// <summary>
		/// Gets a reference to the <see cref="EditorProviderCollection"/> of which this object is an item.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditorProviderCollection OwnerCollection
		{
			get
			{
				return this._ownerCollection;
			}
		}

		/// <summary>
		/// Returns the number of properties.
		/// </summary>
		protected override int PropCount { get { return (int)EditorProviderProps.Count; } }

		/// <summary>
		/// Gets/sets a unique id to identify the editor.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ID { get { return this.GetValue<string>((int)EditorProviderProps.ID, string.Empty); } set { this.SetValue((int)EditorProviderProps.ID, value); } }

		/// <summary>
		/// Reserved.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Writes the client class name under "coc" before the base properties, so subclasses
			// choose the browser-side class by overriding ClientObjectClassName.
			this.WriteClientOnlyProperty("coc", this.ClientObjectClassName);
			base.SaveClientProperties();
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>The ID of the editor provider.</returns>
		public override string ToString()
		{
			return this.ID;
		}




		#region Protected Methods

		/// <summary>
		/// Called to determine if the providers editor provider instance can be used to edit values of given type.
		/// </summary>
		/// <param name="t">The type of value to be edited.</param>
		/// <returns>True if the providers editor provider instance can be used to edit values of specified type. False, otherwise.</returns>
		protected virtual bool CanEditType(Type t)
		{
			return false;
		}

		/// <summary>
		/// Called to determine if the providers renderer instance can be used to render values of given type.
		/// </summary>
		/// <param name="t">The type of value to be rendered.</param>
		/// <returns>True if the providers renderer instance can be using to render values of specified type. False, otherwise.</returns>
		protected virtual bool CanRenderType(Type t)
		{
			return false;
		}


		/// <summary>
		/// Returns the name of class to create on the client.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.EditorProvider"; }
		}

		#endregion // Protected Methods

		/// <summary>
		/// Sets a property on the editor, value will be null if match is not found.
		/// </summary>
		internal void SetEditorProp(object value, string name)
		{
			// Does nothing when there is no editor or the property name is not found, so the
			// setting is silently lost.
			object editor = this.GetEditor();
			if (editor == null)
				return;

			PropertyDescriptor pd = TypeDescriptor.GetProperties(editor)[name];
			if (pd == null)
				return;

			pd.SetValue(editor, value);
		}

		/// <summary>
		/// Sets a property on the editor, value will be null if match is not found.
		/// </summary>
		internal void SetEditorProp(object value, params string[] names)
		{
			object editor = this.GetEditor();
			if (editor == null)
				return;

			// Each name before the last is read as a nested object, and the last one is set. For
			// example, ("Layout", "CalendarStyle", "BackColor") sets
			// editor.Layout.CalendarStyle.BackColor.
			int last = names.Length - 1;

			// A null link or an unknown name anywhere in the path ends the call without setting
			// anything.
			for (int i = 0; i < last; i++)
			{
				if (editor == null)
					return;

				PropertyDescriptor pd = TypeDescriptor.GetProperties(editor)[names[i]];
				if (pd == null)
					return;

				// Reads the intermediate object and sets the value on that instance. For a
				// value-type link, the change would land on a boxed copy.
				editor = pd.GetValue(editor);
			}

			if (editor == null)
				return;

			PropertyDescriptor opd = TypeDescriptor.GetProperties(editor)[names[last]];
			if (opd == null)
				return;

			opd.SetValue(editor, value);
		}

		/// <summary>
		/// Gets a property from the editor, provided we can find it
		/// </summary>
		internal object GetEditorProp(string name)
		{
			object editor = this.GetEditor();
			if (editor == null)
				return null;

			PropertyDescriptor pd = TypeDescriptor.GetProperties(editor)[name];
			if (pd == null)
				return null;

			return pd.GetValue(editor);
		}

		/// <summary>
		/// Gets a property from the editor, provided we can find it
		/// </summary>
		internal object GetEditorProp(params string[] names)
		{
			// An empty names array makes last equal -1, so the indexer below throws.
			object editor = this.GetEditor();

			// Every name but the last is followed as a property path. The call returns null as
			// soon as a link is null or a name is not found, and the callers map null to a
			// default.
			int last = names.Length - 1;

			for (int i = 0; i < last; i++)
			{
				if (editor == null)
					return null;

				PropertyDescriptor pd = TypeDescriptor.GetProperties(editor)[names[i]];
				if (pd == null)
					return null;

				editor = pd.GetValue(editor);
			}

			if (editor == null)
				return null;

			PropertyDescriptor opd = TypeDescriptor.GetProperties(editor)[names[last]];
			if (opd == null)
				return null;

			return opd.GetValue(editor);
		}

		/// <summary>
		/// Called to initialize the editor once it is created.
		/// </summary>
		protected virtual void InitializeEditor()
		{
		}

		#region ISupportEmbeddableEditors

		bool ISupportEmbeddableEditors.CanEditType( Type t )
		{
			return this.CanEditType( t );
		} 

		#endregion

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			// Swaps '.' for '~' in the full type name; CreateCollectionObject swaps it back before
			// Type.GetType, so the two must change together.
			return this.GetType().FullName.Replace('.', '~');
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			// Detaches the editor from the grid's controls, but only once the grid is initialized.
			// This dereferences _ownerCollection, so it assumes the item was added to an
			// EditorProviderCollection.
			if (this._ownerCollection.Grid != null && this._ownerCollection.Grid.IsInitialized)
			{
				WebControl editor = this.GetEditor();
				if (editor != null)
					this._ownerCollection.Grid.Controls.Remove(editor);
			}

			// Clears the back reference after removal, so Index reports -1.
			this._ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			// The "as" cast leaves _ownerCollection null for any other collection type, and the
			// next line would then throw.
			this._ownerCollection = owner as EditorProviderCollection;

			// Before the grid is initialized the editor is not added here, so it has to be added
			// to the grid's controls at some later point.
			if (this._ownerCollection.Grid != null && this._ownerCollection.Grid.IsInitialized)
			{
				WebControl editor = this.GetEditor();
				if (editor != null)
					this._ownerCollection.Grid.Controls.Add(editor);
			}
		}

		int ICollectionObject.Index
		{
			get
			{
				if (this.OwnerCollection != null)
					return this.OwnerCollection.IndexOf(this);

				return -1;
			}
		}

		void ICollectionObject.SetDirty()
		{
			
			// Marks every key already in the view state as dirty so all of them are saved again.
			// Keys that were never set are not affected.
			System.Collections.ICollection keys = this.ViewState.Keys;
			foreach ( string key in keys )
			{
				this.ViewState.SetItemDirty( key, true );
			}
		} 
		#endregion
	}

	/// <summary>
	/// Defines a base class for a client-side editor providers.
	/// </summary>
	/// <typeparam name="TEditorControl">The editor control type such as Infragistics.Web.UI.EditorControls.WebCombo.</typeparam>
	public abstract class EditorProvider<TEditorControl> : EditorProviderBase 
		where TEditorControl : WebControl, new()
	{

		TEditorControl _editor = null;

		/// <summary>
		/// Gets the instance of <typeparamref name="TEditorControl"/> that will be used for editing.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TEditorControl EditorControl
		{
			get
			{
				if (this._editor == null)
				{
					// CreateEditor may return null. In that case InitializeEditor is skipped, and
					// each later read tries to create the editor again.
					this._editor = this.CreateEditor();

					// InitializeEditor runs after _editor has been assigned, so overrides that
					// read EditorControl or GetEditor get this instance and do not recurse.
					if (this._editor != null)
						this.InitializeEditor();
				}

				return this._editor;
			}
		}

		/// <summary>
		/// Returns an instance of editor control.
		/// </summary>
		public override WebControl GetEditor()
		{
			return this.EditorControl;
		}

		/// <summary>
		/// Called lazily to create an instance of <typeparamref name="TEditorControl"/>.
		/// </summary>
		protected virtual TEditorControl CreateEditor()
		{
			return new TEditorControl();
		}
	}
	
	/// <summary>
	/// Represents a collection of editor provider.
	/// </summary>
	[ElementType(typeof(EditorProviderBase))]
	public class EditorProviderCollection : ObjectCollection
	{
		/// <summary>
		/// Initializes a new instance of <see cref="EditorProviderCollection"/> class.
		/// </summary>
		public EditorProviderCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EditorProviderCollection"/> class.
		/// </summary>
		public EditorProviderCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>
		/// Returns a reference to the <see cref="WebDataGrid"/>.
		/// </summary>
		internal WebDataGrid Grid
		{
			get
			{
				return _grid;
			}
		}

		/// <summary>
		/// Adds an <see cref="EditorProviderBase"/> to the collection.
		/// </summary>
		/// <param name="item"><see cref="EditorProviderBase"/> to add to collection.</param>
		/// <returns>An integer representing the index the <see cref="EditorProviderBase"/> was added.</returns>
		public virtual int Add(EditorProviderBase item)
		{
			// Order matters here. The item is stored first, then set to track view state if the
			// collection already does, and only then told about its owner, which may add its
			// editor to the grid.
			int index = this.InternalAdd(item);

			if (((IStateManager)this).IsTrackingViewState)
				((IStateManager)item).TrackViewState();

			((ICollectionObject)item).OnAddedToCollection(this);

			return index;
		}

		/// <summary>
		/// Returns the editor at the specified index.
		/// </summary>
		public virtual EditorProviderBase this[int index]
		{
			get
			{
				// An index out of range returns null instead of throwing.
				if (index >= this.Count || index < 0)
					return null;

				return (EditorProviderBase)this.List[index];
			}
		}

		/// <summary>
		/// Creates an editor of specified type.
		/// </summary>
		/// <param name="objectType">A string representing the type of editor to create.</param>
		/// <returns>Returns an instance of specified type.</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// Reverses the '~' encoding from GetObjectType. Type.GetType without an assembly name
			// only finds types in the calling assembly or mscorlib, and a null result throws
			// NotSupportedException.
			objectType = objectType.Replace('~', '.');
			Type objectTypeObject = Type.GetType(objectType);

			if (objectTypeObject == null)
				throw new NotSupportedException();

			// The "as" cast yields null rather than throwing when the created type does not
			// implement ICollectionObject.
			return Activator.CreateInstance(objectTypeObject) as ICollectionObject;
		}


		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

        private WebDataGrid _grid;
	}

	/// <summary>
	/// Defines a base editor provider that instantiates an editor based on its name, leaving
	/// all of its required assembly references out of the Infragistics assembly.
	/// </summary>
	public abstract class ExternalEditorProvider : EditorProviderBase
	{
		/// <summary>
		/// Gets the name of the assemlby containing the editor, without any versioning info.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string AssemblyName { get; }
		/// <summary>
		/// Gets the name of the type of editor to instantiate.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string TypeName { get; }

		/// <summary>
		/// Gets the 'full' name of the editor's assembly name (ideally), so that if there ends up being a conflict in assemblies, Load()
		/// will ensure that the right version is indeed loaded.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string QualifiedAssemblyName { get; }


		WebControl _editor = null;

		/// <summary>
		/// Returns an instance of editor control.
		/// </summary>
		public override WebControl GetEditor()
		{
			// The editor is created at most once per instance. After that, every property read or
			// write goes to the same control.
			if ( _editor == null )
			{
				Assembly asm = null;
				// first, attempt to load the assembly based on the name alone.
				try
				{
					// Loading by short name comes first. Only a missing file is caught here, so
					// any other load error passes out of GetEditor.
					asm = Assembly.Load( this.AssemblyName );
				}
				catch ( System.IO.FileNotFoundException ){}

				// if we didn't find the editor that way, attempt qualifying it a little more.
				if ( asm == null )
				{
					try
					{
						// Second attempt with the version, culture and public key token, used only
						// when the short name did not load.
						asm = Assembly.Load( this.QualifiedAssemblyName );
					}
					catch ( System.IO.FileNotFoundException ){}
				}

				// assuming we finally found the asm, create the instance
				if ( asm != null )
				{
					try
					{
						// Any failure from this point on, including an exception from
						// InitializeEditor, is swallowed and leaves the editor null. The next call
						// then tries the whole load again.
						Type type = asm.GetType( this.TypeName );

						if ( type != null )
						{
							// The "as" cast gives null when the type is not a WebControl, so
							// InitializeEditor is skipped and null is returned.
							_editor = Activator.CreateInstance( type ) as WebControl;
						}

						if ( _editor != null )
							InitializeEditor();
					}
					catch ( Exception ) {}
				}
			}

			return _editor;
		}
	}
	
	public class SliderProvider : EditorProvider<Infragistics.Web.UI.EditorControls.WebSlider>
	{
		#region Methods

		/// <summary>
		/// Called to determine if the providers editor provider instance can be used to edit values of given type.
		/// </summary>
		/// <param name="t">The type of value to be edited.</param>
		protected override bool CanEditType(Type t)
		{
			string typeName = t.FullName;

			// Matches on the full type name. Nullable types such as Nullable<Int32> have a
			// different full name and are not accepted.
			if (typeName == "System.Int16" ||
				typeName == "System.Int32" ||
				typeName == "System.Int64" ||
				typeName == "System.UInt16" ||
				typeName == "System.UInt32" ||
				typeName == "System.UInt64" ||
				typeName == "System.Decimal" ||
				typeName == "System.Double" ||
				typeName == "System.Single" ||
				typeName == "System.Byte" ||
				typeName == "System.DateTime")
				return true;

			return false;
		}

		#endregion // Methods

		#region Properties

		/// <summary>
		/// Returns the name of class to create on the client.
		/// </summary>
		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.SliderProvider"; }
		}

		#endregion // Properties
	}

	public class TextBoxProvider : EditorProvider<System.Web.UI.WebControls.TextBox>
	{
		/// <summary>
		/// Called to determine if the providers editor provider instance can be used to edit values of given type.
		/// </summary>
		/// <param name="t">The type of value to be edited.</param>
		/// <returns>Always returns true.</returns>
		protected override bool CanEditType(Type t)
		{
			// Accepts every type, so this provider can be used as the fallback editor.
			return true; 
		}
	}

	public class WebCalendarProvider : ExternalEditorProvider
	{
		#region Base Overrides
		#region AssemblyName

		/// <summary>
		/// Gets the name of the assembly containing the WebCalendar.
		/// </summary>
		public override string AssemblyName
		{
			get { return "Pelvalio.WebUI.WebDateChooser.v8.3"; }
		}
		#endregion

		#region QualifiedAssemblyName
		/// <summary>
		/// Gets the qualified name of the assembly containing the WebCalendar.
		/// </summary>
		public override string QualifiedAssemblyName
		{
			get { return this.AssemblyName + ", Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"; }
		}
		#endregion

		#region TypeName

		/// <summary>
		/// Ges the name of the type to instantiate.
		/// </summary>
		public override string TypeName
		{
			get { return "Infragistics.WebUI.WebSchedule.WebCalendar"; }
		}
		#endregion

		#region InitializeEditor
		/// <summary>
		/// Called to initialize the editor once it is created.
		/// </summary>
		protected override void InitializeEditor()
		{
			// Goes through the BackColor property, which sets Layout.CalendarStyle.BackColor on
			// the new editor. GetEditor has already stored _editor, so this call does not create a
			// second editor.
			this.BackColor = System.Drawing.Color.White;
		}

		#endregion
		#region ClientObjectClassName
		/// <summary>
		/// Gets the name of the client-side EditorProvider class that will be instantiated on the client.
		/// </summary>
		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.CalendarProvider"; }
		}
		#endregion
		#region CanEditType

		/// <summary>
		/// Called to determine if the providers editor provider instance can be used to edit values of given type.
		/// </summary>
		/// <param name="t">The type of value to be edited.</param>
		protected override bool CanEditType(Type t)
		{
			string typeName = t.FullName;

			// Only DateTime is accepted, not nullable DateTime.
			if (typeName == "System.DateTime")
				return true;

			return false;
		}
		#endregion
		#endregion // Base Overrides

		#region Public Properties

		#region EditorAttributes
		#region MaxDate
		/// <summary>
		/// Gets/sets the max allowed date.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_MaxDate")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime MaxDate
		{
			get
			{
				object o = this.GetEditorProp("Layout", "MaxDate");

				// Reports DateTime.MinValue when the editor or the Layout.MaxDate path cannot be
				// reached.
				return o is DateTime ? (DateTime)o : DateTime.MinValue;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "MaxDate");
			}
		}
		#endregion MaxDate

		#region MinDate
		/// <summary>
		/// Gets/sets the min allowed date.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_MinDate")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(DateTime), "")]
		public DateTime MinDate
		{
			get
			{
				object o = this.GetEditorProp("Layout", "MinDate");

				return o is DateTime ? (DateTime)o : DateTime.MinValue;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "MinDate");
			}
		}
		#endregion MinDate

		#region BackColor
		/// <summary>
		/// Gets/sets the BackColor.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_BackColor")]
		[DefaultValue(typeof(Color), "White")]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public Color BackColor
		{
			get
			{
				object o = this.GetEditorProp("Layout", "CalendarStyle", "BackColor");

				// Falls back to White, which matches the DefaultValue attribute and the value set
				// in InitializeEditor.
				return o is Color ? (Color)o : Color.White;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "CalendarStyle", "BackColor");
			}
		}
		#endregion BackColor

		#region ForeColor
		/// <summary>
		/// Gets/sets the ForeColor.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ForeColor")]
		[DefaultValue(typeof(Color), "")]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public Color ForeColor
		{
			get
			{
				object o = this.GetEditorProp("Layout", "CalendarStyle", "ForeColor");

				return o is Color ? (Color)o : Color.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "CalendarStyle", "ForeColor");
			}
		}
		#endregion ForeColor

		#region BorderColor
		/// <summary>
		/// Get/sets the BorderColor.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_BorderColor")]
		[DefaultValue(typeof(Color), "")]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public Color BorderColor
		{
			get
			{
				object o = this.GetEditorProp("Layout", "CalendarStyle", "BorderColor");

				return o is Color ? (Color)o : Color.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "CalendarStyle", "BorderColor");
			}
		}
		#endregion BorderColor

		#region BorderWidth
		/// <summary>
		/// Gets/sets the BorderWidth.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_BorderWidth")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit BorderWidth
		{
			get
			{
				object o = this.GetEditorProp("Layout", "CalendarStyle", "BorderWidth");

				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "CalendarStyle", "BorderWidth");
			}
		}
		#endregion BorderWidth

		#region BorderStyle
		/// <summary>
		/// Gets/sets the BorderStyle.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_BorderStyle")]
		[DefaultValue(BorderStyle.NotSet)]
		[NotifyParentProperty(true)]
		public BorderStyle BorderStyle
		{
			get
			{
				object o = this.GetEditorProp("Layout", "CalendarStyle", "BorderStyle");

				return o is BorderStyle ? (BorderStyle)o : BorderStyle.NotSet;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "CalendarStyle", "BorderStyle");
			}
		}
		#endregion BorderStyle

		#region FontSize
		/// <summary>
		/// Gets/sets the font size.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_FontSize")]
		[DefaultValue(typeof(FontUnit), "")]
		[NotifyParentProperty(true)]
		public FontUnit DayFontSize
		{
			get
			{
				object o = this.GetEditorProp("Layout", "DayStyle", "Font", "Size");

				return o is FontUnit ? (FontUnit)o : FontUnit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "DayStyle", "Font", "Size");
			}
		}
		#endregion FontSize

		#region FontName
		/// <summary>
		/// Gets/sets the font name to be applied to the calendar.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_FontName")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FontName
		{
			get
			{
				object o = this.GetEditorProp("Layout", "DayStyle", "Font", "Name");

				return o is string ? (string)o : string.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "DayStyle", "Font", "Name");
			}
		}
		#endregion FontName

		#region FontBold
		/// <summary>
		/// Gets/sets a boolean indicating if the font should be bolded.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_FontBold")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool FontBold
		{
			get
			{
				object o = this.GetEditorProp("Layout", "DayStyle", "Font", "Bold");

				return o is bool ? (bool)o : false;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "DayStyle", "Font", "Bold");
			}
		}
		#endregion FontBold

		#region FontItalic
		/// <summary>
		/// Gets/sets a boolean indicating if the font should be italic.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_FontItalic")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool FontItalic
		{
			get
			{
				object o = this.GetEditorProp("Layout", "DayStyle", "Font", "Italic");

				return o is bool ? (bool)o : false;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "DayStyle", "Font", "Italic");
			}
		}
		#endregion FontItalic

		#region Culture
		/// <summary>
		/// Gets/sets the culture of the web calendar.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_Culture")]
		[NotifyParentProperty(true)]
		[Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(CultureInfoConverter))]
		public System.Globalization.CultureInfo Culture
		{
			get
			{
				object result = this.GetEditorProp("Layout", "Culture");

				return (result is System.Globalization.CultureInfo) ? (System.Globalization.CultureInfo)result : null;
			}
			set
			{
				// A culture equal to the current thread culture is stored as null, so pages follow
				// the thread culture rather than keeping a fixed copy of it.
				if (value != null && value.Equals(System.Threading.Thread.CurrentThread.CurrentCulture))
					value = null;

				this.SetEditorProp(value, "Layout", "Culture");
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCulture()
		{
			System.Globalization.CultureInfo culture = this.Culture;

			// A null culture, or one equal to the thread culture, is not persisted, in line with
			// the setter.
			if (culture == null || culture.Equals(System.Threading.Thread.CurrentThread.CurrentCulture))
				return false;

			return true;
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCulture()
		{
			// Storing null makes the editor follow the current thread culture again.
			this.SetEditorProp(null, "Layout", "Culture");
		}
		#endregion Culture

		#region ShowNextPrevMonth
		/// <summary>
		/// Gets/sets whether the next and previous buttons for navigating between months will be visible.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ShowNextPrevMonth")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowNextPrevMonth
		{
			get
			{
				object result = this.GetEditorProp("Layout", "ShowNextPrevMonth");

				// Falls back to true when the editor cannot be reached, which matches
				// DefaultValue(true).
				return (result is bool) ? (bool)result : true;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "ShowNextPrevMonth");
			}
		}
		#endregion ShowNextPrevMonth

		#region ShowTitle
		/// <summary>
		/// Returns or sets whether the calendar title (i.e. the month name and year) will be visible. 
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ShowTitle")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowTitle
		{
			get
			{
				object result = this.GetEditorProp("Layout", "ShowTitle");

				return (result is bool) ? (bool)result : true;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "ShowTitle");
			}
		}
		#endregion ShowTitle

		#region ShowMonthDropDown
		/// <summary>
		/// Returns or sets whether the months drop down will be visible. 
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ShowMonthDropDown")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowMonthDropDown
		{
			get
			{
				object result = this.GetEditorProp("Layout", "ShowMonthDropDown");

				return (result is bool) ? (bool)result : true;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "ShowMonthDropDown");
			}
		}
		#endregion ShowMonthDropDown

		#region ShowYearDropDown
		/// <summary>
		/// Returns or sets whether the years drop down will be visible. 
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ShowYearDropDown")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowYearDropDown
		{
			get
			{
				object result = this.GetEditorProp("Layout", "ShowYearDropDown");

				return (result is bool) ? (bool)result : true;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "ShowYearDropDown");
			}
		}
		#endregion ShowYearDropDown

		#region ShowFooter
		/// <summary>
		/// Returns or sets whether the bottom calendar footer will be displayed.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_ShowFooter")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowFooter
		{
			get
			{
				object result = this.GetEditorProp("Layout", "ShowFooter");

				return (result is bool) ? (bool)result : true;
			}
			set
			{
				this.SetEditorProp(value, "Layout", "ShowFooter");
			}
		}
		#endregion ShowFooter

		#region Width
		/// <summary>
		/// Dtermines the width of the calendar when it is displayed in the dropdown.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_Width")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit Width
		{
			get
			{
				// A single name reads Width directly on the editor control, not under Layout.
				object o = this.GetEditorProp("Width");

				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Width");
			}
		}
		#endregion Width

		#region Height
		/// <summary>
		/// Dtermines the height of the calendar when it is displayed in the dropdown.
		/// </summary>
		[LocalizedDescription("LD_WDG_WCP_P_Height")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit Height
		{
			get
			{
				object o = this.GetEditorProp("Height");

				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Height");
			}
		}
		#endregion Height
		#endregion


		#endregion // Public Properties
	}

	public abstract class WebDataInputProviderBase : ExternalEditorProvider
	{
		#region Methods
		#region Base Overrides

		#region AssemblyName

		/// <summary>
		/// Gets the name of the assembly containing the editor.
		/// </summary>
		public override string AssemblyName
		{
			get { return "Pelvalio.WebUI.WebDataInput.v8.3"; }
		}
		#endregion

		#region QualifiedAssemblyName

		/// <summary>
		/// Gets the qualified name of the assembly containing the editor.
		/// </summary>
		public override string QualifiedAssemblyName
		{
			get { return this.AssemblyName + ", Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"; }
		}
		#endregion

		#region TypeName
		/// <summary>
		/// Ges the name of the type to instantiate.
		/// </summary>
		public override string TypeName
		{
			// The type name is built from Name, so each subclass must return the simple type name
			// found in that namespace.
			get { return "Infragistics.WebUI.WebDataInput." + this.Name; }
		}
		#endregion

		#region ClientObjectClassName
		/// <summary>
		/// Gets the name of the client-side EditorProvider class that will be instantiated on the client.
		/// </summary>
		protected override string ClientObjectClassName
		{
			// All data-input providers share this single client-side class.
			get { return "Infragistics.Web.UI.TextEditProvider"; }
		}
		#endregion
		#endregion
		#endregion // Methods

		#region Properties

		#region EditorAttributes
		#region BackColor
		/// <summary>
		/// Gets/sets the BackColor.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_WDG_WDIPB_P_BackColor")]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor
		{
			get
			{
				object o = this.GetEditorProp("BackColor");

				return o is Color ? (Color)o : Color.Empty;
			}
			set
			{
				this.SetEditorProp(value, "BackColor");
			}
		}
		#endregion BackColor

		#region ForeColor
		/// <summary>
		/// Gets/sets the ForeColor.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_WDG_WDIPB_P_ForeColor")]
		public Color ForeColor
		{
			get
			{
				object o = this.GetEditorProp("ForeColor");

				return o is Color ? (Color)o : Color.Empty;
			}
			set
			{
				this.SetEditorProp(value, "ForeColor");
			}
		}
		#endregion ForeColor

		#region BorderColor
		/// <summary>
		/// Get/sets the BorderColor.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_WDG_WDIPB_P_BorderColor")]
		public Color BorderColor
		{
			get
			{
				object o = this.GetEditorProp("BorderColor");

				return o is Color ? (Color)o : Color.Empty;
			}
			set
			{
				this.SetEditorProp(value, "BorderColor");
			}
		}
		#endregion BorderColor

		#region BorderWidth
		/// <summary>
		/// Gets/sets the BorderWidth.
		/// </summary>
		[LocalizedDescription("LD_WDG_WDIPB_P_BorderWidth")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit BorderWidth
		{
			get
			{
				object o = this.GetEditorProp("BorderWidth");

				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "BorderWidth");
			}
		}
		#endregion BorderWidth

		#region BorderStyle
		/// <summary>
		/// Gets/sets the BorderStyle.
		/// </summary>
		[LocalizedDescription("LD_WDG_WDIPB_P_BorderStyle")]
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		public BorderStyle BorderStyle
		{
			get
			{
				object o = this.GetEditorProp("BorderStyle");

				return o is BorderStyle ? (BorderStyle)o : BorderStyle.NotSet;
			}
			set
			{
				this.SetEditorProp(value, "BorderStyle");
			}
		}
		#endregion BorderStyle

		#region FontSize
		/// <summary>
		/// Gets/sets the font size.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(FontUnit), "")]
		[LocalizedDescription("LD_WDG_WDIPB_P_FontSize")]
		public FontUnit FontSize
		{
			get
			{
				// Reads the nested Font.Size on the editor. A missing Font gives FontUnit.Empty.
				object o = this.GetEditorProp("Font", "Size");

				return o is FontUnit ? (FontUnit)o : FontUnit.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Font", "Size");
			}
		}
		#endregion FontSize

		#region FontName
		/// <summary>
		/// Gets/sets the font name to be applied to the calendar.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WDG_WDIPB_P_FontName")]
		public string FontName
		{
			get
			{
				object o = this.GetEditorProp("Font", "Name");

				return o is string ? (string)o : string.Empty;
			}
			set
			{
				this.SetEditorProp(value, "Font", "Name");
			}
		}
		#endregion FontName

		#region FontBold
		/// <summary>
		/// Gets/sets a boolean indicating if the font should be bolded.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_WDIPB_P_FontBold")]
		[DefaultValue(false)]
		public bool FontBold
		{
			get
			{
				object o = this.GetEditorProp("Font", "Bold");

				return o is bool ? (bool)o: false;
			}
			set
			{
				this.SetEditorProp(value, "Font", "Bold");
			}
		}
		#endregion FontBold

		#region FontItalic
		/// <summary>
		/// Gets/sets a boolean indicating if the font should be italic.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_WDIPB_P_FontItalic")]
		[DefaultValue(false)]
		public bool FontItalic
		{
			get
			{
				object o = this.GetEditorProp("Font", "Italic");

				return o is bool ? (bool)o: false;
			}
			set
			{
				this.SetEditorProp(value, "Font", "Italic");
			}
		}
		#endregion FontItalic

		#region HorizontalAlign
		/// <summary>
		/// Gets/sets the horizontal alignment.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_WDIPB_P_HorizontalAlign")]
		[DefaultValue(HorizontalAlign.NotSet)]
		public virtual HorizontalAlign HorizontalAlign
		{
			get
			{
				// Reads HorizontalAlign directly on the editor, so the loaded type must expose a
				// property with that name or the value stays NotSet.
				object o = this.GetEditorProp("HorizontalAlign");

				return o is HorizontalAlign ? (HorizontalAlign)o : HorizontalAlign.NotSet;
			}
			set
			{
				this.SetEditorProp(value, "HorizontalAlign");
			}
		}
		#endregion HorizontalAlign
		#endregion

		#region Base Overrides
		#region Name

		/// <summary>
		/// Returns the name of the editor control indicated by this provider 
		/// (should match the name of the Editor specified in the ddl control, 
		/// i.e. "Editor="WebTextEdit"" ).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public abstract string Name { get; }
		#endregion
		#endregion // Base Overrides
		#endregion // Properties
	}
}
