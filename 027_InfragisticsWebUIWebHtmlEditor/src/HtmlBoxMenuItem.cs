using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Represents a <see cref="WebHtmlEditor"/> button or drop-down list item in the HTML editing zone.
	/// </summary>
	/// <remarks>Use the <see cref="HtmlBoxMenuItem"/> (in the View section of the Properties window) to change the appearance and behaviour of a button or drop-down list item in the HTML editing zone of the <see cref="WebHtmlEditor"/> editor. </remarks>
	[ToolboxItem(false)]
	public class HtmlBoxMenuItem : BaseChildControl
			{
			private string _ImageName,_Text;
			internal HtmlBoxDialog _Dialog = new HtmlBoxDialog();

			/// <summary>
			/// Creates an empty menu item.
			/// </summary>
			/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example. </remarks>
			public HtmlBoxMenuItem():base()
			{
			}

			/// <summary>
			/// Initializes a menu item with a specified action.
			/// </summary>
			/// <param name="act">An <see cref="ActionType"/> value that specifies an action such as bold, numbering, underline or paste. </param>
			/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example. </remarks>
			public HtmlBoxMenuItem(ActionType act):this()
			{
				Act=act;
				// The field initializer gives every item a dialog, but this public constructor
				// drops it. Items built with an action therefore render through ActToString, while
				// items from the parameterless constructor keep an empty dialog.
				_Dialog=null;
			}

			/// <summary>
			/// Internal items are bound to a caller-supplied dialog. A null dialog behaves like the
			/// public constructor.
			/// </summary>
			internal HtmlBoxMenuItem(HtmlBoxDialog dialog,ActionType act):this()
			{
				Act=act;
				_Dialog=dialog;
			}

			/// <summary>
			/// Gets or sets the type of operation to perform when a user clicks the <see cref="HtmlBoxMenuItem"/> control.
			/// </summary>
			/// <value>One of the <see cref="ActionType"/> values. The default is <b>ActionType.None</b>. </value>
			/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example. The <see cref="WebHtmlEditor"/> topic has more information on using menu items. </remarks>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public override ActionType Act
			{
				get { return base.Act; }
				set { base.Act=value; }
			}

			/// <summary>
			/// Gets the underlying <see cref="HtmlBoxDialog"/> object of the menu item.
			/// </summary>
			/// <value>An <see cref="HtmlBoxDialog"/> object. </value>
			/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example. The <see cref="WebHtmlEditor"/> topic has more information on using dialogs. </remarks>
			[PersistenceMode(PersistenceMode.InnerProperty),
			//To avoid Serialize to a string:
			TypeConverter(typeof(ExpandableObjectConverter))]
			public HtmlBoxDialog Dialog{get{return _Dialog;}}

			/// <summary>
			/// Gets or sets the image name for the button/list item.
			/// </summary>
			/// <value>A string containing the name of the image to display on the button/list item. </value>
			/// <remarks>The image for the menu item is either found in the root folder for the <see cref="WebHtmlEditor"/>, or it may be the name of a default image. The path to the root folder is specified by the WebHtmlEditor.ImagesDirectory property. For a list of default images, see <see cref="WebHtmlEditorStandardImages"/> in the appendices. See the <see cref="WebHtmlEditor"/> class topic for an example. </remarks>
			[DefaultValue(""),
			NotifyParentProperty(true)]
			public string ImageName{
				get { return _ImageName!=null?_ImageName:""; }
				set { _ImageName=value; } }

			/// <summary>
			/// Gets or sets the text for the button/list item.
			/// </summary>
			/// <value>The button/list item text. </value>
			/// <remarks>The text may be found in the resource file. By default, the <see cref="WebHtmlEditor"/> class looks in the resource file, UltraWebHtmlEditor.ultraEditor.resources, first for the specified text, and then for "ActionTypeCaption" or "ActionTypeTooltip" (where "ActionType" is the type of operation specified in the <see cref="HtmlBoxMenuItem.Act"/> property). The default file is in the Web/Resource directory (IG_WebResources) in the top-level directory that contains default files. See the <see cref="WebHtmlEditor"/> class topic for an example. The <see cref="WebHtmlEditor"/> topic has more information on using the resource file. </remarks>
			[DefaultValue(""),
			NotifyParentProperty(true)]
			public string Text{
				get { return _Text!=null?_Text:""; }
				set { _Text=value; } }

			private string GetTextStr()
			{
				// Explicit text always wins, and the resource lookup runs only when Text is null
				// or empty.
				string str=_Text;
				if(str!=null && str.Length>0) return str;
				
				ActionType act=Act;
				string textStr=act.ToString();
				// A table-properties item whose dialog modifies an existing table looks up
				// "ModifyTableCaption" and "ModifyTableTooltip" instead, so it can show a
				// different caption from the insert-table item that shares the same action.
				if(_Dialog!=null && act==ActionType.TableProperties
					&& _Dialog.InternalDialogType==InternalDialogType.ModifyTable)
					textStr="ModifyTable";
				// Resource keys are built from the action name, for example "BoldCaption" and then
				// "BoldTooltip", and the plain action name is the last fallback. A resource value
				// must be longer than one character to be used, so an empty or one-character entry
				// falls through to the next key.
				str=Resolver[String.Format(System.Globalization.CultureInfo.InvariantCulture,"{0}Caption",textStr)];;
				if(str!=null && str.Length>1) return str;
				str=Resolver[String.Format(System.Globalization.CultureInfo.InvariantCulture,"{0}Tooltip",textStr)];
				if(str!=null && str.Length>1) return str;
				return textStr;
			}


		//-------------------------------BaseHtmlControlInfo-------------------------------

		// return instance specific HtmlTextWriterTag value
			protected override HtmlTextWriterTag TagKey {get{return HtmlTextWriterTag.Td;}}		

		// specify which additional atributes and style attributes to render for instance of control
			protected override void AddAttributesToRender(HtmlTextWriter writer)	
			{
				WebHtmlEditor editor=this.OwnerEditor;
				// An item that is not yet inside an editor renders with no attributes and, in
				// RenderContents, no content.
				if(editor==null) return;
			
				writer.AddAttribute(HtmlTextWriterAttribute.Nowrap,"nowrap");
				// MergeWith fills only the font properties this item leaves unset, so per-item
				// font settings override the editor's font.
				this.Font.MergeWith(editor.Font);
				string s=String.Empty;
			
				// The dialog has to know its owner editor before ActForDialog renders it, so the
				// owner is set even when DialogID is empty and the dialog goes unused.
				if(_Dialog!=null)
					_Dialog.OwnerEditor=editor;
				// A dialog with no DialogID does not count as a dialog here, and the item falls
				// back to the plain action script.
				if(_Dialog!=null && _Dialog.DialogID.Length>0)
					s=editor.ActForDialog(this,_Dialog);
				else s=editor.ActToString(this);
				// When neither call yields script, the cell gets no click handler and no igf
				// marker, so it stays inert on the client.
				if(s.Length>0)
				{
					writer.AddAttribute("onclick",s);
					writer.AddAttribute("igf","m");
				}
				base.AddAttributesToRender(writer);
			}

		/// <summary> Renders the contents of this control by writing it to the output stream.
		/// <see cref="RenderContents"/> is not called directly instead calling <see cref="RenderControl"/></summary>
			protected override void RenderContents(HtmlTextWriter writer)	//Render the contents of the control. 
			{
				WebHtmlEditor editor=this.OwnerEditor;
				if(editor==null) return;
				string url=editor.ImageUrl(ImageName,this,ImgState.normal,".gif");
				if(url.Length>0)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Align,"absmiddle");
					writer.AddAttribute(HtmlTextWriterAttribute.Src,url);
					// Alt text is added only in Section 508 mode and uses the same caption as the
					// visible text.
					if(editor.Section508Compliant)
						writer.AddAttribute(HtmlTextWriterAttribute.Alt,GetTextStr());
				}
				else
				{
					// With no image, an empty span padded by 20px takes the icon's place, so the
					// caption lines up with captions of items that do have icons.
					writer.AddStyleAttribute("padding-left","20px");
				}

				// Parent must be an HtmlBoxMenu. Any other parent makes this cast throw during
				// rendering.
				string s=((HtmlBoxMenu)Parent).ImageColumnColorStr;
				if(s.Length>0)
					writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,s);
				writer.RenderBeginTag(url.Length>0?HtmlTextWriterTag.Img:HtmlTextWriterTag.Span);	//img
				// The span gets a non-breaking space so it is not empty and still takes its
				// padding and background.
				if(url.Length==0) writer.Write("&nbsp;");
				writer.RenderEndTag();	//img

				// The caption follows the icon cell's content, padded by two non-breaking spaces
				// before it and one after.
				writer.Write("&nbsp;&nbsp;{0}&nbsp;",GetTextStr());
			}

		public HtmlBoxMenuItem Clone()
		{
			// The public constructor leaves the dialog null, so a dialog is recreated below only
			// when the source item has one. The copy never shares the source's dialog instance.
			HtmlBoxMenuItem item=new HtmlBoxMenuItem(this.Act);
			item._Text=_Text;
			item._ImageName=_ImageName;
			
			// CopyProps runs after Text and ImageName are copied, using the base-class copy for
			// the remaining shared properties.
			item.CopyProps(this);

			if(_Dialog!=null)
			{
				item._Dialog=new HtmlBoxDialog();
				item.Dialog.CopyProps(this.Dialog);
				item.Dialog.Type=Dialog.Type;
				// Caption is copied only when it is non-empty, so an empty source caption leaves
				// the new dialog's own default caption in place.
				if(Dialog.Caption.Length>0)
				item.Dialog.Caption=Dialog.Caption;
				item.Dialog.DialogContentID=Dialog.DialogContentID;
				item.Dialog.ExternalFile=Dialog.ExternalFile;
				item.Dialog.TitlebarBackColor=Dialog.TitlebarBackColor;
				item.Dialog.TitlebarFontName=Dialog.TitlebarFontName;
				item.Dialog.TitlebarFontSize=Dialog.TitlebarFontSize;
				item.Dialog.TitlebarForeColor=Dialog.TitlebarForeColor;
				item.Dialog.TitlebarImageName=Dialog.TitlebarImageName;
				item.Dialog.TitlebarXImageName=Dialog.TitlebarXImageName;
				item.Dialog.Text=Dialog.Text;
				item.Dialog.InternalDialogType=Dialog.InternalDialogType;
			}
			else item._Dialog=null;
			return item;
		}


		}

	/// <summary>
	/// Represents the collection of <see cref="HtmlBoxMenuItem"/> objects that are the buttons and drop-down lists in the HTML editing zone.
	/// </summary>
	/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example of how to establish a collection of <see cref="HtmlBoxMenuItem"/> items in the HTML editing zone of the <see cref="WebHtmlEditor"/> editor. </remarks>
	public class HtmlBoxMenuItemCollection : ArrayList
	{
	/// <summary>
	/// Null until assigned. Without an owning menu, mutations apply to this list directly.
	/// </summary>
	HtmlBoxMenu _ParentMenu=null;
	public HtmlBoxMenuItemCollection():base(){}
	internal HtmlBoxMenuItemCollection(HtmlBoxMenu parentMenu):this()
	{_ParentMenu=parentMenu;}

	/// <summary>
	/// Gets or sets the menu that owns the menu items of this collection.
	/// </summary>
	/// <value>A <see cref="HtmlBoxMenu"/> object. The default is null. </value>
	/// <remarks>See the <see cref="WebHtmlEditor"/> class topic to learn more about the <see cref="WebHtmlEditor"/>. </remarks>
	public HtmlBoxMenu ParentMenu
		{
		get
			{
			return _ParentMenu;
			}
		set
			{
			_ParentMenu=value;
			}
		}

	//<INTERNAL>
	internal int InsertItemInternal(int index,object item)
		{
		// A negative index means append, and the result is Add's position. For a real insert the
		// result is still the last index rather than the insert position.
		if(index<0) return base.Add(item);
		base.Insert(index,item);
		return base.Count-1;
		}

	/// <summary>
	/// Every public mutation goes through the owning menu, when there is one, which calls back into
	/// the Internal methods. Calling base members directly would bypass the menu's bookkeeping.
	/// </summary>
	private int InsertItem(int index,object item)
		{
		if(_ParentMenu==null) return InsertItemInternal(index,item);
		return ParentMenu.InsertItemAt(index,item as HtmlBoxMenuItem);
		}
	public int Add(HtmlBoxMenuItem item)
		{
		return InsertItem(-1,item);
		}
	/// <summary>
	/// Adds an item to the <see cref="HtmlBoxMenuItemCollection"/>.
	/// </summary>
	/// <param name="item">The <see cref="HtmlBoxMenuItem"/> to add to the collection. </param>
	/// <returns>The index of the newly added <see cref="HtmlBoxMenuItem"/>. </returns>
	/// <remarks>See the <see cref="WebHtmlEditor"/> class topic for an example. </remarks>
	public override int Add(object item)
		{
		return InsertItem(-1,item);
		}
	/// <summary>
	/// Adds a group of <see cref="HtmlBoxMenuItem"/> objects to the <see cref="HtmlBoxMenuItemCollection"/>.
	/// </summary>
	/// <param name="c">An object reference to the group of items to add. The items must be of a type <b>HtmlBoxMenuItem</b>. </param>
	/// <remarks>An error is generated if the a type other than <b>HtmlBoxMenuItem</b> appears in the collection. </remarks>
	public override void AddRange(ICollection c)
		{
		// The foreach cast throws InvalidCastException on the first element that is not an
		// HtmlBoxMenuItem. Items added before that element stay added.
		foreach(HtmlBoxMenuItem item in c) Add(item);
		}
	/// <summary>
	/// Inserts a <see cref="HtmlBoxMenuItem"/> into the <see cref="HtmlBoxMenuItemCollection"/> at the specified indexed location.
	/// </summary>
	/// <param name="index">The zero-based index into the <see cref="HtmlBoxMenuItemCollection"/> where the item should be inserted. </param>
	/// <param name="item">The item to insert into the collection. </param>
	public override void Insert(int index,object item)
		{
		InsertItem(index,item);
		}
	/// <summary>
	/// Inserts a group of <see cref="HtmlBoxMenuItem"/> objects into the <see cref="HtmlBoxMenuItemCollection"/> at the specfied starting indexed location.
	/// </summary>
	/// <param name="index">The starting index in the <see cref="HtmlBoxMenuItemCollection"/> where the group of items will be inserted. </param>
	/// <param name="c">An object reference to the group of items to add. </param>
	public override void InsertRange(int index,ICollection c)
		{
		// The index advances after each insert, so the group keeps its order. For example,
		// inserting A,B at 2 places A at 2 and B at 3.
		foreach(HtmlBoxMenuItem item in c) Insert(index++,item);
		}
	/// <summary>
	/// Clears the <see cref="HtmlBoxMenuItemCollection"/> for this <see cref="WebHtmlEditor"/>. 
	/// </summary>
	/// <remarks>This clears the underlying collection and clears the visible rows of the <see cref="WebHtmlEditor"/> when the browser has been refreshed. To change the order items appear in the rows of the <see cref="WebHtmlEditor"/>, call this method first to clear the collection, then add the <see cref="HtmlBoxMenuItem"/> objects to a new <see cref="HtmlBoxMenuItemCollection"/> based on the new order. </remarks>
	internal void ClearInternal()
		{
			base.Clear();
		}
	public override void Clear()
		{
			if(_ParentMenu==null) { ClearInternal(); return; }
			ParentMenu.ClearItems();
		}

	//<INTERNAL>
	internal void RemoveAtInternal(int index)
		{
		base.RemoveAt(index);
		}
	/// <summary>
	/// Removes the specified item from the <see cref="HtmlBoxMenuItemCollection"/> structure.
	/// </summary>
	/// <param name="index">The index of the <see cref="HtmlBoxMenuItem"/> to remove. </param>
	public override void RemoveAt(int index)
		{
		if(_ParentMenu==null) { RemoveAtInternal(index); return; }
		ParentMenu.RemoveItemAt(index);
		}
	/// <summary>
	/// Removes the specified item from the <see cref="HtmlBoxMenuItemCollection"/> structure.
	/// </summary>
	/// <param name="obj">A reference to the <see cref="HtmlBoxMenuItem"/> to remove. </param>
	public override void Remove(object obj)
		{
		// Looks up by reference in the list itself. Null or an item that is not present is ignored
		// without error.
		int index=obj==null?-1:base.IndexOf(obj);
		if(index>=0)RemoveAt(index);
		}
	/// <summary>
	/// Removes the items in the range specified through the starting index value and number of items in the collection.
	/// </summary>
	/// <param name="index">The index of the first item to remove. </param>
	/// <param name="count">The number of items to remove. </param>
	/// <remarks>You can use this method to delete a range of <see cref="HtmlBoxMenuItem"/> objects within the <see cref="HtmlBoxMenuItemCollection"/>. </remarks>
	public override void RemoveRange(int index, int count)
		{
		// Each removal shifts the later items down, so removing at the same index count times
		// deletes index through index+count-1.
		for(int i=0;i<count;i++) RemoveAt(index);
		}
	/// <summary>
	/// Copies the specified <see cref="HtmlBoxMenuItem"/> objects into the <see cref="HtmlBoxMenuItemCollection"/>, starting at the specfied indexed location.
	/// </summary>
	/// <param name="index">The starting index into the collection where <see cref="HtmlBoxMenuItem"/> items will be copied. </param>
	/// <param name="c">An object reference to the </param>
	public override void SetRange(int index,ICollection c)
		{
		// Each element replaces the item at the current position, one remove then one insert. This
		// requires an existing item at every target index, so RemoveAt fails past the end.
		foreach(object item in c)
			{
			RemoveAt(index);
			Insert(index++,item);
			}
		}

	}

	/// <summary>
	/// Represents a progress indicator control on a form in the <see cref="WebHtmlEditor"/> control.
	/// </summary>
	[ToolboxItem(false)]
	public class HtmlBoxProgressBar : BaseChildControl
			{
			private string _Text;
			private int _ImageTimeout=3000;
			private Color _BoxBackColor=Color.Empty;
			private Color _BoxBorderColor=Color.Black;
			private BorderStyle _BoxBorderStyle=BorderStyle.Solid;
			private Unit _BoxBorderWidth=Unit.Pixel(1);

			/// <summary>
			/// Creates a <see cref="HtmlBoxProgressBar"/> control.
			/// </summary>
			/// <param name="text">A string that contains the message to display in the progress indicator. </param>
			internal HtmlBoxProgressBar(string text):base()
			{
			// These defaults must match the DefaultValue attributes below, or the designer will
			// persist values that were never changed.
			EnableViewState=false;
			this.Width=Unit.Pixel(100);
			this.Height=Unit.Pixel(9);
			this.BorderWidth=Unit.Pixel(1);
			// The ID is fixed at "ProgressBar", and the ID setter below ignores assignments, so
			// the client ID stays predictable.
			base.ID="ProgressBar";
			BorderColor=Color.Black;
			BackColor=Color.Blue;
			BorderStyle=BorderStyle.Solid;
			}

			/// <summary>
			/// Gets or sets the time that the progress indicator will display when the <see cref="Display"/> property is set to true.
			/// </summary>
			/// <value>An integer. The default is 3000 (milliseconds). </value>
			/// <remarks> This property determines the time that the <see cref="HtmlBoxProgressBar"/> control will display, in milliseconds, if you set the <see cref="Display"/> property to true.</remarks>
			[DefaultValue(3000),
			NotifyParentProperty(true),
			LocalizedDescription("LD_ProgressBar_P_ImageTimeout")]
			public int ImageTimeout
				{
				get
					{
					return _ImageTimeout;
					}
				set
					{
					_ImageTimeout=value;
					}
				}
			/// <summary>
			/// Gets or sets whether the <see cref="HtmlBoxProgressBar"/> control is enabled.
			/// </summary>
			/// <value>true if the control is enabled; otherwise false.</value>
			/// <remarks> This property is always true and cannot be changed.</remarks>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			 EditorBrowsable(EditorBrowsableState.Never),
			 Browsable(false)]
			public override bool Enabled
				{
				get
					{
					// Always reports enabled, and assignments are discarded.
					return true;
					}
				set
					{
					}
				}

			/// <summary>
			/// Gets or sets the key that identifies a <see cref="ColorOption"/>, <see cref="HtmlBoxProgressBar"/>, or <see cref="HtmlBoxDropDownList"/> object uniquely among its collection of objects.
			/// </summary>
			/// <value>A string that contains the key. </value>
			/// <remarks> This property is unavailable because it is not intended to be used by you.</remarks>
			[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
			public override string Key
				{
				get
					{
					return base.Key;
					}
				set
					{
					base.Key=value;
					}
				}

			/// <summary>
			/// Gets or sets the text string that appears on the progress indicator.
			/// </summary>
			/// <value>The message to display in the progress indicator. The default is found in the resource file. </value>
			/// <remarks> The default value for the message is found in the resource file, usually UltraWebHtmlEditor.ultraEditor.resources. (The default resource file is in Web/Resource directory (IG_WebResources) in the top-level directory that contains default files.) The key that defines the string is 
			///<p align="center">ProgressBarText</p>
			///<p>If you don't use the default UltraWebHtmlEditor.ultraEditor.resources resource file but instead use your own, with the <see cref="WebHtmlEditor"/>.ResourceFiles property, then you must include a key called <b>ProgressBarText</b> or else the tooltip will appear without any text.</p> 
			/// </remarks>
			[NotifyParentProperty(true),
			LocalizedDescription("LD_ProgressBar_P_Text")]
			public string Text
				{
				get
					{
					// A null Text falls back to the resource string on every read, so a change of
					// resources or culture shows through. Setting an empty string suppresses the
					// fallback.
					return _Text!=null?_Text:Resolver["ProgressBarText"];
					}
				set
					{
					_Text=value;
					}
				}

			[EditorBrowsable(EditorBrowsableState.Never)]
			protected bool ShouldSerializeText()
				{
				// Text is persisted only when it was set and differs from the resource default. A
				// value equal to the default is treated as not set.
				return (_Text!=null && !_Text.Equals(Resolver["ProgressBarText"]));
				}

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public void ResetText()
				{
				// Nulling restores the resource fallback. The designer is refreshed only when the
				// direct parent is the editor.
				_Text=null;
				WebHtmlEditor editor=Parent as WebHtmlEditor;
				if(editor!=null)
					editor.UpdateDesigner("ProgressBar");
				}

			/// <summary>
			/// Gets or sets the background color of the text box that contains the text of the <see cref="HtmlBoxProgressBar"/> control in the <see cref="WebHtmlEditor"/> control.
			/// </summary>
			/// <value>A <b>Color</b> object that represents the background color of the text box in the <see cref="HtmlBoxProgressBar"/> control. The default value is Empty, which is a transparent color.</value>
			/// <remarks>The background color of the <see cref="HtmlBoxProgressBar"/> control and the box containing the text of the control must be set independently.</remarks>
			[DefaultValue(typeof(Color),""),
			LocalizedDescription("LD_ProgressBar_P_BoxBackColor"),
			NotifyParentProperty(true)]
			public Color BoxBackColor {
				get{ return _BoxBackColor;}
				set{ _BoxBackColor=value;}}

			/// <summary>
			/// Gets or sets the border color of the text box that contains the text of the <see cref="HtmlBoxProgressBar"/> control in the <see cref="WebHtmlEditor"/> control.
			/// </summary>
			/// <value>A <b>Color</b> object that represents the border color of the text box in the <see cref="HtmlBoxProgressBar"/> control. The default value is Black.</value>
			/// <remarks>The border color of the <see cref="HtmlBoxProgressBar"/> control and border color of the box containing the text must be set independently.</remarks>
			[DefaultValue(typeof(Color),"Black"),
			LocalizedDescription("LD_ProgressBar_P_BoxBorderColor"),
			NotifyParentProperty(true)]
			public Color BoxBorderColor {
				get{ return _BoxBorderColor;}
				set{ _BoxBorderColor=value;}}

			/// <summary>
			/// Gets or sets the border style of the text box that contains the text of the <see cref="HtmlBoxProgressBar"/> control in the <see cref="WebHtmlEditor"/> control.
			/// </summary>
			/// <value>A <see cref="BorderStyle"/> enumeration value that represents the border style of the text box in the <see cref="HtmlBoxProgressBar"/> control. The default value is <b>Solid</b>.</value>
			/// <remarks>The border style of the <see cref="HtmlBoxProgressBar"/> control and border style of the box containing the text must be set independently.</remarks>
			[DefaultValue(BorderStyle.Solid),
			LocalizedDescription("LD_ProgressBar_P_BoxBorderStyle"),
			NotifyParentProperty(true)]
			public BorderStyle BoxBorderStyle {
				get{ return _BoxBorderStyle;}
				set{ _BoxBorderStyle=value;}}

			/// <summary>
			/// Gets or sets the border width of the text box that contains the text of the <see cref="HtmlBoxProgressBar"/> control in the <see cref="WebHtmlEditor"/> control.
			/// </summary>
			/// <value>A <b>Unit</b> object that represents the border width of the text box in the <see cref="HtmlBoxProgressBar"/> control. The default value is 1 pixel.</value>
			/// <remarks>The border width of the <see cref="HtmlBoxProgressBar"/> control and the border width of the box containing the text must be set independently.</remarks>
			[DefaultValue(typeof(Unit),"1px"),
			LocalizedDescription("LD_ProgressBar_P_BoxBorderWidth"),
			NotifyParentProperty(true)]
			public Unit BoxBorderWidth {
				get{ return _BoxBorderWidth;}
				set{ _BoxBorderWidth=value;}}

			[DefaultValue(false),
			NotifyParentProperty(true)]
			public override bool EnableViewState{
				get{ return base.EnableViewState;}
				set{ base.EnableViewState=value;}}

			[DefaultValue(typeof(Unit),"100px"),
			NotifyParentProperty(true)]
			public override Unit Width{
				get{ return base.Width;}
				set{ base.Width=value;}}

			[DefaultValue(typeof(Unit),"9px"),
			NotifyParentProperty(true)]
			public override Unit Height{
				get{ return base.Height;}
				set{ base.Height=value;}}

			[DefaultValue(typeof(Unit),"1px"),
			NotifyParentProperty(true)]
			public override Unit BorderWidth{
				get{ return base.BorderWidth;}
				set{ base.BorderWidth=value;}}

			[DefaultValue("ProgressBar")]
			public override string ID{
				get{ return base.ID;}
				set{}}

			[DefaultValue(BorderStyle.Solid),
			NotifyParentProperty(true)]
			public override BorderStyle BorderStyle{
				get{ return base.BorderStyle;}
				set{ base.BorderStyle=value;}}

			[DefaultValue(typeof(Color),"Blue"),
			NotifyParentProperty(true)]
			public override Color BackColor{
				get{ return base.BackColor;}
				set{ base.BackColor=value;}}

			[DefaultValue(typeof(Color),"Black"),
			NotifyParentProperty(true)]
			public override Color BorderColor{
				get{ return base.BorderColor;}
				set{ base.BorderColor=value;}}

			/// <summary>
			/// Gets or sets whether the progress indicator is visible in a browser.
			/// </summary>
			/// <value><b>False</b> by default (the progress indicator is not visible). </value>
			/// <remarks>You can use this property to make the <see cref="HtmlBoxProgressBar"/> control visible in a client browser.  The indicator only appears hwne this property is set to <b>true</b>. (Even after it has been displayed for some time, it will go away when this property is set to <b>false</b>.) </remarks>
			[DefaultValue(false),
			NotifyParentProperty(true),
			LocalizedDescription("LD_ProgressBar_P_Display")]
			public bool Display
				{
				get
					{
					// A missing view-state entry reads as false. With view state disabled, which
					// is the default here, the value is not carried across postbacks.
					object b=ViewState["Display"];
					return b!=null && (bool)b;
					}
				set
					{
					ViewState["Display"]=value;
					}
				}

		protected override void Render(HtmlTextWriter writer)	//Render the contents of the control. 
			{
			WebHtmlEditor editor=this.OwnerEditor;
			if(editor==null) return;

			// add properties inherited from the WebHtmlEditor control
			if(editor.Style["POSITION"]!=null) writer.AddStyleAttribute("POSITION",editor.Style["POSITION"]);
			if(editor.Style["TOP"]!=null) writer.AddStyleAttribute("TOP",editor.Style["TOP"]);
			if(editor.Style["LEFT"]!=null) writer.AddStyleAttribute("LEFT",editor.Style["LEFT"]);
			
			if(!editor.Width.IsEmpty) writer.AddAttribute(HtmlTextWriterAttribute.Width,editor.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			if(!editor.Height.IsEmpty) writer.AddAttribute(HtmlTextWriterAttribute.Height,editor.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			
			// These Box* values style the outer table, while the bar's own Border*, Height and
			// Width style the inner div further down.
			if(!_BoxBorderColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor,ColorTranslator.ToHtml(_BoxBorderColor));
			if(!_BoxBorderWidth.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth,_BoxBorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			if(_BoxBorderStyle!=BorderStyle.NotSet) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle,_BoxBorderStyle.ToString());		
			if(!_BoxBackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,ColorTranslator.ToHtml(_BoxBackColor));

			if(CssClass.Length>0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class,CssClass);

			writer.AddAttribute(HtmlTextWriterAttribute.Border,"0");
			writer.AddAttribute(HtmlTextWriterAttribute.Id,this.ClientID);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Align,"center");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			// progress bar
			writer.AddAttribute(HtmlTextWriterAttribute.Border,"0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);


				// An unset font size or name falls back to the editor's, so the message matches
				// the editor text by default.
				string s=Font.Size.IsEmpty?editor.GetFontSize():Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
				string f=Font.Name;
				if(f.Length==0) f=editor.GetFontName();
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily,f);
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize,s);
				if(Font.Bold) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight,"bold");
				if(Font.Italic) writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle,"italic");
				// Decorations are joined with spaces. With only Overline set, the value is "
				// overline" (length 9), which still passes the length check.
				string underlines=String.Empty;
				if(Font.Underline) underlines="underline";
				if(Font.Overline) underlines+=" overline";
				if(Font.Strikeout) underlines+=" line-through";
				if(underlines.Length>1) writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration,underlines);
				if(!ForeColor.IsEmpty)writer.AddStyleAttribute(HtmlTextWriterStyle.Color,ColorTranslator.ToHtml(ForeColor));

				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write(Text);
				writer.RenderEndTag();

				writer.AddAttribute(HtmlTextWriterAttribute.Align,"left");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
					if(!BorderColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor,ColorTranslator.ToHtml(BorderColor));
					if(!BorderWidth.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth,BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
					if(BorderStyle!=BorderStyle.NotSet) writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle,BorderStyle.ToString());		
					if(!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height,Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
					if(!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width,Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
					writer.RenderBeginTag(HtmlTextWriterTag.Div);

					if(!BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,ColorTranslator.ToHtml(BackColor));
					if(!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height,Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
					// The fill div always starts at zero width. Its id, made from the editor ID
					// plus "_percentage", must stay stable so client code can find it.
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width,"0px");
					writer.AddAttribute(HtmlTextWriterAttribute.Id,editor.ID+"_percentage");
					writer.RenderBeginTag(HtmlTextWriterTag.Div);
					writer.RenderEndTag();	//div

					writer.RenderEndTag();	//div

				writer.RenderEndTag(); //td
			writer.RenderEndTag(); //tr
			writer.RenderEndTag(); //table
			writer.RenderEndTag(); //td

			writer.RenderEndTag(); //tr
			writer.RenderEndTag(); //table
			}

			protected override System.Web.UI.WebControls.Style CreateControlStyle()
				{ return new BaseStyle(this.ViewState); }

		public override string ToString()
			{
			// Reports the Display flag as "Enabled" or "Disabled", not the Enabled property, which
			// is always true.
			return Display?"Enabled":"Disabled";
			}
		}
}
