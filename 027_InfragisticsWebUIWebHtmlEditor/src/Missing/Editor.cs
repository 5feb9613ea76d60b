// Missing pieces of Infragistics.WebUI.WebHtmlEditor written from the part's own files: the localized
// attributes, the base style of the child controls, the action and dialog enums, the toolbar drop-down
// items, the editor's menu (a table of its items) and the designer's helpers (string collection
// editor, collection converter, new-item box). The editor control itself is in ChildControl.cs.
namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>A localized version of the DescriptionAttribute class (texts from the shared string table; a key it lacks is shown as is).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded = false;

		public LocalizedDescriptionAttribute(string description) : base(description) { }

		public override string Description
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					string text = Infragistics.WebUI.Shared.SR.GetString(base.Description);
					if (text != null)
						DescriptionValue = text;
				}
				return base.Description;
			}
		}
	}

	/// <summary>A localized version of the CategoryAttribute class.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category) { }

		protected override string GetLocalizedString(string value)
		{
			return Infragistics.WebUI.Shared.SR.GetString(value);
		}
	}

	/// <summary>The base style of the editor's child controls: an ASP.NET style kept in the control's state bag.</summary>
	public class BaseStyle : System.Web.UI.WebControls.Style
	{
		public BaseStyle() : base() { }

		public BaseStyle(StateBag bag) : base(bag) { }

		public BaseStyle(bool trackViewState) : base()
		{
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		/// <summary>True when nothing is set.</summary>
		public new virtual bool IsEmpty { get { return base.IsEmpty; } }

		/// <summary>Clears every setting.</summary>
		public virtual void Clear()
		{
			this.Reset();
		}
	}
}

namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>What a toolbar item or dialog does when it is used.</summary>
	public enum ActionType
	{
		None = 0,
		InternalWindow = 1,
		InternalWindowWithTitlebar = 2,
		ChangeView = 3,
		Help = 4,
		TableProperties = 5
	}

	/// <summary>How a dialog is shown (the window actions of ActionType).</summary>
	public enum DialogType
	{
		InternalWindow = ActionType.InternalWindow,
		InternalWindowWithTitlebar = ActionType.InternalWindowWithTitlebar
	}

	/// <summary>The editor's built-in dialogs.</summary>
	public enum InternalDialogType
	{
		NotSet = 0,
		Text,
		FindReplace,
		InsertTable,
		ModifyTable,
		CellProperties,
		InsertRule,
		InsertBookmark,
		SpecialCharacterPicker
	}

	/// <summary>An expand effect of a drop-down (none: shown at once).</summary>
	public enum ExpandEffectsMode
	{
		None = 0
	}

	/// <summary>An item of a toolbar drop-down: its text and value.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ToolbarDropDownItem
	{
		private string text;
		private string value;

		public ToolbarDropDownItem() : this(string.Empty, string.Empty) { }

		public ToolbarDropDownItem(string text, string value)
		{
			this.text = text;
			this.value = value;
		}

		[DefaultValue("")]
		public string Text { get { return text; } set { text = value; } }

		[DefaultValue("")]
		public string Value { get { return value; } set { this.value = value; } }

		public ToolbarDropDownItem Clone()
		{
			return new ToolbarDropDownItem(text, value);
		}

		public override string ToString() { return text; }
	}

	/// <summary>The items of a toolbar drop-down.</summary>
	public class ToolbarDropDownItemCollection : CollectionBase
	{
		public ToolbarDropDownItem this[int index] { get { return (ToolbarDropDownItem)this.List[index]; } }

		public int Add(ToolbarDropDownItem item) { return this.List.Add(item); }

		public void Insert(int index, ToolbarDropDownItem item) { this.List.Insert(index, item); }

		public void Remove(ToolbarDropDownItem item) { this.List.Remove(item); }
	}

	/// <summary>The editor's menu (absent from the first commit): what its items call: it keeps its items
	/// both in its item collection and as its child controls, and writes them as the rows of a table.</summary>
	[ToolboxItem(false)]
	public class HtmlBoxMenu : WebControl
	{
		private HtmlBoxMenuItemCollection items;

		/// <summary>The items of the menu.</summary>
		public HtmlBoxMenuItemCollection Items
		{
			get
			{
				if (items == null)
					items = new HtmlBoxMenuItemCollection(this);
				return items;
			}
		}

		/// <summary>Adds an item at index (negative: at the end); gives the collection's answer.</summary>
		internal int InsertItemAt(int index, HtmlBoxMenuItem item)
		{
			int i = this.Items.InsertItemInternal(index, item);
			if (item != null)
			{
				if (index < 0 || index >= this.Controls.Count)
					this.Controls.Add(item);
				else
					this.Controls.AddAt(index, item);
			}
			return i;
		}

		internal void ClearItems()
		{
			this.Items.ClearInternal();
			this.Controls.Clear();
		}

		internal void RemoveItemAt(int index)
		{
			this.Items.RemoveAtInternal(index);
			if (index >= 0 && index < this.Controls.Count)
				this.Controls.RemoveAt(index);
		}

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Table; } }

		/// <summary>Writes the items (table cells) one to a row.</summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (Control item in this.Controls)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				item.RenderControl(writer);
				writer.RenderEndTag();
			}
		}

		/// <summary>The background colour of the menu's image column as html ("" when none).</summary>
		public string ImageColumnColorStr
		{
			get { object o = ViewState["ImageColumnColorStr"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["ImageColumnColorStr"] = value; }
		}
	}

	/// <summary>Edits a list of strings in the designer (the string collection editor).</summary>
	public class StringsCollection : System.ComponentModel.Design.CollectionEditor
	{
		public StringsCollection(Type type) : base(type) { }

		protected override Type CreateCollectionItemType() { return typeof(string); }

		protected override object CreateInstance(Type itemType) { return string.Empty; }
	}

	/// <summary>Shows a name/value collection in the property grid as "(n items)".</summary>
	public class StringValueCollectionConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			ICollection c = value as ICollection;
			if (destinationType == typeof(string) && c != null)
				return "(" + c.Count.ToString(culture) + " items)";
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

namespace Infragistics.WebUI.WebHtmlEditor
{
	using System.Windows.Forms;

	/// <summary>The designer's box asking the text of a new drop-down item.</summary>
	internal class NewDropDownItemForm : Form
	{
		internal TextBox txtText = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public NewDropDownItemForm()
		{
			this.Text = "New Item";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ClientSize = new System.Drawing.Size(260, 70);
			this.txtText.SetBounds(8, 8, 244, 20);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.SetBounds(96, 38, 75, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.SetBounds(177, 38, 75, 23);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
		}
	}
}
