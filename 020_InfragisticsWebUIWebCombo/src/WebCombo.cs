using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebControls;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Data;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.WebCombo
{
	// AppStyling names the shared library's app-styling namespace.
	using AppStyling = Infragistics.WebUI.Shared.AppStyling;
	// PageEventArgs names the grid's paging event data (System.Web.Extensions has one too).
	using PageEventArgs = Infragistics.WebUI.UltraWebGrid.PageEventArgs;

	/// <summary>
	/// Infragistics ASP.NET WebCombo Control: The purpose of the WebCombo control is to provide a highly-customizable select control with support for features such as column support and data binding.
	/// </summary>
	/// <remarks>
	/// <Table border="1">
	///		<TR>
	///			<TD>Base Control Class</TD>
	///			<TD><A href="System.Web.UI.WebControls.DataBoundControl.html">DataBoundControl</A></TD>
	///		</TR>
	///		<TR>
	///			<TD>Constructor</TD>
	///			<TD>WebCombo()</TD>
	///		</TR>
	/// <TR>
	///			<TD>Initial Property Values</TD>
	///			<TD>None.</TD>
	///		</TR>
	/// </Table><br />
	/// <h2>Remarks</h2>
	/// <p class="body">The Infragistics WebCombo Control is a table-based DHTML control that allows users to browse through list of items and select their choice. It offers the functionality of a standard HTML select control, as well as a fully featured tabular output with the use of columns, scrollable areas, cross-browser and cross-platform support, along with automatic data binding and bulk data loading on the server.</p>
	/// <br />
	/// <h2>Accessing Records</h2>
	/// <p class="body">The Rows collection property contains all the visible records in the WebCombo. You can retrieve a record at runtime by using the SelectedRow and SelectedIndex properties.</p>
	/// <br />
	/// <h2>Styling the WebCombo</h2>
	/// <p class="body">The WebCombo control supports modifying its appearance by using the Style and DropDownLayout.Style properties or by changing its StyleSet. A StyleSet and changes to its Style and SecondaryStyle will be recognized automatically by the WebCombo. The DropDownLayout uses the StyleSet found in its GridStyleSet property by default, but this can be changed by modifying  the properties in its BaseStylesSetting object.</p>
	/// <br />
	/// <h2>Auto-Sizing the Dropdown</h2>
	/// <p class="body">The DropDownLayout property exposes two properties that allow you to control how the WebCombo will auto-size the width and height of its grid. The AutoDropdownWidth property defaults to true and takes its value from the WebCombo's element. The entire dropdown will resize itself to fit its content, and the WebCombo element will not resize itself to match the dropdown. The AutoDropdownHeight property defaults to true as well and automatically resizes the dropdown to fit its content, unless the number of rows exceed NumberOfRowsInDropList.</p> 
	/// <p class="body">Note that the header row, pager and footerbar are factored into the dropdown's height.</p>
	/// <br />
	/// <h2>Performance Customizations</h2>
	/// <p><b>DHTML [Default Browser]</b></p>
	/// <p class="body">The default operation of the WebCombo is to render the combo in DHTML. All data remains resident in the browser.</p>
	/// <p><b>Downlevel</b></p>
	/// <p class="body">In this mode a table is drawn coded as a select statement that a browser can use. The table requires a form post back to the server to change the selection. This mode should only be used for maximum compatibility, it is preferable to use the DHTML version.</p>
	/// <p><b>Enable XML HTTP</b></p>
	/// <p class="body">Enabling this property will cause all user searches to not be performed in the browser. In this mode when the user types a search string in the text box of a combo box, an asynchronous call will be made to the server to find a match. Only matching data will be sent down to the browser, and the matching data will be displayed in the grid. This is called Suggest mode and may be changed at development time or at runtime via the ComboTypeAhead property.</p>
	/// <p><b>Key Fields</b></p>
	/// <p class="body">The use of key-fields is optional. In their absence, WebCombo will map each field relatively. If a key column is specified, WebCombo will use it as a unique key representation instead.</p>
	/// <p class="body">At design time the column selector will show only the key fields as having their KeyField properties set to true.</p>
	/// <p class="body">The DisplayKeyField property can be set to true to call CellDisplayText even for key field columns. If this property is false, the key fields are not passed through CellDisplayText.</p>
	/// <p class="body">At runtime, the SelectedRow is passed to both the CellDisplayText end event as well as the InitializeCellDropDown event. In addition, the SelectionResponse can be either Key or Index: use Key when providing selectable text based on key columns, and use Index if relying on contextual information.</p>
	/// <para><p class="note"><b>Note:</b> For downlevel browsers, the SelectedCell property will be null.</p></para>
	/// <p><b>Rendering</b></p>
	/// <p class="body">To achieve maximum layout consistensy, it is recommended that you set the 'Font Name' (you can choose as of now - "Verdana" or "Arial" the same font-type as '<Font Name="Verdana"/> used by Framemanager'), and use 'VIEW TYPE="Copy"'. If a different font is used, this will affect the rendering of the Table in terms of the ReadOnly column width.</p>
	/// <p class="body">The WebCombo will auto-generate the following:</p>
	/// <ol>
	///		<li><b>ID</b>: Grid identifier clientside</li>
	///		<li><b>igcmbo_lkb_{ID}</b>: Lookup button</li>
	///		<li><b>igcmbo_ddb_{ID}</b>: Dropdown button</li>
	///		<li><b>igcmbo_lkbs_{ID}</b>: Lookup button styleset</li>
	///		<li><b>igcmbo_lkb_{ID}_{state}-{n}</b>: Lookup button states: '-' from the row display state records into '_' for the id names (n) defaults to 0, this gives a valid id.</li>
	///		<li><b>igcmbo_ddb_{ID}_{state}-{n}</b>: Dropdown list button states</li>
	/// </ol>
	///		<p class="body">It is recommended that you generate the following to override the default behaviour:</p>
	/// <ol>
	///		<li><b>{ID}_image_{state}-{n}</b>: The custom ImageURL names are these ids, including those for lookup and dropwdow button states.</li>
	///		<li><b>div_{ID}</b>: Causes the grid to be drawn attached to the out of bounds container object instead of in the page.</li>
	/// </ol>
	/// <br />
	/// <h2>Automatic Database Binding</h2>
	/// <p class="body">In order to make the WebCombo bindable to a Database, you will need to set values for the DataTextField and DataValueField properties, as well as the standard DataSource and DataMember properties.</p>
	/// <p class="body">In addition, you will need to set the UltraWebGrid.BaseTableName property of the WebCombo to the table from the Database to which to bind, and you will also need to set the base table names of various child members of the WebCombo grid. This will need to be done for the following properties:</p> 
	/// <ol> 
	///		<li>Grid.DisplayLayout.Band[0].BaseTableName</li>
	///		<li>Grid.DisplayLayout.Band[0].Columns[ 0 - n ].BaseColumnName</li>
	/// </ol>
	/// <p class="body">Notes: To activate a databound WebCombo within Internet Explorer 5.0, you will need to set the DropDownWidth and DropDownHeight programmatically, or at design time within the property sheet. Alternatively, you can instead call the properties like this: ByPixels (250), ByPixels (100). The AutoWindowResize property will resize the ComboEdit box to match the size of the drop-down grid based on the number of rows. This will occur only if there are more than 200 width, and 100 height.</p>
	/// </remarks>
	/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid"/>
	/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraGridColumn"/>
	/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
	/// <example>
	/// <p><b>Changing a Previously Set Column Value</b></p>
	/// <p class="body">This sample shows how to capture the WebCombo event that indicates that a selection change has occurred. The method also shows how to change the value of one column based on the selection of a separate column.</p> 
	/// <p class="code"><i>JScript: To implement SelectedRowChanged Server-side Event of the WebCombo Control in your aspx file:</i></p>
	///<code>	
	/// the following code is used in VS.NET to attach the event handler to the event
	/// &lt;ig:WebCombo id="Webcombo2" OnSelectedRowChanged="WebCombo2_SelectedRowChanged" runat="server"&gt; 
	/// 
	/// Now, implement the method that adds data to TextBox3 to match the ID of the customer selected
	/// in the combo.
	/// 
	/// private void WebCombo2_SelectedRowChanged(object sender, Infragistics.WebUI.WebCombo.SelectedRowChangedEventArgs e)
	/// {
	/// 	TextBox3.Text = WebCombo2.Rows[ e.CurrentSelectedRow.Cells[0].GetText  ].Cells[0].Text;
	///}
	/// </code>
	/// <p class="body">This sample shows the WebCombo capabilities of changing the selection and also updating the cell values anytime a selection is done. </p>
	/// </example>
	[ToolboxBitmap(typeof(WebCombo))]
	[Designer("Infragistics.WebUI.WebCombo.Design.WebComboDesigner, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[LicenseProvider( typeof(UltraLicenseProvider) )]
	[UltraLicense( "WebCombo" )]
	[DefaultProperty("DropDownLayout")]
	[DefaultEvent("SelectedRowChanged")]
	[ToolboxData("<{0}:WebCombo runat=server></{0}:WebCombo>")]
	[IntellisenseTargetNamespace("http://schemas.example/ASPNET/WebControls/WebCombo")]
	public class WebCombo : System.Web.UI.WebControls.DataBoundControl, IPostBackDataHandler, IPostBackEventHandler, INamingContainer, IUltraLicensedComponent, 
		IProvidesEmbeddableEditor, IGetClientSideEvents, ICanDropDown, IProvideDesignTimeHtml, ISupportPresetSerialization, IWebPartField, IDataBindable, IProvideStyleSheet,
		IProvideAppStyling, IProvideDefaultStyles
	{		
		#region ISupportPresetSerialization Implementation
		
		System.Xml.XmlDocument filterDoc;

		/// <summary>
		/// The document is loaded once from the embedded preset mask resource and cached. A missing
		/// resource returns null without caching. A load failure is swallowed and leaves filterDoc
		/// null, so the next access tries again.
		/// </summary>
		XmlDocument ISupportPresetSerialization.FilterDocument
		{
			get 
			{ 
				// return cached copy if we have one
				if ( this.filterDoc != null )
					return this.filterDoc;

				XmlDocument xmlDoc = null;
				Stream xsdStream = null;
				XmlTextReader xtr = null;

				try 
				{
					// get the file from the resource in the Assembly
					xsdStream = Assembly.GetAssembly(typeof(WebCombo)).GetManifestResourceStream("Infragistics.WebUI.WebCombo.WebComboPresetMask.xml");

					if (xsdStream == null)
						return null;

					// load the resource
					xtr = new XmlTextReader( xsdStream );

					if ( xtr != null )
					{
						// create an XmlDocument 
						xmlDoc = new XmlDocument();

						// load it with data from the stream
						xmlDoc.Load( xtr );
					}

					// cache the document
					this.filterDoc = xmlDoc;
				}
#pragma warning disable 0168
				catch(System.Exception e)
				{
				}
#pragma warning restore 0168
				finally
				{
					// The reader and the stream are closed even when loading fails.
					if ( xtr != null )
						xtr.Close();

					xtr = null;

					if ( xsdStream != null )
						xsdStream.Close();

					xsdStream = null;
				}

				// return the document
				return this.filterDoc;
			}
		}

		/// <summary>
		/// Method for saving preset content of the control. 
		/// </summary>
		/// <param name="filePath">The path to the file where the preset information should be saved.</param>
		/// <param name="name">The name of the preset.</param>
		/// <param name="desc">A description of the preset.</param>
		/// <param name="presetType">Specifies to save presets of specific type</param>
		public void SavePreset(  string filePath, string name, string desc, PresetType presetType )
		{
			Serializer.SavePreset( (ISupportPresetSerialization) this, filePath, name, desc, presetType );
		}

		/// <summary>
		/// Method for saving preset content of the control. 
		/// </summary>
		/// <param name="textWriter">TextWriter where preset xml will be written.</param>
		/// <param name="name">The name of the preset.</param>
		/// <param name="desc">A description of the preset.</param>
		/// <param name="presetType">Specifies to save presets of specific type</param>
		public void SavePreset(TextWriter textWriter, string name, string desc, PresetType presetType )
		{
			Serializer.SavePreset( (ISupportPresetSerialization) this, textWriter, name, desc, presetType );
		}

		/// <summary>
		/// Method for saving preset content of the control. 
		/// </summary>
		/// <param name="stream">Stream where preset xml will be written.</param>
		/// <param name="name">The name of the preset.</param>
		/// <param name="desc">A description of the preset.</param>
		/// <param name="presetType">Specifies to save presets of specific type</param>
		public void SavePreset( Stream stream, string name, string desc, PresetType presetType )
		{
			Serializer.SavePreset( (ISupportPresetSerialization) this, stream, name, desc, presetType );
		}

		/// <summary>
		/// Method to apply saved preset content to the control.
		/// </summary>
		/// <param name="filePath">The path to the file where the preset is stored.</param>
		/// <param name="reset">If set to true, the control settings will be reset to their defaults before loading the preset.</param>
		public void LoadPreset(  string filePath, bool reset  )
		{
			Serializer.LoadPreset( (ISupportPresetSerialization) this,  filePath, reset);
		}

		/// <summary>
		/// Method to apply saved preset content to the control.
		/// </summary>
		/// <param name="stream">Stream where preset information is saved.</param>
		/// <param name="reset">If set to true, the control settings will be reset to their defaults before loading the preset.</param>
		public void LoadPreset(  Stream stream, bool reset  )
		{
			Serializer.LoadPreset( (ISupportPresetSerialization) this,  stream, reset);
		}

		/// <summary>
		/// Method to apply saved preset content to the control.
		/// </summary>
		/// <param name="reader">TextReader with preset presentation.</param>
		/// <param name="reset">If set to true, the control settings will be reset to their defaults before loading the preset.</param>
		public void LoadPreset(  TextReader reader, bool reset  )
		{
			Serializer.LoadPreset( (ISupportPresetSerialization) this,  reader, reset);
		}

		#endregion //ISupportPresetSerialization Implementation

		#region constants
        internal const string RES_DROP_IMG_XP1 = "Infragistics.WebUI.WebCombo.img.ig_cmboDownXP1.png";
        internal const string RES_DROP_IMG_XP2 = "Infragistics.WebUI.WebCombo.img.ig_cmboDownXP2.png";
        internal const string RES_DROP_IMG_1 = "Infragistics.WebUI.WebCombo.img.ig_cmboDown1.png";
        internal const string RES_DROP_IMG_2 = "Infragistics.WebUI.WebCombo.img.ig_cmboDown2.png";
        
        // This is for design time only!
        internal const string RES_DROP_IMG_XP1_DESIGNTIME = "Infragistics.WebUI.WebCombo.img.ig_cmboDownXP1.gif";

		/// <summary>
		/// Name of the embedded client script resource that OnPreRender registers. JS_FileNameDef
		/// is the file name passed alongside it when resolving the script.
		/// </summary>
		internal const string JavaScriptFileNameResourcePath = "Infragistics.WebUI.WebCombo.js.ig_webcombo3_1.js";
        internal const string JavaScriptFileNameDefault = null;
		internal const string JavaScriptFileNameCommonDefault = null;
        internal const string JS_FileNameDef = "ig_webcombo3_1.js";

		/// <summary>
		/// This Path is used for Default Images
		/// </summary>
		internal const string IMAGE_PATH_DEFAULT = "/ig_common/images/";

        /// <summary>
        /// Name of the default stylesheet.
        /// </summary>
		private const string defaultStyleSheetFileName = "ig_combo.css";

		/// <summary>
		/// Default prefix for a stylesheet.
		/// </summary>
		private const string defaultComboPrefix = "igcmb_";
            
		/// <summary>
		/// Set by LoadPostData. Control_Load reads it to skip automatic binding on a postback.
		/// </summary>
		private bool bLoadedPostData = false;

		internal RenderProps rp;

		/// <summary>
		/// This is the layout object
		/// </summary>
		private DropDownLayout _layout;

		/// <summary>
		/// Set by OnInitializeDataSource and reset by DataBind, so that OnDataBinding is raised
		/// once per bind.
		/// </summary>
		internal bool bOnDataBindingFired;

		/// <summary>
		/// This is to store the old Value, so that we can
		/// fire the SelectedRowChanged Event accordingly
		/// </summary>
		private string oldDisplayValue = null;

		/// <summary>
		/// This is to store the old Value, so that we can
		/// fire the SelectedRowChanged Event accordingly
		/// </summary>
		private object oldDataValue = null;

        // ASP.NET licenses
        private UltraLicense license;

		private Hashtable postedData;

		private ComboRendererBase renderer;

		private WebAgent webAgent;

		private ParsedStyleCollection parsedStyles;

		private ClientMachine _Client;

		#endregion //constants

		#region Properties

		#region Exposed Public Properties

		#region Serializable Public Properties

		/// <summary>
		/// Represents information about the installed version of the WebCombo control.
		/// </summary>
		/// <value>The Version property instructs the WebCombo to use the respective rendering engine for the specified version of the ASP.NET control. Lower versions of the WebCombo have different performance and behavioral attributes. When not set, defaults to 4.00. When loading a web page written for a lower version, setting up the density of this property will render the grid under a different rendering engine.</value>
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public string Version
		{
			get
			{
				return this.rp.Version;
			}
			set 
			{
				this.rp.Version = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's height property.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		/// <example>
		/// <p><b>Setting the height of the WebCombo control</b></p>
		/// <p class="body">The following example demonstrates setting the height of the WebCombo as well as FirstItem, Separator, and Arrow images:</p> 
		/// <p class="code">JScript:</p>
		///	<code>
		/// //root directory of IG controls on web server
		///	WebCombo1.Style.Width = 100;
		///	WebCombo1.Style.Height = 15;
		/// </code>
		/// </example>
		[DefaultValue(typeof(Unit), "22px")]
		public override Unit Height
		{
			get 
			{
				return base.Height;
			}
			set 
			{
				base.Height = value;
				// The null check lets the base value be set even when rp does not exist yet.
				if ( this.rp != null )
				{
					this.rp.Style.Height = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the control widt.
		/// </summary>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		/// <example>
		/// <p><b>Setting the width of the WebCombo control</b></p>
		/// <p class="body">The following example demonstrates setting the height of the WebCombo as well as FirstItem, Separator, and Arrow images:</p> 
		/// <p class="code">JScript:</p>
		///	<code>
		/// //root directory of IG controls on web server
		///	WebCombo1.Style.Width = 100;
		///	WebCombo1.Style.Height = 15;
		/// </code>
		/// </example>
		[DefaultValue(typeof(Unit), "200px")]
		public override Unit Width 
		{
			get 
			{
				return base.Width;
			}
			set 
			{
				base.Width = value;
				if ( this.rp != null )
				{
					this.rp.Style.Width = value;
				}
			}
		}

		/// <summary>
		/// gets or sets the value of the control's border color.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		public override Color BorderColor
		{
			get 
			{
				return base.BorderColor;
			}
			set 
			{
				base.BorderColor = value;
				if ( this.rp != null )
				{
					this.rp.Style.BorderColor = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's border style.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		public override BorderStyle BorderStyle
		{
			get 
			{
				return base.BorderStyle;
			}
			set 
			{
				base.BorderStyle = value;
				if ( this.rp != null )
					this.rp.Style.BorderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's border width.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		public override Unit BorderWidth
		{
			get 
			{
				return base.BorderWidth;
			}
			set 
			{
				base.BorderWidth = value;
				if ( this.rp != null )
				{
					this.rp.Style.BorderWidth = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's background color. (Hides base class property)
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		public override Color BackColor
		{
			get 
			{
				return base.BackColor;
			}
			set 
			{
				base.BackColor = value;
				if ( this.rp != null )
				{
					this.rp.Style.BackColor = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's foreground color. (Hides base class property)
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <seealso cref="SelForeColor"/>
		public override Color ForeColor
		{
			get 
			{
				return base.ForeColor;
			}
			set 
			{
				base.ForeColor = value;
				if ( this.rp != null )
				{
					this.rp.Style.ForeColor = value;
				}
			}
		}

		#endregion Serializable Public Properties

		#region Non-Serialized Public Properties

		object IGetClientSideEvents.GetClientSideEvents()
		{
			// Returns null when rp has not been created.
			return (rp != null) ? rp.ClientSideEvents : null;
		}

		string IGetClientSideEvents.GetClientSideControlName()
		{
			return ID;
		}

		#endregion Non-Serialized Public Properties

		#region Serializable Public Properties

		#region Appearance Category
		/// <summary>
		/// Gets or sets the value of the control's foreground color when selected.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelBackColor"/>
		/// <example>
		/// <p><b>Changing the selected foreground color</b></p>
		/// <p class="body">The following example demonstrates changing the selected foreground color based upon the checked state of a button.</p> 
		/// <p class="code">JScript: Implementation of OnServerChange context</p>
		///	<code>
		/// if( CheckBox1.Checked )
		///	{
		///		WebCombo1.SelForeColor = Color.Red;
		///	}
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebCombo_P_SelForeColor")]
		[LocalizedCategory("LC_Appearance")]
		public Color SelForeColor
		{
			get
			{
				return this.rp.SelForeColor;
			}
			set
			{
				this.rp.SelForeColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the control's background color when selected.
		/// </summary>
		/// <seealso cref="Width"/>
		/// <seealso cref="Height"/>
		/// <seealso cref="BackColor"/>
		/// <seealso cref="ForeColor"/>
		/// <seealso cref="BorderColor"/>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="BorderWidth"/>
		/// <seealso cref="SelForeColor"/>
		/// <example>
		/// <p><b>Changing the selected background color</b></p>
		/// <p class="body">The following example demonstrates changing the selected background color based upon the checked state of a button.</p> 
		/// <p class="code">JScript: Implementation of OnServerChange context</p>
		///	<code>
		/// if( CheckBox1.Checked )
		///	{
		///		WebCombo1.SelBackColor = Color.Red;
		///	}
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebCombo_P_SelBackColor")]
		[LocalizedCategory("LC_Appearance")]
		public Color SelBackColor
		{
			get
			{
				return this.rp.SelBackColor;
			}
			set
			{
				this.rp.SelBackColor = value;
			}
		}
		#endregion

		#region Behavior Category
		/// <summary>
		/// Indicates whether the control uses a compacter layout.
		/// </summary>
		/// <remarks>
		/// The CompactRendering property allows you to control the amount of outputted HTML that
		/// the WebCombo renders when the author page is rendered. This property will dictate if the 
		/// control will have the capacity to keep the interal HTML tags to a minimum. Doing so will decrease the amount
		/// of stream data is streamed back to the browser client that is viewing your authored
		/// page.
		/// </remarks>
		/// <example>
		/// <p><b>Setting the CompactRendering property</b></p>
		/// <p class="body">The following example demonstrates the interaction of setting the
		/// CompactRendering property of the WebCombo control.</p> 
		/// <p class="code">JScript: Implementation of OnChange Event Procedure</p>
		///	<code>
		/// private void CompactRenderCheckBox_CheckedChanged(object sender, System.EventArgs e)
		///	{
		///			if ( this.WebCombo1.CompactRendering == true)
		///			this.WebCombo1.CompactRendering = false;
		///			this.CompactRenderCheckBox.Text = "CompactRendering = true";
		///	}
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebCombo_P_CompactRendering")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool CompactRendering
		{
			get
			{
				return this.rp.CompactRendering;
			}
			set
			{
				EnsureChildControls();
				// The setting is kept in step on both the grid and rp.
				this.rp.grid.DisplayLayout.CompactRendering = value;
				this.rp.CompactRendering = value;
			}
		}
		#endregion

		internal string prompt = "";

		#region Behavior Category
		/// <summary>
		/// Indicates wether to search using remote scripting. 
		/// </summary>
		/// <value>
		/// The EnableXmlHTTP property indicates the searching option. When EnableXmlHTTP 
		/// is false, the searching of the data is as per the sorting that is applied in the dropdown list. 
		/// That is it searches through the contents of the dropdown list and displays the result in the dropdown list. 
		/// When EnableXmlHTTP is true, each time a key is pressed while the focus is in the textbox of the WebCombo, remote scripting is called. Hence the matching data is retrieved from the server. Thus when XMLHTTP is enabled the SelectWhere/SelectClause property that is set in the DropDownLayout object is changed each time a key is pressed and the new data is retrieved from the server.
		/// </value>
		/// <seealso cref="DropDownLayout"/>
		/// <seealso cref="ClientSideEvents"/>
		/// <example>		
		/// <p><b>Property to Remote scripting mode</b></p>
		/// <p class="body">The following example demonstrates the use of the XmlHTTP property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.EnableXmlHTTP = true;
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebCombo_P_EnableXmlHTTP")]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableXmlHTTP
		{
			get
			{
				return this.rp.EnableXmlHTTP;
			}
			set
			{
				rp.EnableXmlHTTP = value;
				// Every assignment, true or false, sets accumulative load on demand.
				this.DropDownLayout.XmlLoadOnDemandType = ComboLoadOnDemandType.Accumulative;
				if (!value)
				{
					// Suggest needs XmlHTTP, so turning XmlHTTP off falls back to Extended, and
					// paging is switched off as well. Both changes are reported to the designer.
					if (this.ComboTypeAhead == TypeAhead.Suggest)
					{
						this.ComboTypeAhead = TypeAhead.Extended;
						RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ComboTypeAhead"], TypeAhead.Suggest, TypeAhead.Extended);
					}

					if (this.DropDownLayout != null && this.DropDownLayout.Pager != null && this.DropDownLayout.Pager.AllowPaging )
					{
						this.DropDownLayout.Pager.AllowPaging = false;
						this.RaiseComponentChanged();
					}
				}
			}
		}

		/// <summary>
		/// Indicates weather the control displays a progress indicator when it I/O's contents from asynchronous data sources.
		/// </summary>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.EnableProgressIndicator"/>
		[LocalizedDescription("LD_WebCombo_P_EnableProgressIndicator")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableProgressIndicator
		{
			get
			{
				return rp.EnableProgressIndicator;
			}
			set
			{
				rp.EnableProgressIndicator = value;
				EnsureChildControls();
				// Stored in rp and copied to the grid, which shows the indicator.
				rp.grid.DisplayLayout.EnableProgressIndicator = value;
			}
		}

		/// <summary>
		/// Controls the effects used when a Band is expanded or collapsed.
		/// </summary>
		/// <remarks>An ExpandEffects object can controll up to three effects: Progress, Fade, and Wipe.
		/// These effects are added to a collapse or expand effect, triggering animations that fade
		/// the band in or out, create a wipe (curtain) effect, or create a progress bar that indicate the
		/// position of the mouse.
		/// </remarks>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebCombo_P_ExpandEffects")]
		[LocalizedCategory("LC_Behavior")]
		public ExpandEffects ExpandEffects
		{
			get
			{
				return rp.ExpandEffects;
			}	
			set
			{
				rp.ExpandEffects = value;
			}
		}

		/// <summary>
		/// Returns the collection of all visible Rows in the WebCombo grid.
		/// </summary>
		/// <seealso cref="Columns"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.Rows"/>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebCombo_P_Rows")]
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.UltraWebGrid.RowsEditor, Pelvalio.WebUI.UltraWebGrid.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public RowsCollection Rows
		{
			get
			{
				EnsureChildControls();
				return rp.grid.Rows;
			}
		}
		#endregion

		#region JavaScript Category
		/// <summary>
		/// Contains the ClientSideEvents that are to be processed on the client
		/// rather than round-tripping across the server. This allows for quicker
		/// response time to certain change events.
		/// </summary>
		/// <value>
		/// <p class="body">This property contains the ClientSideEvents that are to be processed on the client
		/// rather than round-tripping across the server. This allows for quicker
		/// response time to certain change events.</p>
		/// <p class="body">Refer to the ClientSideEvents object specification for a list of properties.</p></value>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.ClientSideEvents"/>
		/// <example>		
		/// <p><b>Property to set the use of client-side events such as MouseOverHandler</b></p>
		/// <p class="body">The following example demonstrates the use of the ClientSideEvents property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.ClientSideEvents.MouseOverHandler = "WebCombo1_MouseOver";
		/// </code>
		/// </example>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebCombo_P_ClientSideEvents")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				return rp.ClientSideEvents;
			}
			set
			{
				rp.ClientSideEvents = value;
			}
		}
		#endregion

		#region Data Category
		/// <summary>
		/// Provides direct access to the UltraGridColumn collection.
		/// </summary>
		/// <value>
		/// <p class="body">The Columns collection for the WebCombo is used to assign properties to the grid
		/// columns on the client. You can use this collection to add or set new
		/// properties to various columns.</p></value>
		/// <seealso cref="Rows"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.Columns"/>
		/// <example>
		/// <p>The following code example shows how to add a template column ('Category')
		/// to a WebCombo control that is populated with categories and products from the SQL Server 'Northwind' database.
		/// </p>
		/// <p>To construct the control, first declare an ASP.NET page to contain the UltraGrid.
		/// Then add an UltraGrid control to the page, naming it 'WebCombo1'. Specify a ConnectionString and database tables and fields for
		/// the combo dropdown in this <a href="images\BaseTableName.gif">manner</a>.
		/// Add two columns ('CategoryName' and 'ProductName') to the UltraGrid, populated with fields from
		/// the Northwind database.
		/// </p>
		/// <p>The following code example binds the 'ProductName' to the 'CategoryName'
		/// in an UltraGrid control populated with data. The CellButtonClickEvent property, ValueList property 
		/// found in the UltraGridColumn object and SetValueListIndex are used to generate this cascading WebCombo
		/// control as the result. Please take a look at the picture provided <img src="images\valuelistcategory_new.gif">.
		/// </p>
		/// <p class="body">Microsoft C# Code</p>
		/// <code>
		///	protected void WebCombo2_CellButtonClickHandler(object sender, Infragistics.WebUI.WebCombo.CellEventArgs e)
		///	{
		///		if( e.Column.Index == 3 )	//if selected column is 'ProductName'
		///		{
		///			//Create a global static variable 'cat' which will be used later in the
		///			//WebCombo2_InitializeRow event handler.
		///			cat = (string)e.Cell.Row.Cells[2].Value;
		///		}
		///	}
		///	
		///	protected void WebCombo2_InitializeRow(object sender, Infragistics.WebUI.UltraWebGrid.RowEventArgs e)
		///	{
		///		if( cat == ... )
		///		{
		///			Continue binding
		///			.
		///			.
		///			.
		///			e.Row.Cells[0].Template = WebCombo1;
		///		}
		/// }
		///	protected void WebCombo2_ValueChange(object sender, Infragistics.WebUI.WebCombo.SelectedRowChangedEventArgs e)
		///	{
		///		e.CellChanged.Band.Columns[3].ValueList.SelectedIndex = 
		///			e.CellChanged.Band.Columns[3].ValueList.GetIndexOf()
		///		}
		///	}
		///	protected void WebCombo2_AfterCellUpdate(object sender, Infragistics.WebUI.UltraWebGrid.CellEventArgs e)
		///	{
		///		if( e.Cell.Column.Index == 3 && e.Cell.Value != null )	
		///			e.Cell.Row.Cells[2].Value = e.Cell.Value;
		///	}
		/// </code>
		/// <p class="note"><b>Note:</b> 
		///This sample shows the WebCombo capabilities of changing 
		///the selection and also updating the cell values anytime 
		///a selection is made. This event-driven application demonstrates a WebCombo 
		///control with two void event handlers in which values of the cells are assigned at run time.
		/// in both the combo boxes.</p>
		/// </example>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebCombo_P_Columns")]
		[LocalizedCategory("LC_Data")]
		[Editor("Infragistics.WebUI.UltraWebGrid.ColumnsEditor, Pelvalio.WebUI.UltraWebGrid.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public ColumnsCollection Columns
		{
			get
			{
				EnsureChildControls();
				return rp.grid.Bands[0].Columns;
			}
		}

		/// <summary>
		/// Gets or sets the DropDownLayout object which represents the dropdown list part of the WebCombo.
		/// </summary>
		/// <remarks>DropDownLayout represents the visual and functional characteristics of the dropdown grid. This object
		/// allows you to control the presentation of the dropdown grid, including making it either a single-column or a multi-column
		/// dropdown.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebCombo_P_DropDownLayout")]
		[LocalizedCategory("LC_Behavior")]
		public DropDownLayout DropDownLayout
		{
			get
			{
				EnsureChildControls();
				return _layout;
			}
		}
		#endregion

		#region Misc Category
		/// <summary>
		/// Gets or sets a value indicating the control will data bind to dummy data.
		/// </summary>
		[DefaultValue(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool DummyData
		{
			get
			{
				// The setting is ignored outside the designer.
				return this.DesignMode ? dummyData : false;
			}
			set
			{
				dummyData = value;
			}
		}

		string IProvidesEmbeddableEditor.EditorID
		{
			get { return ID; }
		}

		string IProvidesEmbeddableEditor.EditorClientID
		{
			get 
			{ 
				string retValue = this.ClientID;

				return retValue; 
			}
		}

		private string GetDataType()
		{
			// Column priority is DataValueField, then DataTextField, then the first column.
			// DataType is a type-name string that callers resolve with Type.GetType.
			UltraGridColumn col = null;

			// determine look-up column
			if (DataValueField != null && DataValueField.Length > 0)
			{
				col = rp.grid.Columns.FromKey(DataValueField);
			}
			else if (DataTextField != null && DataTextField.Length > 0)
			{
				col = rp.grid.Columns.FromKey(DataTextField);
			}
			else
			{
				col = rp.grid.Columns[0];
			}

			return (col != null) ? col.DataType : null;
		}

		/// <summary>
		/// As an embedded editor, the combo edits a single value that is both shown and stored, so
		/// differing text and value fields throw when Editable is on. With no type information,
		/// every type is accepted.
		/// </summary>
		bool IProvidesEmbeddableEditor.CanEditType(Type type)
		{
			// make sure control is ready to report type
			this.EnsureChildControls();

			// cannot support edit mode when DataValueField and DataTextField are different
			if (Editable && DataTextField != DataValueField)
				throw new NotSupportedException(SR.GetString("WCMBO_NSE_EMBEDDED_EDITOR"));

			// get current column data type
			string dataType = GetDataType();

			// determine if types match
			if (dataType != null && dataType.Length > 0)
				return (type == Type.GetType(dataType));

			// default is true
			return true;
		}

		bool IProvidesEmbeddableEditor.CanRenderType( Type type )
		{
			// a type that is supported on edit is automatically supported for render
			return ((IProvidesEmbeddableEditor)this).CanEditType(type);
		}

		/// <summary>
		/// Returns an empty string when the type is unknown or the value is null or cannot be
		/// converted, and null when no row holds the value. Example: value 17 with DataValueField
		/// "Id" and DataTextField "Name" returns the Name text of the row whose Id is 17.
		/// </summary>
		string IProvidesEmbeddableEditor.RenderValue(object value)
		{
			// get current column data type
			string dataType = GetDataType();
			Type type = (dataType != null) ? Type.GetType(dataType) : null;

			// return immediately if type match fails
			if (dataType == null || value == null || (!TypeDescriptor.GetConverter(type).IsValid(value) && !TypeDescriptor.GetConverter(type).CanConvertTo(value.GetType())))
				return string.Empty;

			// convert value if necessary
			object obj = (value == null || value.GetType() == type) ? value : TypeDescriptor.GetConverter(type).ConvertTo(value, type);

			// if type-match fails, no text to return
			if (obj != null && ((IProvidesEmbeddableEditor)this).CanRenderType(obj.GetType()) )
			{
				Infragistics.WebUI.UltraWebGrid.UltraWebGrid grid = this.rp.grid;
				string textField = this.DataTextField;
				string valueField = this.DataValueField;
				UltraGridColumn col = null;

				// determine look-up column
				if (valueField != null)
				{
					col = grid.Bands[0].Columns.FromKey(valueField);
				}
				else if (textField != null)
				{
					col = grid.Bands[0].Columns.FromKey(textField);
				}

				// A field name that matches no column falls back to the first column.
				if (col == null)
				{
					col = grid.Bands[0].Columns[0];
				}

				// loop through rows to find the specified value
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					try 
					{
						if (obj != null && obj.Equals(grid.Rows[i].GetCellValue(col)))
						{
							// retrieve column that provides display value
							UltraGridColumn textCol = null;
							if (textField != null && textField.Length > 0)
							{
								textCol = grid.Bands[0].Columns.FromKey(textField);
							}
							else
							{
								textCol = col;
							}

							// return display value
							return grid.Rows[i].GetCellText(textCol);
						}
					}
					catch (Exception e)
					{
						// Any failure while matching a row is rethrown with a message about blank
						// text or value fields, keeping the original as the inner exception.
						throw new Exception(SR.GetString("LE_TextField_ValueField_Blank"), e);
					}
				}
			}

			return null;
		}

		#endregion // Misc Category

		#region Events
		/// <summary>
		/// Fires when a row in the grid is clicked..
		/// </summary>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.ClientSideEvents"/>
		/// <example>		
		/// <p class="body">The following example demonstrates the use of the SelectedRowChanged event in the WebCombo in the web page.</p>
		///	<code>		
		/// //the following code is used in VS.NET to attach the event handler to the event
		/// &lt;ig:WebCombo id="WebCombo1" runat="server" OnSelectedRowChanged=&quot;WebCombo1_SelectedRowChanged&quot;/&gt; 
		///
		/// protected void WebCombo1_SelectedRowChanged(object sender, Infragistics.WebUI.WebCombo.SelectedRowChangedEventArgs e)
		///	{
		///			this.TextBox3.Text = this.WebCombo1.Rows[ e.CurrentSelectedRow.Cells[0].GetText ].Cells[0].Text;
		///	}
		/// </code>
		/// </example>
		[LocalizedDescription("LD_WebCombo_E_SelectedRowChanged")]
		[LocalizedCategory("LC_Behavior")]
		public event SelectedRowChangedEventHandler SelectedRowChanged;
		#endregion

		#region Initialization Class Methods
		/// <summary>
		/// Fires once for each row in the WebCombo.
		/// </summary>
		/// <remarks>The InitializeRow event fires when a row is created.</remarks>
		/// <seealso cref="InitializeFooter"/>
		/// <seealso cref="InitializeLayout"/>
		/// <seealso cref="InitializeDataSource"/>
		[LocalizedDescription("LD_WebCombo_E_InitializeRow")]
		[LocalizedCategory("LC_Initialization")]
		public event InitializeRowEventHandler	InitializeRow;

		/// <summary>
		/// Fires once for each summary "footer" row in the WebCombo.
		/// </summary>
		/// <remarks>The InitializeFooter event fires when a footer row is being created.</remarks>
		/// <seealso cref="InitializeRow"/>
		/// <seealso cref="InitializeLayout"/>
		/// <seealso cref="InitializeDataSource"/>
		[LocalizedCategory("LC_Initialization")]
		[LocalizedDescription("LD_WebCombo_E_InitializeFooter")]
		public event InitializeFooterEventHandler InitializeFooter;

		/// <summary>
		/// Fires once for the whole WebCombo.
		/// </summary>
		/// <remarks>The InitializeLayout event fires when the layout is being created.</remarks>
		/// <seealso cref="InitializeRow"/>
		/// <seealso cref="InitializeFooter"/>
		/// <seealso cref="InitializeDataSource"/>
		[LocalizedCategory("LC_Initialization")]
		[LocalizedDescription("LD_WebCombo_E_InitializeLayout")]
		public event InitializeLayoutEventHandler InitializeLayout;

		/// <summary>
		/// Internal grid initializerow handler. calls the webcombo event.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="rowEventArgs">Event Arguments</param>
		internal void GridInitializeRowHandler(object sender, RowEventArgs rowEventArgs)
		{
			if ( InitializeRow != null )
				InitializeRow( this, rowEventArgs );
		}

		/// <summary>
		/// Internal grid initializefooter handler, calls the webcombo event.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="footerEventArgs">Event Arguments</param>
		internal void GridInitializeFooterHandler(object sender, FooterEventArgs footerEventArgs)
		{
			if ( InitializeFooter != null )
				InitializeFooter( this, footerEventArgs );
		}

		/// <summary>
		/// Internal grid initializelayout handler, calls the webcombo event, and applies a posted SelectWhere when apropriate.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="layoutEventArgs">Event Arguments</param>
		internal void GridInitializeLayoutHandler(object sender, LayoutEventArgs layoutEventArgs)
		{
			string selectWhere;

			// PostedData stays empty until LoadPostData runs, so a layout built before that reads
			// null and leaves SelectWhere alone.
			selectWhere = (string)PostedData[ "SelectWhere" ];

			// A SelectWhere posted from the client is put back on band 0 so that the list matches
			// the last filter. XmlHttp requests skip this because GridXmlHTTPRequestHandler builds
			// its own filter.
			if ( !this.rp.grid.IsXmlHttpRequest && selectWhere != null )
				this.rp.grid.Bands[0].SelectWhere = selectWhere;
			
			if ( InitializeLayout != null )
				InitializeLayout( this, layoutEventArgs );
		}

		/// <summary>
		/// Allows the user to specify when to load data from the DataSource.
		/// </summary>
		/// <remarks>The InitializeDataSource event fires once when an UltraWebGrid is about to bind to an OleDbDataSource, SqlDataSource, or an ObjectDataSource object,
		/// and supplies an InitializeDataSourceEventArgs object. The DataSource object might implement the IListSource interface, but the data binding mechanism in the Grid will get the IList object using the following code:
		/// <p><code>
		/// if (tempSource is IListSource)<br>
		///    tempSource = ((IListSource)tempSource).GetList();
		/// </code></p><br>
		/// Note that getting the actual data in API examples would mean use of Dataset, DataView etc and not DBList</remarks>
		/// <seealso cref="InitializeRow"/>
		/// <seealso cref="InitializeLayout"/>
		/// <seealso cref="InitializeFooter"/>
		[Browsable(false)]
		[LocalizedCategory("LC_Initialization")]
		[LocalizedDescription("LD_WebCombo_E_InitializeDataSource")]
		public event InitializeDataSourceEventHandler InitializeDataSource;

		/// <summary>
		/// Internal grid initializedatasource handler, calls the webcombo usable onInitializeDataSource method.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="gridEventArgs">Event Arguments</param>
		internal void GridInitializeDataSourceHandler(object sender, UltraGridEventArgs gridEventArgs)
		{
			OnInitializeDataSource( );	
		}

		/// <summary>
		/// Internal grid XmlHTTPRequest event handler, retrieves criteria values and sets the selectWhere and selectSort properties, that trigger a databind.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="ea">Event Arguments</param>
		internal void GridXmlHTTPRequestHandler(object sender, XmlHTTPRequestEventArgs ea) 
		{
			// Handles a suggest-mode request. The data must be three sections separated by 0x04,
			// each a name and a value separated by 0x02, with the names "combofilter", "sort" and
			// "displayValue" in that order. Any other shape returns without binding.
			string[] mainSplit, criteriaSplit, sortSplit, displaySplit;
			string data;
			data = ea.Data as string;

			if ( data != null && data.Length > 0 ) 
			{
				mainSplit = data.Split( (char) 0x04 );

				if ( mainSplit.Length != 3 )
					return;
				
				criteriaSplit = mainSplit[ 0 ].Split( (char) 0x02 );

				if ( criteriaSplit.Length != 2 )
					return;
				
				if ( criteriaSplit[ 0 ] != "combofilter" )
					return;

				sortSplit = mainSplit[ 1 ].Split( (char) 0x02 );

				if ( sortSplit.Length != 2 )
					return;

				if ( sortSplit[ 0 ] != "sort" )
					return;

				displaySplit = mainSplit[ 2 ].Split( (char) 0x02 );

				if ( displaySplit.Length != 2 )
					return;

				if ( displaySplit[ 0 ] != "displayValue" )
					return;
				
				// neccesary call to get the displayValue out of the post for the filter
				// however, the filter is not a data bind, but set as the SelectWhere on the grid
				DisplayValue = displaySplit[ 1 ];

				// The filter is applied only when OnInitializeDataSource returns false. That
				// happens when the combo is bound through DataSourceID, or when an
				// InitializeDataSource handler exists and did not cancel on the first call. Even
				// then it is used only for a DataSourceID, DataView, DataSet or DataTable source.
				if ( !OnInitializeDataSource() )
				{
					if ( this.IsBoundUsingDataSourceID || ( DataSource != null && ( DataSource is DataView || DataSource is DataSet || DataSource is DataTable ) ) )
					{
						UltraGridBand gridBand;
						string origSelWhere, origSelSort;

						if ( rp.grid == null || rp.grid.Bands.Count == 0 )
							return;

						gridBand = rp.grid.Bands[0];

						origSelWhere = gridBand.SelectWhere;
						origSelSort = gridBand.SelectSort;

						// The typed filter narrows any existing filter instead of replacing it.
						// Example: "Active = 1" plus "Name LIKE 'Ap%'" gives "(Active = 1) AND
						// (Name LIKE 'Ap%')".
						if ( origSelWhere.Length > 0 )
							gridBand.SelectWhere = "(" + origSelWhere + ") AND (" + criteriaSplit[ 1 ] + ")";		
						else
							gridBand.SelectWhere = criteriaSplit[ 1 ];								
				
						// The posted sort is appended after the existing sort. Example: "Region"
						// plus "Name ASC" gives "Region,Name ASC".
						if ( origSelSort.Length > 0 )
							gridBand.SelectSort = origSelSort + "," + sortSplit[ 1 ];		
						else
							gridBand.SelectSort = sortSplit[ 1 ];
					
						this.DataBind();

						// Both settings are restored right after binding, so the filter and sort
						// shape only this response and are not left on the band for later
						// requests.
						gridBand.SelectWhere = origSelWhere;
						gridBand.SelectSort = origSelSort;
					}
				}
			}
		}

		/// <summary>
		/// This is an overridable method that fires when DataBound occurs.
		/// </summary>
		/// <param name="e">Event arguments for this event.</param>
		protected override void OnDataBound(EventArgs e)
		{
			base.OnDataBound (e);
		}

		/// <summary>
		/// Internal grid databound event handler for our derived grid class.
		/// </summary>
		/// <param name="sender">sender object.</param>
		/// <param name="e">Event arguments for this event.</param>
		internal void GridDataBoundHandler(object sender, System.EventArgs e)
		{
			OnDataBound(e);
		}

		#endregion

		#region PageIndexChanged
		/// <summary>
		/// Occurs when paging has occured.
		/// </summary>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.Pager.PageSize"/>
		[LocalizedDescription("LD_WebCombo_E_PageIndexChanged")]
		[LocalizedCategory("LC_Behavior")]
		public event PageIndexChangedEventHandler PageIndexChanged;

		/// <summary>
		/// Internal grid pageindexchanged handler, calls the webcombo event.
		/// </summary>
		/// <param name="sender">sender object.</param>
		/// <param name="gridEventArgs">Event Arguments.</param>
		internal void GridPageIndexChangedHandler(object sender, PageEventArgs gridEventArgs)
		{
			OnPageIndexChanged(gridEventArgs.NewPageIndex, gridEventArgs.OldPageIndex);
		}

		/// <summary>
		/// Occurs when paging has occured.
		/// </summary>
		/// <param name="newPageIndex">New page index.</param>
		/// <param name="oldPageIndex">Old page index.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.Pager.PageSize"/>
		/// <returns>Cancel.</returns>
		public virtual bool OnPageIndexChanged(int newPageIndex, int oldPageIndex) 
		{
			if ( PageIndexChanged != null )
			{
				PageEventArgs args = new PageEventArgs(newPageIndex, oldPageIndex);
				PageIndexChanged( this, args ) ;
				// Returns the handlers' Cancel flag, or false when no handler is attached.
				return args.Cancel;
			}
			return false;
		}
		#endregion // PageIndexChanged

        /// <summary>
        /// Load control information from view state.
        /// </summary>
        /// <param name="savedState">View state object.</param>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void LoadViewState(Object savedState) 
		{ 
			object obj = null;
			object[] arr = null;

			if ( savedState != null )
			{
				// State is a two-slot array holding the base state and then the rp state, as
				// SaveViewState builds it. Any other length throws.
				arr = (object[]) savedState;

				if ( arr.Length != 2 )
					throw new ArgumentException(SR.GetString("LE_V2_Exception_0"));

				obj = arr[0];
			}
			
			// The base receives null when nothing was saved.
			base.LoadViewState (obj);

			if ( arr != null )
				if ( arr[ 1 ] != null )
					((IStateManager)this.rp).LoadViewState( arr[ 1 ]);
		}

        /// <summary>
        /// Save changes to view state.
        /// </summary>
		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override object SaveViewState() 
		{              
			object[] obj = new object[ 2 ];
			
			obj[ 0 ] = base.SaveViewState();
			obj[ 1 ] = null;
			
			if ( rp != null )
				obj[ 1 ] = ((IStateManager)rp).SaveViewState();
			
			// Returns null when both slots are empty, so an unchanged combo adds nothing to view
			// state.
			if ( obj[ 0 ] != null || obj[ 1 ] != null )
				return obj;

			return null;
		}

        /// <summary>
        /// Track changes to view state.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void TrackViewState()
		{
			base.TrackViewState() ;

			// rp starts tracking changes at the same point as the control.
			if ( rp != null )
				((IStateManager)this.rp).TrackViewState();
		}
		#endregion // Events

		#region ConnectionProvider
		[ConnectionProvider("Data Value")]
		private IWebPartField GetValueProvider()
		{
			return this;
		}

		#region IWebPartField Members

		void IWebPartField.GetFieldValue(FieldCallback callBack)
		{
			// Connected web parts receive DataValue as it is. Schema describes the same property.
			callBack(this.DataValue);
		}

		PropertyDescriptor IWebPartField.Schema
		{
			get { return TypeDescriptor.GetProperties(this)["DataValue"]; }
		}

		#endregion
		#endregion // ConnectionProvider

		#region internal bool IsDesign

		/// <summary>
		/// Indicates whether the control is in design mode.
		/// </summary>
		internal bool IsDesign
		{
			// Also true when only the site, or only the page's site, is in design mode.
			get
			{
				// in design mode if the control itself is in design mode
				if (DesignMode)
					return true;

				// OR if the site is in design move
				if ((Site != null && Site.DesignMode) || (Page != null && Page.Site != null && Page.Site.DesignMode))
					return true;

				// otherwise (both tests failed), it is not in design mode
				return false;
			}
		}

		#endregion

		#region RaiseComponentChanged

		internal void RaiseComponentChanged()
		{
			// The parameterless form reports a change to DropDownLayout as a whole, for nested
			// settings such as paging.
			PropertyDescriptor prop = TypeDescriptor.GetProperties(this)["DropDownLayout"];

			RaiseComponentChanged(prop, null, null);
		}

		internal void RaiseComponentChanged(PropertyDescriptor prop, object oldValue, object newValue)
		{
			// Outside design mode, or without a site, nothing is reported, so run-time property
			// changes stay silent.
			if (!IsDesign || Site == null)
				return;

			IComponentChangeService service = Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

			service.OnComponentChanged(this, prop, oldValue, newValue);
		}

		#endregion

		#region Data Binding

		/// <summary>
		/// Starts true, so EnsureDataBound binds until LoadPostData finds existing rows.
		/// </summary>
		private bool _requiresDataBinding = true;

        /// <summary>
        /// Gets or sets a value that indicates whether the control needs to be databound.
        /// </summary>
		bool IDataBindable.RequiresDataBinding
		{
			get { return _requiresDataBinding; }
			set { _requiresDataBinding = value; }
		}

		/// <summary>
		/// Overrides the default EnsureDataBound method to consider whether data binding is still required.
		/// </summary>
		protected override void EnsureDataBound() 
		{
			// Binding through the base class runs only while the IDataBindable flag is set.
			// LoadPostData clears that flag when rows already exist.
			if ( ((IDataBindable)this).RequiresDataBinding )
				base.EnsureDataBound ();
		}

		#endregion // Data Binding

		#region Design-Time Styling

        /// <summary>
        /// Invokes support for design-time styling scenarios.
        /// </summary>
        /// <param name="enableAppStyling">TrueFalseValue for EnableAppStyling</param>
        /// <param name="styleSetName">The name of the StyleSet for the control</param>
        /// <param name="styleSetPath">The physical path to the StyleSets</param>
		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			WebAgent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string imageUrl)
		{
			return this.WebAgent.ResolveImageUrl(imageUrl);
		}

		/// <summary>
        /// Initializes styles (from AppStyling) for display elements.
        /// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			WebAgent.HandleAppStylingInitializeStyles();

			WebAgent.InitializeStyleRole(this.rp.Style, 28);
			WebAgent.InitializeStyleRole(this.rp.SelStyle, 29);
		}

        /// <summary>
        /// Directory containing the stylesheets for the control.
        /// </summary>
        string IProvideStyleSheet.StyleSheetDirectory
        {
            get 
            {
                return this.StyleSetPath;
            }
            set
            {
                this.StyleSetPath = value;
            }
        }

        /// <summary>
        /// Returns resolved StyleSheetDirectory
        /// </summary>
        /// <example>App_Themes/Basic</example>
        string IProvideAppStyling.StyleSetPathResolved
        {
            get
            {
                return this.WebAgent.StyleSetPathResolved;
            }
        }

		#region Default Property Values
		/// <summary>
		/// Helper method for setting style-related RC default values.
		/// </summary>
		public void SetDefaultStyleSettings()
		{
			// set border color
			if (this.BorderColor.IsEmpty)
			{
				// Only empty values get defaults, so the user's choices stay. These values must
				// stay in step with ResetDefaultStyleSettings, which clears only values equal to
				// them, and with InitializeComboAppearance, which applies the same grid look.
				this.BorderColor = Color.Silver;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderColor"], Color.Empty, this.BorderColor);
			}

			// set border style
			if (this.BorderStyle == BorderStyle.NotSet)
			{
				this.BorderStyle = BorderStyle.Solid;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderStyle"], BorderStyle.NotSet, this.BorderStyle);
			}

			// set border width
			if (this.BorderWidth.IsEmpty)
			{
				this.BorderWidth = Unit.Pixel(1);
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderWidth"], Unit.Empty, this.BorderWidth);
			}

			// set back color
			if (this.BackColor.IsEmpty)
			{
				this.BackColor = Color.White;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BackColor"], Color.Empty, this.BackColor);
			}

			// set fore color
			if (this.ForeColor.IsEmpty)
			{
				this.ForeColor = Color.Black;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ForeColor"], Color.Empty, this.ForeColor);
			}

			// set sel back/fore colors
			if (this.SelBackColor.IsEmpty)
			{
				this.SelBackColor = Color.DarkBlue;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelBackColor"], Color.Empty, this.SelBackColor);
			}

			if (this.SelForeColor.IsEmpty)
			{
				this.SelForeColor = Color.White;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelForeColor"], Color.Empty, this.SelForeColor);
			}

			// get reference to display layout
			UltraGridLayout layout = this.rp.grid.DisplayLayout;

			// set frame-style properties
			if (layout.FrameStyle.Cursor == Cursors.NotSet)
				layout.FrameStyle.Cursor = Cursors.Hand;

			if (layout.FrameStyle.BackColor.IsEmpty)
				layout.FrameStyle.BackColor = Color.Silver;

			if (layout.FrameStyle.BorderStyle == BorderStyle.NotSet)
				layout.FrameStyle.BorderStyle = BorderStyle.Ridge;

			if (layout.FrameStyle.BorderWidth.IsEmpty)
				layout.FrameStyle.BorderWidth = Unit.Pixel(2);

			// set grid font properties
			if (rp.grid.Font.Name.Length == 0)
				rp.grid.Font.Name = "Verdana";

			if (rp.grid.Font.Size.IsEmpty)
				rp.grid.Font.Size = FontUnit.Point(10);

			// set seleted-row properties
			if (layout.SelectedRowStyleDefault.ForeColor.IsEmpty)
				layout.SelectedRowStyleDefault.ForeColor = Color.White;

			if (layout.SelectedRowStyleDefault.BackColor.IsEmpty)
				layout.SelectedRowStyleDefault.BackColor = Color.DarkBlue;

			// set row-style properties
			if (layout.RowStyleDefault.BackColor.IsEmpty)
				layout.RowStyleDefault.BackColor = Color.White;

			if (layout.RowStyleDefault.BorderColor.IsEmpty)
				layout.RowStyleDefault.BorderColor = Color.Gray;

			if (layout.RowStyleDefault.BorderStyle == BorderStyle.NotSet)
				layout.RowStyleDefault.BorderStyle = BorderStyle.Solid;

			if (layout.RowStyleDefault.BorderWidth.IsEmpty)
				layout.RowStyleDefault.BorderWidth = Unit.Pixel(1);

			if (layout.RowStyleDefault.BorderDetails.WidthLeft.IsEmpty)
				layout.RowStyleDefault.BorderDetails.WidthLeft = Unit.Pixel(0);

			if (layout.RowStyleDefault.BorderDetails.WidthTop.IsEmpty)
				layout.RowStyleDefault.BorderDetails.WidthTop = Unit.Pixel(0);

			// set header-style properties
			if (layout.HeaderStyleDefault.BackColor.IsEmpty)
				layout.HeaderStyleDefault.BackColor = Color.LightGray;

			if (layout.HeaderStyleDefault.BorderStyle == BorderStyle.NotSet)
				layout.HeaderStyleDefault.BorderStyle = BorderStyle.Solid;

			if (layout.HeaderStyleDefault.BorderDetails.ColorLeft.IsEmpty)
				layout.HeaderStyleDefault.BorderDetails.ColorLeft = Color.White;

			if (layout.HeaderStyleDefault.BorderDetails.ColorTop.IsEmpty)
				layout.HeaderStyleDefault.BorderDetails.ColorTop = Color.White;

			if (layout.HeaderStyleDefault.BorderDetails.WidthLeft.IsEmpty)
				layout.HeaderStyleDefault.BorderDetails.WidthLeft = Unit.Pixel(1);

			if (layout.HeaderStyleDefault.BorderDetails.WidthTop.IsEmpty)
				layout.HeaderStyleDefault.BorderDetails.WidthTop = Unit.Pixel(1);

			// One final notice covers the grid layout settings, which have no property of their
			// own on the combo.
			this.RaiseComponentChanged();
		}

		/// <summary>
		/// Helper method for resetting style-related RC defaults.
		/// </summary>
		public void ResetDefaultStyleSettings()
		{
			// reset border color
			if (this.BorderColor == Color.Silver)
			{
				// A value is cleared only while it still equals the default from
				// SetDefaultStyleSettings; any other value is treated as the user's and kept.
				this.BorderColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderColor"], Color.Silver, Color.Empty);
			}
			
			// reset border style
			if (this.BorderStyle == BorderStyle.Solid)
			{
				this.BorderStyle = BorderStyle.NotSet;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderStyle"], BorderStyle.Solid, BorderStyle.NotSet);
			}

			// reset border width
			if (this.BorderWidth.Type == UnitType.Pixel && this.BorderWidth.Value == 1.0)
			{
				this.BorderWidth = Unit.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderWidth"], Unit.Pixel(1), Unit.Empty);
			}

			// reset back color
			if (this.BackColor == Color.White)
			{
				this.BackColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BackColor"], Color.White, Color.Empty);
			}

			// reset fore color
			if (this.ForeColor == Color.Black)
			{
				this.ForeColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ForeColor"], Color.Black, Color.Empty);
			}

			// reset sel back/fore colors
			if (this.SelBackColor == Color.DarkBlue)
			{
				this.SelBackColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelBackColor"], Color.DarkBlue, Color.Empty);
			}

			if (this.SelForeColor == Color.White)
			{
				this.SelForeColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelForeColor"], Color.White, Color.Empty);
			}

			// get reference to display layout
			UltraGridLayout layout = this.rp.grid.DisplayLayout;

			// reset frame style
			if (layout.FrameStyle.Cursor == Cursors.Hand)
				layout.FrameStyle.Cursor = Cursors.NotSet;

			if (layout.FrameStyle.BackColor == Color.Silver)
				layout.FrameStyle.BackColor = Color.Empty;

			if (layout.FrameStyle.BorderStyle == BorderStyle.Ridge)
				layout.FrameStyle.BorderStyle = BorderStyle.NotSet;

			if (layout.FrameStyle.BorderWidth == Unit.Pixel(2))
				layout.FrameStyle.BorderWidth = Unit.Empty;

			// reset grid font properties
			if (rp.grid.Font.Name == "Verdana")
				rp.grid.Font.Name = string.Empty;

			if (rp.grid.Font.Size == FontUnit.Point(10))
				rp.grid.Font.Size = FontUnit.Empty;

			// set seleted-row properties
			if (layout.SelectedRowStyleDefault.ForeColor == Color.White)
				layout.SelectedRowStyleDefault.ForeColor = Color.Empty;

			if (layout.SelectedRowStyleDefault.BackColor == Color.DarkBlue)
				layout.SelectedRowStyleDefault.BackColor = Color.Empty;

			// set row-style properties
			if (layout.RowStyleDefault.BackColor == Color.White)
				layout.RowStyleDefault.BackColor = Color.Empty;

			if (layout.RowStyleDefault.BorderColor == Color.Gray)
				layout.RowStyleDefault.BorderColor = Color.Empty;

			if (layout.RowStyleDefault.BorderStyle == BorderStyle.Solid)
				layout.RowStyleDefault.BorderStyle = BorderStyle.NotSet;

			if (layout.RowStyleDefault.BorderWidth == Unit.Pixel(1))
				layout.RowStyleDefault.BorderWidth = Unit.Empty;

			if (layout.RowStyleDefault.BorderDetails.WidthLeft == Unit.Pixel(0))
				layout.RowStyleDefault.BorderDetails.WidthLeft = Unit.Empty;

			if (layout.RowStyleDefault.BorderDetails.WidthTop == Unit.Pixel(0))
				layout.RowStyleDefault.BorderDetails.WidthTop = Unit.Empty;

			// set header-style properties
			if (layout.HeaderStyleDefault.BackColor == Color.LightGray)
				layout.HeaderStyleDefault.BackColor = Color.Empty;

			if (layout.HeaderStyleDefault.BorderStyle == BorderStyle.Solid)
				layout.HeaderStyleDefault.BorderStyle = BorderStyle.NotSet;

			if (layout.HeaderStyleDefault.BorderDetails.ColorLeft == Color.White)
				layout.HeaderStyleDefault.BorderDetails.ColorLeft = Color.Empty;

			if (layout.HeaderStyleDefault.BorderDetails.ColorTop == Color.White)
				layout.HeaderStyleDefault.BorderDetails.ColorTop = Color.Empty;

			if (layout.HeaderStyleDefault.BorderDetails.WidthLeft == Unit.Pixel(1))
				layout.HeaderStyleDefault.BorderDetails.WidthLeft = Unit.Empty;

			if (layout.HeaderStyleDefault.BorderDetails.WidthTop == Unit.Pixel(1))
				layout.HeaderStyleDefault.BorderDetails.WidthTop = Unit.Empty;

			this.RaiseComponentChanged();
		}

		public void ResetAllStyleSettings()
		{
			// reset border color
			if (!this.BorderColor.IsEmpty)
			{
				// Unlike ResetDefaultStyleSettings, this clears every value whatever it holds, and
				// reports each old base value to the designer.
				Color oldValue = this.BorderColor;
				this.BorderColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderColor"], oldValue, Color.Empty);
			}
			
			// reset border style
			if (this.BorderStyle != BorderStyle.NotSet)
			{
				BorderStyle oldValue = this.BorderStyle;
				this.BorderStyle = BorderStyle.NotSet;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderStyle"], oldValue, BorderStyle.NotSet);
			}

			// reset border width
			if (!this.BorderWidth.IsEmpty)
			{
				Unit oldValue = this.BorderWidth;
				this.BorderWidth = Unit.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderWidth"], oldValue, Unit.Empty);
			}

			// reset back color
			if (!this.BackColor.IsEmpty)
			{
				Color oldValue = this.BackColor;
				this.BackColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BackColor"], oldValue, Color.Empty);
			}

			// reset fore color
			if (!this.ForeColor.IsEmpty)
			{
				Color oldValue = this.ForeColor;
				this.ForeColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ForeColor"], oldValue, Color.Empty);
			}

			// reset sel back/fore colors
			if (!this.SelBackColor.IsEmpty)
			{
				Color oldValue = this.SelBackColor;
				this.SelBackColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelBackColor"], oldValue, Color.Empty);
			}

			if (!this.SelForeColor.IsEmpty)
			{
				Color oldValue = this.SelForeColor;
				this.SelForeColor = Color.Empty;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelForeColor"], oldValue, Color.Empty);
			}

			// reset font properties
			this.Font.ClearDefaults();

			// get reference to display layout
			UltraGridLayout layout = this.rp.grid.DisplayLayout;

			// reset frame style
			layout.FrameStyle.Reset();

			// reset grid font properties
			rp.grid.Font.Name = string.Empty;
			rp.grid.Font.Size = FontUnit.Empty;

			// reset selected-row style
			layout.SelectedRowStyleDefault.Reset();

			// reset row style
			layout.RowStyleDefault.Reset();

			// reset header style
			layout.HeaderStyleDefault.Reset();

			this.RaiseComponentChanged();
		}
		#endregion // Default Property Values

		#region Agent/WebAgent

		protected internal WebAgent WebAgent
		{
			get
			{
				// WebAgent is created on first use, so members that reach it before OnInit still
				// get one.
				if (this.webAgent == null)
					this.webAgent = new WebAgent(this, AppStyling.StyleInfoNames.WebCombo);	

				return this.webAgent;
			}
		}

		#endregion // Agent/WebAgent

        #region Style Sheet

        /// <summary>
        /// Name of the stylesheet file that provides CSS classes for 
        /// formatting display elements.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string StyleSheetFileName
        {
            get
            {
                return defaultStyleSheetFileName;
            }
        set
            {
            }
        }

        #endregion // Style Sheet

        #region Parsed Styles

        /// <summary>
        /// Parsed styles of the control.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ParsedStyleCollection ParsedStyles
        {
            get
            {
                return parsedStyles;
            }
            set
            {
                parsedStyles = value;
            }
        }

        #endregion // Parsed Styles

        #endregion // Design-Time Styling

        #region EnableAppStyling

		/// <summary>
		/// Specifies whether the UltraWebGrid applies stylesheet classes to elements in the user interface.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>EnableAppStyling</b> property enables/disables the framework that renders stylesheet classes onto elements in the UltraWebGrid's user interface. 
		/// The UltraWebGrid maintains a default stylesheet of CSS classes (see <b>StyleSheetFileName</b>). At runtime the property maps elements in the user interface to classes in the
		/// default stylesheet and renders those classes onto the elements. In so doing, the elements are styled.
		/// <p class="body">
		/// You also have the option of creating custom stylesheets and directing the UltraWebGrid to use them at runtime. To do so, you use the <b>StyleSetPath</b> property to 
		/// specify the location of the custom stylesheet directory (see <b>StyleSetPath</b>) and the <b>StyleSetName</b> property to specify the stylesheet (CSS file) within the 
		/// directory. For example, <b>StyleSetPath</b> is App_Themes/Grids and <b>StyleSetName</b> is Mystyle.css.
		/// </remarks>
		/// <seealso cref="EnableAppStylingResolved"/>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StylePrefix"/>
		/// <seealso cref="StyleSheetFileName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.StyleSetName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.StyleSetPath"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.EnableAppStyling"/>
		/// <example>
		/// The following snippet demonstrates setting the <b>EnableAppStyling</b> property:
		/// <p class="code">C#:</p>
		///	<code>
		/// WebCombo1.EnableAppStyling = Infragistics.WebUI.Shared.DefaultableBoolean.True;
		/// </code>
		/// </example>
		[LocalizedDescription("LD_WebCombo_P_EnableAppStyling")]
		[LocalizedCategory("LC_AppStyling")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				if (this.ViewState["EnableAppStyling"] != null)
					return (DefaultableBoolean) this.ViewState["EnableAppStyling"];
				
				return DefaultableBoolean.NotSet;
			}
			set
			{
				// NotSet removes the key so that an unset value takes no view state. The value is
				// also pushed to the grid so that both are styled alike.
				if (value == DefaultableBoolean.NotSet)
				{
					this.ViewState.Remove("EnableAppStyling");
				}
				else
				{
					this.ViewState["EnableAppStyling"] = value;
				}			
				if (rp != null)
					if (rp.grid != null)
						rp.grid.EnableAppStyling = value;
			}
		}
		/// <summary>
        /// Indicates whether EnableAppStyling has been enabled for the control.
        /// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property inquires whether stylesheet classes are actually applied at runtime.
		/// <p class="body">
		///	These conditions must hold for the property to return true:
		///	<ul>
		///		<li>EnableAppStyling property of the UltraWebGrid is Yes.</li>
		///		<li>StyleSetName <b>and</b> StyleSetPath both are correctly specified and resolve to an existing stylesheet file (CSS). If a style set name is
		///     not specified, the UltraWebGrid uses the default stylesheet, which is named ig_combo.css.</li>
		///	</ul>
		/// </remarks>
		/// <seealso cref="EnableAppStyling"/>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StylePrefix"/>
		/// <seealso cref="StyleSheetFileName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.StyleSetName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.StyleSetPath"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.EnableAppStyling"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnableAppStylingResolved
		{
			get
			{
				return WebAgent.EnableAppStylingResolved;
			}
		}

		public string GetResourceCssInternal(string cssStyleSheetName)
		{
			return null;
		}

		#endregion // EnableAppStyling

		#region StylePath, StyleName, StylePrefix

        /// <summary>
        /// Path to the directory whose stylesheets are applied to the control.
        /// </summary>
		/// <remarks>
		/// The files in the StyleSetPath directory are stylesheets (CSS files). By properly specifying StyleSetPath and StyleSetName (see <b>StyleSetName</b>),
		/// you control which CSS file is applied to UltraWebGrid. This allows you to customize the appearance of the UltraWebGrid
		/// to look however you choose. Moreover, many stylesheets that ship with the product already style the UltraWebGrid differently, and you can simply
		/// choose a predefined StyleSetName to switch to a new stylesheet.
		/// <p class="note">Your web application must have <b>write</b> permissions over the stylesheet path.</p>
		/// </remarks>
		/// <example>
		/// The following example specifies two different stylesheets, B.css and A.css, based on whether CheckBox1 is checked:
		///	<code>
		/// if (CheckBox1.Checked)
		/// {
		///	    WebCombo1.StyleSetName = "A" ;
		/// }
		/// else
		/// {
		///     WebCombo1.StyleSetName = "B" ;
		/// }
		///
		/// WebCombo1.DataBind();
		/// </code>
		/// </example>
		/// <seealso cref="EnableAppStyling"/>
		/// <seealso cref="EnableAppStylingResolved"/>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StylePrefix"/>
		/// <seealso cref="StyleSheetFileName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.EnableAppStyling"/>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedCategory("LC_AppStyling")]
		[LocalizedDescription("LD_WebCombo_P_StyleSheetDirectory")]
		public string StyleSetPath
		{
			get
			{
				if (this.ViewState["StyleSetPath"] != null)
					return (string) this.ViewState["StyleSetPath"];
				
				return string.Empty;
			}
			set
			{
				// A null or empty path removes the key. The grid receives the value as it was
				// passed.
				if (value == null || value == string.Empty)
				{
					this.ViewState.Remove("StyleSetPath");
				}
				else
				{
					this.ViewState["StyleSetPath"] = value;
				}			
				if (rp != null)
					if (rp.grid != null)
						rp.grid.StyleSetPath = value;
			}
		}

		/// <summary>
		/// Name of the stylesheet (CSS file) to apply to the UltraWebGrid at runtime.
		/// </summary>
		/// <remarks>
        ///<p class="body">The <b>StyleSetName</b> property is used in conjunction with <b>StyleSetPath</b> to determine which stylesheet is applied to a UltraWebGrid at 
		///runtime. <b>StyleSetPath</b> is used to specify the stylesheet directory and <b>StyleSetName</b> is used to specify the specific file. For example, 
		///<b>StyleSetPath</b> is App_Themes/Grids and <b>StyleSetName</b> is Mystyle.css.</p>
		///
        ///<p class="body">This property only accepts a stylesheet file name <b>without</b> the case-sensitive ".css" extension. In the example above you must specify <b>Mystyle</b>
		///and <b>not</b> <b>Mystyle.css</b>.</p>
		/// </remarks>
		/// <example>
		/// This example illustrates how to specify different stylesheets depending upon whether a check box is checked or not. 
		///<p class="code">C#</p>
		///	<code>
		/// if (CheckBox1.Checked)
		/// {
		///	    WebCombo1.StyleSetName = "A" ;
		/// }
		/// else
		/// {
		///     WebCombo1.StyleSetName = "B" ;
		/// }
		///
		/// WebCombo1.DataBind();
		/// </code>
		/// </example>
		/// <seealso cref="StylePrefix"/>
		/// <seealso cref="StyleSheetFileName"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.StyleSetName"/>
		[LocalizedCategory("LC_AppStyling")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebCombo_P_StyleSetName")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string StyleSetName
		{
			get
			{
				if (this.ViewState["StyleSetName"] != null)
					return (string) this.ViewState["StyleSetName"];
				
				return string.Empty;
			}
			set
			{
				// Same rule as StyleSetPath.
				if (value == null || value == string.Empty)
				{
					this.ViewState.Remove("StyleSetName");
				}
				else
				{
					this.ViewState["StyleSetName"] = value;
				}		
		
				if (rp != null)
					if (rp.grid != null)
						rp.grid.StyleSetName = value;
			}
		}

        /// <summary>
        /// Indicator string used for formatting elements of the control.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string StylePrefix
		{
			get
			{
				return defaultComboPrefix;
			}
            set
            {
            }
		}

		#endregion // StylePath, StyleName, StylePrefix

		#region Constants, Vars


        /// <summary>
        /// Directory that contains default common "ig_common" images that are streamed back to the user's browser.
        /// </summary>
        /// <remarks>
        /// <para></para>
        /// <para class="body">
        /// The WebCombo control requires certain images for performing tasks such as expanding or collapsing
        /// column headers and grouping by columns. The WebCombo control has the capability to know how to 
        /// auto-resolve where these images are at runtime. However the control will be unable to determine,
        /// for example, the appropriate "ig_common" (most common) images directory if you author an page with a
        /// virtual directory structure.
        /// </para>
        /// <p class="body">
        /// When encountering errors of the images not getting properly rendered by the WebCombo control, use this
        /// property to direct the control to exact location of the images directory. The default value is set to
        /// "/ig_common/images/" for standard configurations.
        /// </p>
        /// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraGridImages"/>
		/// <example>
		/// The following code demonstrates setting the ImageDirectory property to the SalesImages directory.
		/// <p class="code">C#</p>
		/// <code>
		/// WebCombo1.ImageDirectory = "./SalesImages/";
		/// WebCombo1.DataBind();
		/// </code>
		/// </example>
		/// </remarks>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[LocalizedCategory("LC_AppStyling")]
		[LocalizedDescription("LD_WebCombo_P_ImageDirectory")]
		[NotifyParentProperty(true)]
		public string ImageDirectory
		{
			get
			{
				return rp.ImageDirectory;
			}
			set
			{
				rp.ImageDirectory = value;
				// Both rp and the grid keep the directory.
				rp.grid.ImageDirectory = value;
			}
		}

		#endregion // Constants, Vars
		#endregion // EnableAppStyling

		#region Private Instance Vars

		/// <summary>
		/// Backing value of the DummyData property.
		/// </summary>
		private bool dummyData = false;

		#endregion

		#region Constructor/Dispose

		/// <summary>
		/// Constructor. Instantiats several objects. (inits the render properties object, sets the layout and creates the child controls.)
		/// </summary>
		public WebCombo()
		{
			// initialize render properties object
			rp = new RenderProps();
			// rp must exist before DropDownLayout and the child grid, which are both built on it.
			rp.combo = this;

			// initialize dropdown layout
			_layout = new DropDownLayout(rp);

			// initialize child contorls
			this.CreateChildControls();

			// The licence is validated after construction. It is kept for IUltraLicensedComponent
			// and released in Dispose.
			license = LicenseManager.Validate(typeof(WebCombo), this) as UltraLicense;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			this.Control_Load();
		}

		protected override void OnInit(EventArgs e)
		{
			// Handle Page level AppStyling related events
			this.WebAgent.HandleAppStylingOnInit(this);
			
			base.OnInit(e);
			
			this.Control_Init(); 
		}

		private void Control_Init()
		{
			// initialize the combo, setting initial properties
			InitializeCombo();
		}

		/// <summary>
		/// Method called from OnLoad. Determines if we need to ensure that a databind gets called automatically.
		/// </summary>
		private void Control_Load()
		{
			// if load on demand is specified, and no datasource
			if ( rp.EnableXmlHTTP && InitializeDataSource == null && !this.IsBoundUsingDataSourceID && !this.rp.grid.IsXmlHttpRequest )
			{
				// have to throw exception, can't shut off load on demand for combo
				throw new Exception( SR.GetString("LD_WebCombo_LoadOnDemand_Xml_Settings") );
			}

			// BoundDataSourceID is passed to the grid unless the only column is a placeholder,
			// meaning one with the default caption added by DataBind or one captioned "Databound
			// Col0".
			ColumnsCollection cols;
			int count;
				
			cols = this.Columns;
			count = cols.Count;

			// if we have no columns, or ( 1 column and it is not one of our default columns, or 'databound column' ) or greater than 1 column -  we are going to set our basetable and databind
			if ( count == 0 ||
				( count == 1 &&
				!( cols[ 0 ].Header.Caption == SR.GetString("DefaultColumnHeaderText") ) &&
				!( cols[ 0 ].Header.Caption == "Databound Col0" ) ) ||
				( count > 1 ) )
			{
				this.rp.grid.BoundDataSourceID = this.DataSourceID;
			}


			// Once post data has been loaded on a postback, the grid's rows are taken as they
			// stand and no automatic binding happens.
			if ( this.Page.IsPostBack && this.bLoadedPostData )
				return;


			// if we have no rows, we are going to databind
			if ( this.Rows.Count == 0 )
			{
				// Despite its name, databind == true means skip. It is set when the grid's
				// OnInitializeDataSource asks to skip, or when there is neither a DataSourceID nor
				// a DataSource. Example: a combo with no source at all gives true, and DataBind is
				// not called.
				bool databind = false;

				databind = databind || this.rp.grid.OnInitializeDataSource() || ( !this.IsBoundUsingDataSourceID && this.DataSource == null );

				// On a postback of a DataSourceID-bound combo, the bind is not forced here.
				if ( this.IsBoundUsingDataSourceID && this.Page != null && this.Page.IsPostBack )
					databind = false;

				if ( !databind )
					this.DataBind();
			}
		}

		public WebCombo( string comboId ) : this()
		{
			this.ID = comboId;
		}

		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// The control's own style object is rp.Style, so base style setters and rp.Style work
			// on the same object.
			return this.rp.Style;
		}

		public override void Dispose() 
		{
			if ( license != null )
			{
				// The licence is released once and the field is nulled, so a second Dispose skips
				// it.
				license.Dispose();
				license = null;
			}

			base.Dispose();
		}

		UltraLicense IUltraLicensedComponent.License
		{
			get { return license; }
		}
		#endregion // Constructor/Dispose

		#region Properties

		#region About
		/// <summary>
		/// Return Infragistics about box to called from PropertySheet.
		/// </summary>
		[LocalizedDescription		( "LD_WebCombo_P_Aboutgetreturn" )]
		[LocalizedCategory			( "LC_Design" )]
		[Editor	( "Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor ) )]
		[EditorBrowsable			( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DesignOnly( true )]
		[ParenthesizePropertyName( true )]
		public object About
		{
			get { return null; }
		}
		#endregion

		#endregion Properties

		#region Combo Value
		#region ComboTypeAhead
		/// <summary>
		/// The ComboTypeAhead property of the WebCombo control determines the corresponding key words behavior of the WebCombo. This property allows the search to be performed on the combo text field to be incremental or absolute.
		/// </summary>
		/// <value>
		/// <p class="body">TypeAhead property Simple extends beyond ASCII- simply search for string in a non-ASCII section, for example return the matched ASCII text rather than the relative spot in the ASCII table (as a high byte return). Simple TypeAhead is case-sensitive.</p>
		/// <p class="body">TypeAnyWhere will search for a string in any part (ASCII or non-ASCII) of the cell. This is case sensitive also.</p>
		/// <p class="body">TypeAhead will search for a string only in the ascii section, actually the vast majority of locale letters are non-English. This allows for fast and inexpensive TypeAhead. TypeAhead is case sensitive.</p>
		/// <p class="body">Extended allows for cross-locale and can do almost any POSIX compliant search, including ^ $ expansion. This is slow and costly in terms of computing, and thus can run with high speed selectivity for those customers that need it. This is not case sensitive.</p>
		/// </value>
		/// <example>		
		/// <p><b>Property to search for strings in the Textbox</b></p>
		/// <p class="body">The following example demonstrates the use of the ComboTypeAhead property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.ComboTypeAhead = TypeAhead.TypeAhead;
		/// </code>
		/// </example>
		[LocalizedDescription("LD_WebCombo_P_ComboTypeAhead")]
		[DefaultValue(TypeAhead.Extended)]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		public TypeAhead ComboTypeAhead
		{
			get
			{
				return this.rp.ComboTypeAhead;
			}
			set
			{
				// Choosing Suggest without XmlHTTP switches EnableXmlHTTP and Editable on at
				// design time. At run time the value is stored as given.
				if (!EnableXmlHTTP && value == TypeAhead.Suggest) 
				{
					// at design time, suggest mode also turns on EnableXmlHTTP and Editable
					if (IsDesign && rp.combo != null)
					{
						EnableXmlHTTP = true; // enable the xmlHTTP property
						RaiseComponentChanged(TypeDescriptor.GetProperties(this)["EnableXmlHTTP"], false, true);           

						if (!Editable)
						{
							Editable = true;
							RaiseComponentChanged(TypeDescriptor.GetProperties(this)["Editable"], false, true);
						}
					
						rp.ComboTypeAhead = value;
					}
					else
					{
						rp.ComboTypeAhead = value;
					}
				}
				else
				{
					rp.ComboTypeAhead = value;

					// Suggest mode disables the paging
					if (value == TypeAhead.Suggest && this.DropDownLayout.Pager.AllowPaging)
					{
						this.DropDownLayout.Pager.AllowPaging = false;
						this.RaiseComponentChanged();
					}
				}
			}
		}

		/// <summary>
		/// Specifies wether or not a user can enter values in the textbox of the WebCombo control.
		/// </summary>
		/// <value>Gets or sets the value that enables the textbox of the WebCombo to be user-editable. For a Combo, when editable is set to true, the control renders an edit box for user input. When editable is false, the control does not accept userinput but behaves as a read-only grid where the user can select a row to fill textbox of combo.
		/// Default Rendering: Editable= "false"</value>
		/// <seealso cref="DropDownLayout"/>
		/// <seealso cref="ClientSideEvents"/>
		/// <example>		
		/// <p><b>Property to remote scripting mode</b></p>
		/// <p class="body">The following example demonstrates the use of the Editable property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.Editable = true;
		/// </code>
		/// </example>
		[LocalizedDescription("LD_WebCombo_P_Editable")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		public bool Editable
		{
			get
			{
				return this.rp.Editable;
			}
			set
			{
				this.rp.Editable = value;
			}
		}
		#endregion
		#endregion

		#region Internals

		private string _value = "";

		#endregion

		#region Selected Row Members
		/// <summary>
		/// Gets or sets the OldSelectedRow.
		/// </summary>
		private UltraGridRow OldSelectedRow
		{
			get
			{
				return this.oldSelectedRow;
			}
			set
			{
				this.oldSelectedRow = value;
			}
		}

		/// <summary>
		/// The row that was selected before the current postback.
		/// </summary>
		private UltraGridRow oldSelectedRow = null;
		
		/// <summary>
		/// Provides direct access to SelectedRow of the WebCombo.
		/// </summary>
		/// <seealso cref="Rows"/>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid.Rows"/>
		/// <example>		
		/// <p><b>Property to select a row in the dropdown of the WebCombo control.</b></p>
		/// <p class="body">The following example demonstrates the use of the SelectedRow property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.SelectedRow.Selected = true;
		/// </code>
		/// </example>
		[Browsable( false )]
		[LocalizedDescription("LD_WebCombo_P_SelectedRow")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraGridRow SelectedRow
		{
			get
			{
				return rp.SelectedRow;
			}
			set
			{
				// Other selected rows are cleared so that at most this row stays selected, and the
				// text is refreshed from its text cell.
				rp.SelectedRow = value;

				// in general, if we select a row, we want it to show up, and we want all other rows
				// de-selected
				this.EnsureChildControls();
				rp.grid.DisplayLayout.SelectedRows.Clear();
				rp.grid.DisplayLayout.SelectedRows.Add( value );

				if ( this.SelectedCell != null )
					this.DisplayValue = this.SelectedCell.Text;		
			}
		}

		/// <summary>
		/// Gets or sets the SelectedIndex property.
		/// </summary>
		/// <seealso cref="SelectedRow"/>
		/// <example>
		/// <p><b>Property to select the row as per the index</b></p>
		/// <p class="body">The following example demonstrates the use of the SelectedIndex property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.SelectedIndex = 1;
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[DefaultValue(-1)]
		[LocalizedDescription("LD_WebCombo_P_SelectedIndex")]
		[LocalizedCategory    ("LC_Data")]
		public int SelectedIndex
		{
			get
			{
				return rp.SelectedIndex;
			}
			set
			{
				// A non-editable combo loses its text first and gets it back only from a found
				// row's text cell, so an index with no row leaves it empty. An editable combo
				// keeps its typed text.
				rp.SelectedIndex = value;
				this.EnsureChildControls();
				UltraGridRow curRow = rp.grid.Rows[ value ];
				rp.SelectedRow = curRow;
				// ok, lets clear all selected rows.
				rp.grid.DisplayLayout.SelectedRows.Clear();

				// clear the display value when not editable
				if ( !this.Editable )
					this.DisplayValue = null;

				// add this selected row to the selection
				if ( curRow != null )
				{
					rp.grid.DisplayLayout.SelectedRows.Add( curRow );

					if ( this.SelectedCell != null )
						this.DisplayValue = this.SelectedCell.Text;
				}
			}
		}

		/// <summary>
		/// Gets SelectedCell property.
		/// </summary>
		/// <seealso cref="SelectedRow"/>
		[Browsable( false )]
		[LocalizedDescription("LD_WebCombo_P_SelectedCell")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraGridCell SelectedCell
		{
			get
			{
				UltraGridCell cell = null;
				UltraGridRow row = rp.SelectedRow;

				if ( row == null ) return null;

				UltraGridColumn col = null;

				// The selected cell is the one in the DataTextField column, or the row's first
				// cell when no such column exists.
				if ( this.rp.DataTextField != null && this.rp.DataTextField.Length > 0 )
				{
					col = this.Columns.FromKey( rp.DataTextField );
				}

				if ( col != null )
				{
					cell = row.Cells[ col.Index ];
				}
				else
				{
					cell = row.Cells[ 0 ];
				}

				return cell;
			}
		}
		#endregion // SelectedRow Members

		#region Image Stuff
		/// <summary>
		/// Gets or sets the custom combo drop arrow image.
		/// </summary>
		/// <remarks>Specifies wether the drop list image button will be visible next to the collapsed WebCombo control.
		///
		/// The field that you want to Hide , HideRows or HideColumns the drop-down list while selection. 
		/// Pass in one of the values from HideDropDowns</remarks>
		[LocalizedDescription( "LD_WebCombo_P_DropImage1" )]
		[LocalizedCategory( "LC_Images" )]
		[DefaultValue( "" )]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		public string DropImage1
		{
			get
			{
				return rp.DropImage1;
			}
			set
			{
				rp.DropImage1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the custom combo drop arrow image.
		/// </summary>
		/// <remarks>Specifies wether the drop list image button will be visible next to the collapsed WebCombo control.
		///
		/// The field that you want to Hide , HideRows or HideColumns the drop-down list while selection. 
		/// Pass in one of the values from HideDropDowns</remarks>
		[LocalizedDescription( "LD_WebCombo_P_DropImage2" )]
		[LocalizedCategory( "LC_Images" )]
		[DefaultValue( "" )]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		public string DropImage2
		{
			get
			{
				return rp.DropImage2;
			}
			set
			{
				rp.DropImage2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the custom combo drop arrow image.
		/// </summary>
		/// <remarks>Specifies wether the drop list image button will be visible next to the collapsed WebCombo control.
		///
		/// The field that you want to Hide , HideRows or HideColumns the drop-down list while selection. 
		/// Pass in one of the values from HideDropDowns</remarks>
		[LocalizedDescription( "LD_WebCombo_P_DropImageXP1" )]
		[LocalizedCategory( "LC_Images" )]
		[DefaultValue( "" )]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		public string DropImageXP1
		{
			get
			{
				return rp.DropImageXP1;
			}
			set
			{
				rp.DropImageXP1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the custom combo drop arrow image.
		/// </summary>
		/// <remarks>Specifies wether the drop list image button will be visible next to the collapsed WebCombo control.
		///
		/// The field that you want to Hide , HideRows or HideColumns the drop-down list while selection. 
		/// Pass in one of the values from HideDropDowns</remarks>
		[LocalizedDescription( "LD_WebCombo_P_DropImageXP2" )]
		[LocalizedCategory( "LC_Images" )]
		[DefaultValue( "" )]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		public string DropImageXP2
		{
			get
			{
				return rp.DropImageXP2;
			}
			set
			{
				rp.DropImageXP2 = value;
			}
		}
		#endregion // Image Stuff

		#region Columns

		#region Data properties

		#region Key-based fields

		#region FindByText
		/// <summary>
		/// Find a cell by the text.
		/// </summary>
		/// <param name="text">Text to find.</param>
		/// <returns>UltraGridCell cell object.</returns>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraGridCell"/>
		/// <example>
		/// <p class="body">The following example demonstrates the use of the FindByText method to find text in a WebCombo Cell.</p>
		/// <code>
		/// UltraGridCell cell = WebCombo1.FindByText("This is the text");
		/// </code>
		/// </example>
		public UltraGridCell FindByText(string text)
		{
			// When DataTextField is null, the first column is searched. Returns null when the
			// column cannot be found.
			UltraGridColumn col = null;

			// get column
			if (this.DataTextField != null)
			{
				col = this.rp.grid.Columns.FromKey(this.DataTextField);
			}
			else 
			{
				col = this.rp.grid.Columns[0];
			}

			if (col != null)
			{
				UltraGridCell cell = col.Find(text, false, true);	

				return cell;
			}

			return null;
		}

		#endregion // FindByText

		#region FindByValue
		/// <summary>
		/// Find a cell by the value.
		/// </summary>
		/// <remarks>Uses the DataValueField as the column in which to look.  Note that datavaluefield must be set when calling this method</remarks>
		/// <param name="value">Value contained in the cell to find.</param>
		/// <returns>UltraGridCell cell object.</returns>
		/// <seealso cref="Infragistics.WebUI.UltraWebGrid.UltraGridCell"/>
		/// <example>
		/// <p class="body">The following example demonstrates the use of the FindByValue method to find text in a WebCombo Cell.</p>
		/// <code>
		/// UltraGridCell cell = WebCombo1.FindByValue(myObject);
		/// </code>
		/// </example>
		public UltraGridCell FindByValue(object value)
		{
			UltraGridColumn col = null;
			if ( this.DataValueField != null)
			{
				col = this.rp.grid.Columns.FromKey(this.DataValueField);
			}
			else 
			{
				col = this.rp.grid.Columns[0];
			}

			if (col != null)
			{
				UltraGridCell cell = null;
				int i;
				// Each row's cell is looked up by DataValueField, and null matches null. When
				// nothing matches, the loop ends with i == Rows.Count and null is returned.
				// Example: with values 5, 7, 9, searching for 7 stops at i == 1.
				for( i = 0; i < this.Rows.Count ; i++ ) 
				{
					cell = this.Rows[ i ].Cells.FromKey( this.DataValueField );

					if ( cell != null )
						if ( ( cell.Value != null && cell.Value.Equals( value ) ) || cell.Value == null && value == null )
							break;
				}

				if ( i == this.Rows.Count )
					cell = null;

				return cell;				
			}

			return null;
		}
		#endregion // FindByValue

		#endregion // Key-based fields

		#endregion // Data properties

		#endregion // Columns

		#region FileName vars

		#region scriptandCommon

		/// <summary>
		/// Contains the path of the file. If not set it is resolved to a specific path
		/// in the resource dll.
		/// Client-side JavaScript file that contains the functionality for the WebCombo.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>JavaScriptFileName</b> is used to specify an alternative location for the
		/// client-side javascript file ig_WebCombo.js utilized by the WebCombo control.
		/// When not specified, the WebCombo control will attempt to resolve the correct location
		/// for the JavaScript file intelligently.
		/// </para>
		/// <para class="body">
		/// If you specify an alternative javascript file and the file is not found the client side functionality (ex. pager) will not work.
		/// </para>
		/// <para class="note">
		/// <b>Note: </b> 
		/// <i class="body">
		/// This is a server path. The server will not interpret Internet style "http:" paths properly. Absolute or relative paths are acceptable, 
		/// such as c:\\, or ~/, respectively.
		/// </i></para>
		/// <para class="body"></para>
		/// <para class="note">
		/// <b>Important: </b> 
		/// <i class="body">The current client must have <b>write</b> privledges on the resource specified by the path. </i></para>
		/// <para class="body"></para>
		/// </remarks>
		/// <seealso cref="JavaScriptFileNameCommon"/>
		/// <example>		
		/// <p><b>Property to set the script file name ig_Combo.js</b></p>
		/// <p class="body">The following example demonstrates the use of the JavaScriptFileName property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.JavaScriptFileName = "ig_Combo.js";
		/// </code>
		/// </example>
		[Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))]
		[LocalizedDescription("LD_WebCombo_P_JavaScriptFileName")]
		[LocalizedCategory("LC_JavaScript")]
		[DefaultValue( null )]
		[NotifyParentProperty(true)]
		public string JavaScriptFileName
		{
			get
			{
				return this.rp.JavaScriptFileName;
			}
			set
			{
				this.rp.JavaScriptFileName = value;
			}
		}

		/// <summary>
		/// Path to the common javascript file.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>JavaScriptFileNameCommon</b> is used to specify an alternative location for the
		/// client-side common javascript file utilized by the Infragistics WebCombo controls.
		/// When not specified, the WebCombo control will attempt to resolve the correct location
		/// for the JavaScript file intelligently.
		/// </para>
		/// <para class="body">
		/// If you specify an alternative javascript file and the file is not found the client side functionality (ex. pager) will not work.
		/// </para>
		/// <para class="note">
		/// <b>Note: </b> 
		/// <i class="body">This is a server path. The server will not interpret Internet style "http:" paths properly. Absolute or relative paths are acceptable, 
		/// such as c:\\, or ~/, respectively.</i></para>
		/// <para class="body">
		/// </para>
		/// <para class="note">
		/// <b>Important: </b> 
		/// <i class="body">The current client must have <b>write</b> privledges on the resource specified by the path. </i></para>
		/// <para class="body">
		/// </para>
		/// </remarks>
		/// <example>		
		/// <p><b>Property to set the file name ig_Common.js</b></p>
		/// <p class="body">The following example demonstrates the use of the JavaScriptFileNameCommon property in the WebCombo in the web page.</p>
		///	<code>		
		///	this.WebCombo1.JavaScriptFileNameCommon = "ig_Common.js";
		/// </code>
		/// </example>
		/// <seealso cref="JavaScriptFileName"/>
		[LocalizedDescription			( "LD_WebCombo_P_JavaScriptFileNameCommon" )]
		[LocalizedCategory				( "LC_JavaScript" )]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))]
		[DefaultValue( null )]
		[NotifyParentProperty(true)]
		public string JavaScriptFileNameCommon
		{
			get
			{
				return this.rp.JavaScriptFileNameCommon;
			}
			set
			{
				this.rp.JavaScriptFileNameCommon = value;
			}
		}
		#endregion // scriptandCommon

		#endregion

		#region DataSource

		/// <summary>
		/// The source of the data that is consumed by the control.
		/// </summary>
		/// <seealso cref="DataSourceID"/>
		/// <seealso cref="UltraGridColumn.DataType"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		[LocalizedDescription("LD_WebCombo_P_DataSource")]
		[Bindable(true)]
		[LocalizedCategory	 ("LC_Data")]
		[NotifyParentProperty(true)]
	    public object DataSource
		{
			get
			{
				this.EnsureChildControls();
				return this.rp.grid.DataSource;
			}
			set
			{
				this.EnsureChildControls();
				this.rp.grid.DataSource = value;
			}
		}

        /// <summary>
        /// The data source control on the page that is designed to provide the datasource for the bound grid.
        /// </summary>
		[IDReferenceProperty(typeof(DataSourceControl))]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WebCombo_P_DataSourceID")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public override string DataSourceID
		{
			get 
			{
				this.EnsureChildControls();
				return this.rp.grid.DataSourceID;
			}
			set
			{
				// The web designers may set the DataSourceID to "(None)" when it's supposed to be an empty string.
				if ( value == "(None)" )
				{
					base.DataSourceID = string.Empty;
				}
				else
				{   base.DataSourceID = value;
				}

				this.EnsureChildControls(); 
				// The grid receives the value after base has normalized it, so "(None)" never
				// reaches the grid.
				this.rp.grid.DataSourceID = base.DataSourceID;
			}
		}

        /// <summary>
        /// This property is used as a communications device between the underlying grid control internal
        /// to the control and the information about the data being bound.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string BoundDataSourceID
		{
			get
			{
				this.EnsureChildControls();
				return this.rp.grid.BoundDataSourceID;
			}
			set
			{
                this.EnsureChildControls();
                this.rp.grid.BoundDataSourceID = value;
            }
        }

		/// <summary>
		/// Used as a design-time datasourceid setting while navigating amongst the design surface. 
        /// This ensures that datasource information is not lost between round-tripping the design surface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string DesignDataSourceID
		{
			get
			{
				this.EnsureChildControls();
				return this.rp.grid.DesignDataSourceID;
			}
			set
			{
                this.EnsureChildControls();
                this.rp.grid.DesignDataSourceID = value;
            }
		}

		#endregion
		#region Fließtext Properties
		/// <summary>
		/// the DisplayValue property specifies the text to be displayed in the textbox of the collapsed WebCombo control.
		/// </summary>
		/// <value>DisplayValue is a string value in the textbox of the collapsed WebCombo control.  There is a risk
		/// involved in setting this property, because you are going to overwrite any value that is stored in the WebCombo textbox with this value.
		/// </value>
		/// <seealso cref="DataValue"/>
		/// <seealso cref="ClientSideEvents"/>
		/// <example>
		/// <p><b>Setting the SelectedIndex of the WebCombo</b></p>
		/// <p class="body">The following example demonstrates setting the SelectedIndex as well as DisplayValue of a WebCombo.</p> 
		/// <p class="code">JScript:</p>
		///	<code>
		/// //root directory of IG controls on web server
		///	WebCombo1.SelectedIndex = 2
		///	WebCombo.DisplayValue = "It works!"
		/// </code>
		/// </example>
		/// 
		[LocalizedDescription("LD_WebCombo_P_DisplayValue")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		public string DisplayValue
		{
			get
			{
				return rp.DisplayValue;
			}
			set
			{
				rp.DisplayValue = value;
			}
		}

		#endregion

		#region DataValue Properties

		#region DataValue
		/// <summary>
		/// Represents the value that is commited to the database after we
		/// move off of the selected row.
		/// </summary>
		/// <value>DataValue property is a string property that stores the value of the Value field in the row of the collapsed WebCombo control.  Essentially, the value that is in the Value column of the selected value will be the value stored in this property.
		/// </value>
		/// <seealso cref="DisplayValue"/>
		/// <seealso cref="EnableXmlHTTP"/>
		/// <example>
		/// <p><b>Retrieving the dataValue of the Webcombo</b></p>
		/// <p class="code">JScript: To retrieve the dataValue in the WebCombo Control property in your JScript file:</p>
		///	<code>
		/// void WebCombo1_SelectedRowChanged(Object sender, Infragistics.WebUI.WebCombo.SelectedRowChangedEventArgs e)
		///	{
		///		Response.Write( "Selected Index: " + e.CurrentSelectedRow.Index + " Selected Value: " + e.CurrentSelectedRow.Value + " <br> " );
		///	}
		/// </code>
		/// <p class="code">JScript: To set the dataValue property of the WebCombo Control in your JScript file:</p>
		///	<code>
		/// WebCombo1.DataValue = "My Chosen Value";
		/// </code>
		/// </example>
		[Browsable( false )]
		[LocalizedDescription("LD_WebCombo_P_DataValue")]
		[LocalizedCategory("LC_Data")]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		public object DataValue
		{
			get
			{
				return rp.DataValue;
			}
			set
			{
				rp.DataValue = value;
			}
		}

		#endregion // DataValue

		#region DataTextField
		/// <summary>
		/// Indicates which column will be displayed in the text box.
		/// </summary>
		/// <remarks>
		/// This property must be provided in order for the control to 
		/// successfully resolve which column in the table is the textual data.
		///
		/// To resolve the stored value, the text is returned, but 
		/// also the DataValueField can be subsequently utilized to resolve the 
		/// stored value.
		/// </remarks>
		/// <seealso cref="DataValueField"/>
		/// <seealso cref="DataValue"/>
		/// <seealso cref="DataTextField"/>
		/// <seealso cref="UltraGridColumn.IsReadOnly"/>
		/// <example>
		/// <p><b>Determining what cell was chosen from the WebCombo controls</b></p>
		/// <p class="body">The following example demonstrates obtaining the cell object from each WebCombo control in the Selected Row Changed event handler.</p> 
		/// <p class="code">JScript: Implementation of Selected Row Changed event handler</p>
		///	<code>
		/// void WebCombo1_SelectedRowChanged(Object sender, Infragistics.WebUI.WebCombo.SelectedRowChangedEventArgs e)
		///	{
		///		//the text
		///		TextBox1.Text = e.CurrentSelectedRow.Cells[2].Text;
		///	
		///		//retrieves the dataValue from the Value field from the anticipated row
		///		TextBox2.Text = WebCombo2.DataValue;
		///	
		///		//the text of the cell
		///		TextBox3.Text = e.CurrentSelectedRow.Cells[0].GetText;
		/// </code>
		/// </example>
		///
		[LocalizedDescription( "LD_WebCombo_P_DataTextField" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( null )]
		[Editor( "Infragistics.WebUI.WebCombo.ColumnsListEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty(true)]
		public string DataTextField
		{
			get
			{
				return rp.DataTextField;
			}
			set
			{
				rp.DataTextField = value;
			}
		}
		#endregion

		#region DataValueField
		/// <summary>
		/// Used to store the key of the column that represents that textual value.
		/// </summary>
		/// <remarks>
		/// The DataValueField is usually used to associate a key that references
		/// a textual description stored in the DataTextField. For example, a DataValueField
		/// may be set to the CustomerID column, and the DataTextField may be set to the 
		/// CustomerName. This will make the display textbox associated with the text of the customer, 
		/// and the actual stored value will actually be the CustomerID key returned by the SQL 
		/// code.
		/// </remarks>
		/// <seealso cref="DataTextField"/>
		/// <seealso cref="DataValue"/>
		/// <seealso cref="UltraGridColumn.IsReadOnly"/>
		/// <seealso cref="DataValueField"/>
		[LocalizedDescription( "LD_WebCombo_P_DataValueField" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( null )]
		[Editor( "Infragistics.WebUI.WebCombo.ColumnsListEditor, Pelvalio.WebUI.WebCombo.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty(true)]
		public string DataValueField
		{
			get
			{
				return this.rp.DataValueField;
			}
			set
			{
				this.rp.DataValueField = value;
			}
		}
		#endregion

		#endregion // DataValue Properties


		#region Setup Initialization
		/// <summary>
		/// Internal method that creates the child controls. Instantiates the UltraWebGrid control
		/// and sets up the layout object and initial properties. 
		/// </summary>
        protected virtual void CreateChildControls()
		{
			// The grid is created with ID "_Grid" and added as a child. The constructor calls this
			// method, so properties that forward to rp.grid work before Init.
			rp.grid = new Infragistics.WebUI.UltraWebGrid.UltraWebGrid("_Grid");
			rp.grid.DropDownCombo = true;
			this.Controls.Add(rp.grid);
			
			UltraGridLayout layout;
			layout = rp.grid.DisplayLayout;
			layout.ViewType = ViewType.Flat;
			layout.SelectTypeRowDefault = SelectType.Single;
            rp.grid.JavaScriptFileNameCommon = this.rp.JavaScriptFileNameCommon;
            
			layout.CellClickActionDefault = CellClickAction.RowSelect;

			Infragistics.WebUI.UltraWebGrid.ClientSideEvents ss;
			ss = layout.ClientSideEvents;
			// These names refer to functions in the combo's client script. Renaming either side
			// breaks mouse and key handling in the dropdown.
			ss.MouseOverHandler = "igcmbo_gridmouseover";
			ss.MouseUpHandler = "igcmbo_gridmouseup";
			ss.KeyDownHandler = "igcmbo_gridkeydown";
			ss.AfterRowActivateHandler = "igcmbo_gridrowactivate";

			// 100% makes the grid fill the dropdown container instead of sizing itself.
			Unit u = new Unit( 100, UnitType.Percentage );
			rp.grid.Width = u;
			rp.grid.Height = u;

            // Grid events are forwarded so that page handlers attach to the combo, not to the
            // inner grid.
            rp.grid.InitializeRow += new Infragistics.WebUI.UltraWebGrid.InitializeRowEventHandler(this.GridInitializeRowHandler);
            rp.grid.InitializeFooter += new Infragistics.WebUI.UltraWebGrid.InitializeFooterEventHandler(this.GridInitializeFooterHandler);
            rp.grid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.GridInitializeLayoutHandler);
            rp.grid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(this.GridInitializeDataSourceHandler);
            rp.grid.PageIndexChanged +=new Infragistics.WebUI.UltraWebGrid.PageIndexChangedEventHandler(this.GridPageIndexChangedHandler);
            rp.grid.XmlHTTPRequest +=new Infragistics.WebUI.UltraWebGrid.XmlHTTPRequestEventHandler(this.GridXmlHTTPRequestHandler);
            rp.grid.DataBound +=new EventHandler(this.GridDataBoundHandler);
		}
		#endregion // Setup Initialization

		#region HideDropDowns
		/// <summary>
		/// Indicates wether the combo should be hidden while they are sorting, 
		/// resizing columns, or movign columns.
		/// </summary>
		/// <example>
		/// <p><b>Setting the HideDropDown property</b></p>
		/// <p class="body">The following example demonstrates showing/hiding the dropdown using the HideDropDowns property in the WebCombo in the web page:</p>
		///	<code>		
		/// this.WebCombo1.HideDropDowns = false;
		/// </code>
		/// </example>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedDescription( "LD_WebCombo_P_HideDropDowns" )]
		[LocalizedCategory("LC_Behavior")]
		public bool HideDropDowns
		{
			get
			{
                return this.rp.HideDropDowns;
			}
			set
			{
				this.rp.HideDropDowns = value;
			}
		}
		#endregion // HideDropDowns

#region Create Custom Methods

		#region RaisePostBackEvent
		/// <summary>
		/// Processes the post back event raised by the client.
		/// </summary>
		/// <param name="eventArgument">Argument to the post back event.</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			// This clears the base DataBoundControl flag. It is separate from the IDataBindable
			// flag that LoadPostData and EnsureDataBound use.
			if ( this.Rows.Count > 0 )
				this.RequiresDataBinding = false;

			// string formats the arguments
			string[] args;
			// Exactly four parts separated by 0x02 are expected: event name, row index, data value
			// and display text. Example: "AfterSelChange", "2", "17", "Apple". Any other count is
			// ignored.
			args = eventArgument.Split( (char) 0x02 );

			if ( args == null ) return;

			if ( args.Length != 4 ) return;

			if ( args[ 0 ] == "AfterSelChange" )
			{
				UltraGridRow row = null;
				int selectedIndex;

				// A non-numeric index throws here. "-1" means no row and leaves the selection
				// untouched.
				selectedIndex = Convert.ToInt32( args[ 1 ] );

				if ( selectedIndex != -1 )
				{
					row = rp.grid.Rows[ selectedIndex ];

					//If we select a row, we want to select it and set the display value from the DataTextField
					if ( row != null )
					{
						// Both setters run. The SelectedIndex setter re-selects the row and, for a
						// non-editable combo, resets the text, so DisplayValue is set again
						// afterwards from the text cell.
						this.SelectedRow = row;
						this.SelectedIndex = row.Index;
						this.DisplayValue = this.SelectedCell.GetText();

						rp.grid.DisplayLayout.SelectedRows.Clear();
						rp.grid.DisplayLayout.SelectedRows.Add( row );
					}
					else
					{
						//so ensure that no rows are selected, reset selected row, and set selected index to -1
						rp.grid.DisplayLayout.SelectedRows.Clear();
						// When the index names no current row, the selection is cleared and the
						// value and text posted by the client are kept instead.
						this.SelectedRow = null;
						this.SelectedIndex = -1;

						//Postback information tells us what the DataValue is, lets write this 
						//to our control
						if( this.DataValueField != null && this.DataValueField.Length > 0)
						{
							try
							{
								UltraGridColumn col = Columns.FromKey(DataValueField);
								//Here we want to set the datavalue to the correct data type!
								if (col != null && col.DataType != null && col.DataType.Length > 0)
								{
									// The value is converted to the column's type. A missing
									// column or type throws into the catch below, which stores the
									// raw posted string.
									DataValue = col.ConvertToType(args[ 2 ]);
								}
								else
								{
                                    throw new Exception(SR.GetString("LE_NoDataFieldSet"));
								}
							}
                            catch(System.Exception)
							{
								DataValue = args[ 2 ];
							}
						}

						//if we have a display field  - initialize the display value to that value
						if( this.DataTextField != null && this.DataTextField.Length > 0)
						{
							// The posted text is applied only when a DataTextField is set;
							// otherwise the display text keeps whatever SelectedIndex left.
							DisplayValue = args[ 3 ];
						}
					}					
				}

				UltraGridCell cell = this.SelectedCell;
			}
		}
		#endregion

		#region LoadPostData

		/// <summary>
		/// Hashtable containing key/value pairs from the javascript coming from the client.
		/// </summary>
		internal Hashtable PostedData
		{
			get
			{
				// Created on first use, so lookups made before LoadPostData see an empty table
				// instead of null.
				if ( postedData == null )
					postedData = new Hashtable();

				return postedData;
			}
		}

		/// <summary>
		/// Loads the data from the javascript, and splits it into a postedData hash.
		/// </summary>
		/// <param name="postDataKey">Key that is passed in with the javascript, and is attached to the control name.</param>
		/// <param name="values">Values passed in from the postback.</param>
		public bool LoadPostData(string postDataKey, NameValueCollection values)
		{
			// Set first, so that Control_Load can tell on a postback that state came from the post
			// and skip its automatic binding.
			bLoadedPostData = true;

			// When rows are already present, the IDataBindable flag is cleared so that
			// EnsureDataBound does not bind again and replace them.
			if( this.Rows.Count > 0 )
				((IDataBindable)this).RequiresDataBinding = false;


			// The posted field name is ClientID with every underscore turned into 'x', so
			// "ctl00_Combo1" becomes "ctl00xCombo1". OnPreRender builds the name the same way, and
			// both must match or nothing posted is read back.
			rp.Name = this.ClientID;
			rp.Name = rp.Name.Replace("_", "x");
			_value = values[ rp.Name ];

			if ( _value != null && _value.Length > 0 )
			{
				//the oldselectedRow holds the old state of the SelectedRow
				this.OldSelectedRow = this.SelectedRow;

				// The posted value is split on the 0x02 character and read below as key/value
				// pairs. Example: the parts "Select", "3", "Value", "Apple" give
				// PostedData["Select"] = "3" and PostedData["Value"] = "Apple". An even number of
				// parts is expected.
				string[] args = _value.Split( new char[]{ (char) 0x02 } );

				// The down-level renderer's plain <select> posts one part, the chosen option's value
				// (the text of its row's DataValueField cell): that row is taken as selected, its text
				// as the display value.
				if ( args.Length == 1 )
				{
					UltraGridColumn valueCol = this.Columns.FromKey( DataValueField );
					UltraGridCell valueCell = valueCol == null ? null : valueCol.Find( args[ 0 ], false, false );
					UltraGridColumn textCol = this.Columns.FromKey( DataTextField );
					// Worked example: a single posted part "42" found in the DataValueField column
					// on row 5, whose text cell reads "Apple", becomes { "Select", "5", "Value",
					// "Apple" }. A value found in no row becomes { "Select", "-1", "Value", null
					// }.
					args = new string[]{ "Select", valueCell == null ? "-1" : valueCell.Row.Index.ToString(),
						"Value", valueCell == null ? null : ( textCol == null ? valueCell : valueCell.Row.Cells[ textCol.Index ] ).Text };
				}

				// The old display and data values are kept for the same comparison. They must be
				// read before the loop below overwrites rp.
				this.oldDisplayValue = rp.DisplayValue;
				this.oldDataValue = rp.DataValue;
				// create a hashtable accessed by key of changed value
				for ( int i = 0; i < args.Length; i += 2 )
				{
					// Every pair is recorded, including the keys handled below, so that
					// GridInitializeLayoutHandler and RaisePostDataChangedEvent can read them
					// later by name.
					PostedData[ args[ i ] ] = args[ i + 1 ];

					if ( args[ i ] == "Select" )
					{
						try
						{
							// An index that cannot be parsed is ignored, and the SelectedIndex
							// already held by rp stays in force.
							rp.SelectedIndex = int.Parse( args[ i + 1 ] );
						}
						catch(System.Exception)
						{
						}
					}
					else if ( args[ i ] == "Value" )
					{
						//This is so that the grid remains the same state, but the postback Data
						//will indicate what was typed by the user.
						rp.DisplayValue = args[ i + 1 ];
					}
					else if ( args[ i ] == "DataValue" )
					{
						//we must properly convert our data accordingly
						UltraGridColumn col  = this.Columns.FromKey(DataValueField);
						if (col != null)
						{
							// The value is converted to the DataValueField column's type, so that
							// FindByValue compares it against cell values of the same type.
							// Without such a column, the raw string is kept.
							rp.dataValue = col.ConvertToType(args[i + 1]);
						}
						else
						{
							rp.dataValue = args[ i + 1 ];
						}
					}
					else if( args[ i ] == "SelectWhere" )
					{
						//For correct XmlHTTP behaviour
						this.rp.grid.Bands[0].SelectWhere = args[ i + 1 ];
					}
				}

				// Returning true makes ASP.NET call RaisePostDataChangedEvent later in the
				// request. A missing or empty field returns false and skips that call.
				return true;
			}

			return false;
		}

		#endregion

		#region RaisePostDataChangedEvent
		/// <summary>
		/// Posts back the component.
		/// </summary>
		public virtual  void RaisePostDataChangedEvent()
		{
			// Settles the final selection from what LoadPostData stored, then raises
			// SelectedRowChanged. Only a posted "Select" key leads anywhere; without it, nothing
			// here changes.
			string args0;
			int selectedIndex = -1;
			string displayValue;

			args0 = null;
			selectedIndex = -1;
			displayValue = null;

			string oldDisplayValue;
			
			// A null old value is read as empty, so that a first post carrying empty text does not
			// count as a change.
			oldDisplayValue = this.oldDisplayValue;

			//Initialize the old display value if it is not
			//initialized
			if(oldDisplayValue == null)
				oldDisplayValue = string.Empty;

			UltraGridRow oldSelectedRow = this.OldSelectedRow;
			UltraGridRow curSelectedRow = null;

			//the posted selection is in the PostedData hashtable
			if ( PostedData[ "Select" ] != null ) 
			{
				args0 = "Select";
				selectedIndex = Convert.ToInt32( ( string ) PostedData[ "Select" ] );		
				displayValue = ( string ) PostedData[ "Value" ];
				// The posted index picks the candidate row. That row is accepted as it is only
				// when the check below holds.
				curSelectedRow = rp.grid.Rows[ selectedIndex ];
			}	

			if ( args0 == "Select" )
			{
				//trust the posted row when the combo is not editable or its text matches the posted value
				if ( curSelectedRow != null &&
					(!this.Editable || this.rp.DataTextField == null || this.rp.DataTextField.Length == 0 || curSelectedRow.Band.Columns.FromKey(this.rp.DataTextField) == null || curSelectedRow.GetCellText(curSelectedRow.Band.Columns.FromKey(this.rp.DataTextField)) == displayValue || curSelectedRow.Cells.FromKey(this.rp.DataTextField).GetText() == displayValue) )
				{
					// The row is accepted when the combo is not editable, has no usable
					// DataTextField, or its text equals the posted text. An editable combo whose
					// typed text no longer matches the posted row goes to the lookup below
					// instead.
					this.SelectedRow = curSelectedRow;
					this.SelectedIndex = curSelectedRow.Index;
					rp.grid.DisplayLayout.SelectedRows.Clear();
					rp.grid.DisplayLayout.SelectedRows.Add( curSelectedRow );
				}
				else
				{
					UltraGridCell cell;

					//look up the row by the posted key value, or else by the typed text
					object keyFieldValue = null;

					// The lookup uses the posted DataValue when one was posted and DataValueField
					// is non-null; otherwise it uses the typed text in the DataTextField column.
					// Example: in an editable combo, typing "Apple" over row 3's "Apricot" selects
					// the row whose text is "Apple", if there is one.
					if((this.rp.DataValueField != null && this.rp.DataValueField.Length >= 0 && this.PostedData["DataValue"] != null) || (this.rp.DataTextField != null && this.rp.DataTextField.Length >= 0))
					{
						cell = null;
						keyFieldValue = null;
						if(this.rp.DataValueField != null && this.rp.DataValueField.Length >= 0 && this.PostedData["DataValue"] != null)
						{
							UltraGridColumn col = this.Columns.FromKey(this.rp.DataValueField);
							if(col != null)
							{
								// When no column matches, keyFieldValue stays null, and
								// FindByValue then looks for a row whose value cell is null.
								keyFieldValue = col.ConvertToType((string)this.PostedData["DataValue"]);
							}

							cell = FindByValue(keyFieldValue);
						}
						else
						{
							cell = FindByText(displayValue);
						}


						if(cell != null)
						{
							//if we can find the right cell, we select that row.
							this.SelectedRow = cell.Row;
							this.SelectedIndex = cell.Row.Index;
						}
						else
						{
							//set the value to be the keyfieldvalue
							this.SelectedRow = null;
							// On no match the selection is cleared, and the posted key still
							// becomes DataValue, so a value that is not in the list reaches the
							// server-side value.
							this.SelectedIndex = -1;

							//a value that is not in the list clears the textbox portion when not editable
							if(!this.rp.Editable)
								displayValue = null;

							rp.dataValue = keyFieldValue;
						}
					}
				}

				// The typed text is kept in rp only when it will survive the round trip, that is,
				// through view state or XmlHTTP.
				if ( this.EnableViewState || this.EnableXmlHTTP )
					rp.DisplayValue = displayValue;

				UltraGridCell cell2 = this.SelectedCell;

				//treat empty string and null display values alike
				if( oldDisplayValue == string.Empty && displayValue == null)
				{
					// Example: an old text of "" and a post carrying no "Value" key (null) would
					// otherwise compare as different and raise SelectedRowChanged with nothing
					// changed.
					displayValue = string.Empty;
				}

				if( oldDisplayValue == null && displayValue == string.Empty)
				{
					displayValue = null;
				}


				//Column: try to set the datavalue to the values in the row.
				UltraGridColumn col2 = null;
				// DataValue is taken from the posted row's DataValueField cell, or from its first
				// cell when no DataValueField is set. When there are no columns at all, both the
				// display and data values are cleared.
				if(this.rp.DataValueField != null && this.rp.DataValueField.Length > 0)
				{
					col2 = Rows.Band.Columns.FromKey(this.rp.DataValueField);
				}
				else if (Rows.Band.Columns.Count > 0)
				{
					col2 = Rows.Band.Columns[ 0 ];
				}

				if(curSelectedRow != null && col2 != null)
				{
					rp.DataValue = curSelectedRow.Cells[col2.Index].Value;
				}
				else if(col2 == null)
				{
					rp.DisplayValue = "";
					rp.DataValue = null;
				}

				//the event fires when the selected row changes or when the display value changes.
				if ( ( oldDisplayValue != displayValue && selectedIndex > -1 ) || oldSelectedRow != this.SelectedRow )
				{
					// cell2 was read after SelectedRow was settled, so it is the text cell of the
					// final selection.
					this.OnSelectedRowChanged(curSelectedRow, cell2);
				}
			}
		}
		#endregion 

		#region OnSelectedRowChanged

		/// <summary>
		/// Raises the SelectedRowChanged event.
		/// </summary>
		/// <param name="row">New selected row object.</param>
		/// <param name="cell">New selected cell object.</param>
		public virtual void OnSelectedRowChanged(UltraGridRow row, UltraGridCell cell)
		{
			if ( this.SelectedRowChanged != null )
			{
				this.SelectedRowChanged( this, new SelectedRowChangedEventArgs(row, cell));
			}		
		}
		#endregion SelectedRowChanged

		#region OnInitializeDataSource

		private bool firstTimeInit = true;

		/// <summary>
		/// Raises the InitializeDataSource event.
		/// </summary>
		/// <returns>True when the data binding should not take place.</returns>
		public virtual bool OnInitializeDataSource()
		{
			// if bound using a DataSourceID, don't do anything
			if ( this.IsBoundUsingDataSourceID )
				return false;

			// After the first uncancelled call, later calls raise neither OnDataBinding nor the
			// event. They return false (the caller goes on binding) when a handler exists, and
			// true when none does.
			if ( ! firstTimeInit )
			{
				return InitializeDataSource == null;
			}

			// OnDataBinding is raised here, before the handler runs. bOnDataBindingFired then
			// stops DataBind from raising it a second time.
			this.OnDataBinding(EventArgs.Empty);

			bOnDataBindingFired = true;

			if ( InitializeDataSource != null )
			{
				WebComboEventArgs e = new WebComboEventArgs(this);
				
				InitializeDataSource(this, e);
			
				if ( !e.Cancel )
				{
					// A cancelling handler leaves firstTimeInit set, so the next call raises the
					// event again.
					firstTimeInit = false;
				}

				return e.Cancel;				
			}

			// With no handler, true tells the caller not to bind on this path; Control_Load treats
			// true as "skip DataBind".
			return true;
		}

		internal bool InitializeDataSourceHandled()
		{
			return InitializeDataSource != null;
		}

		#endregion

		#region DataBind()
		/// <summary>
		/// This method binds the control with the underlying data.
		/// </summary>
		public override void DataBind()
		{
			this.EnsureChildControls();

			// OnDataBinding is skipped when OnInitializeDataSource already raised it in this
			// cycle. The flag is then reset so that the next DataBind raises it again.
			if ( !bOnDataBindingFired )
				base.OnDataBinding(EventArgs.Empty);
			
			bOnDataBindingFired = false;
			// Tracking starts before the bind, so that changes made by the bind are recorded in
			// view state.
			TrackViewState();

			if ( this.IsBoundUsingDataSourceID )
			{
				// Before a rebind, a non-editable combo drops its text and the selection is
				// cleared, since row indexes from the old data no longer apply.
				if ( !Editable )
					DisplayValue = null;
		
				SelectedIndex = -1;

				// remove the default placeholder column before binding
				if ( this.Columns.Count == 1 ) 
				{
					// A lone placeholder column (no caption or the default one, and no
					// BaseColumnName) is removed so that the bind can generate columns from the
					// data. A single user-defined column is kept.
					if( this.Columns[0].Header.Caption == null || this.Columns[0].Header.Caption.Length == 0 || this.Columns[ 0 ].Header.Caption == SR.GetString("DefaultColumnHeaderText"))
					{
						if (Columns[0].BaseColumnName == null || Columns[0].BaseColumnName.Length == 0)
						{
							Columns.Clear();							
						}
					}
				}

				if(rp.grid.Bands.Count > 0)
				{
					// BaseTableName goes to the band before binding and is copied back afterwards,
					// so that DropDownLayout holds whatever name the bind settled on.
					rp.grid.Bands[0].BaseTableName = this.DropDownLayout.BaseTableName;
				}

				rp.grid.DataBind();

				if(rp.grid.Bands.Count > 0)
				{
					this.DropDownLayout.BaseTableName = rp.grid.Bands[0].BaseTableName;
				}

				// The prompt row is inserted after binding because binding replaces the rows.
				AddPrompt();
			} 
			else
			{
				// These are the same steps as the DataSourceID branch, for a DataSource object.
				// The two branches must change together.
				if (DataSource != null)
				{
					if ( !Editable )
						DisplayValue = null;
		
					SelectedIndex = -1;

					// remove the default placeholder column before binding
					if ( this.Columns.Count == 1 ) 
					{
						if( this.Columns[0].Header.Caption == null || this.Columns[0].Header.Caption.Length == 0 || this.Columns[ 0 ].Header.Caption == SR.GetString("DefaultColumnHeaderText"))
						{
							if (Columns[0].BaseColumnName == null || Columns[0].BaseColumnName.Length == 0)
							{
								Columns.Clear();							
							}
						}
					}

					if(rp.grid.Bands.Count > 0)
					{
						rp.grid.Bands[0].BaseTableName = this.DropDownLayout.BaseTableName;
					}

					rp.grid.DataBind();

					if(rp.grid.Bands.Count > 0)
					{
						this.DropDownLayout.BaseTableName = rp.grid.Bands[0].BaseTableName;
					}

					AddPrompt();
				}

				// default column when no datasource is set
				if ( DataSource == null || DummyData)
				{
					// With no data, the grid is reduced to a single empty placeholder column. This
					// is skipped on the design surface.
					if(rp.grid.Bands.Count > 0 && !IsDesign)
					{
						UltraGridColumn col = null;

						// Extra bands and columns are removed only when AutoGenerateColumns is on;
						// otherwise user-defined columns are kept and col stays null.
						if( this.DropDownLayout.AutoGenerateColumns )
						{
							// clear all bands in layout but root...
							while( rp.grid.Bands.Count > 1 )
							{
								rp.grid.Bands.RemoveAt(1);
							}

							// clear all columns but first...
							while( rp.grid.Bands[ 0 ].Columns.Count > 1 )
							{
								rp.grid.Bands[ 0 ].Columns.RemoveAt(1);
							}

							col = rp.grid.Bands[ 0 ].Columns[ 0 ];

							rp.grid.Bands[ 0 ].BaseTableName = string.Empty;
							rp.grid.Bands[ 0 ].Key = string.Empty;
							rp.grid.Bands[ 0 ].SelectWhere = string.Empty;
							// The posted filter is dropped as well, so that
							// GridInitializeLayoutHandler does not put it back on the emptied
							// band.
							PostedData.Remove("SelectWhere");
						}

						if(col != null && col.Header != null && col.Header.Caption != null)
						{
							// The default caption set here is what Control_Load and DataBind
							// recognize as the placeholder column.
							col.Header.Caption = SR.GetString("DefaultColumnHeaderText");
							
							rp.grid.Bands[ 0 ].Columns[ 0 ].BaseColumnName = string.Empty;
							rp.grid.Bands[ 0 ].Columns[ 0 ].Key = string.Empty;
						}

						// With no data, no value can be selected, so DataValue is cleared; the
						// text survives only for an editable combo.
						DataValue = null;
						if(!Editable)
							DisplayValue = null;
					}
				}
			}
			
			// Marks the child controls as created, so that later EnsureChildControls calls do not
			// build them again.
			this.ChildControlsCreated = true;
		}
		#endregion

		#region AddPrompt
		/// <summary>
		/// Internal method that adds the value list prompt row for combos embedded in a parent grid.
		/// </summary>
		internal void AddPrompt()
		{
			if( this.rp == null )
				return;

			if ( this.rp.grid == null ) 
				return;
			
			string gridId;
			string bandIndex, columnIndex;
			int bidx = -1, cidx = -1;

			// The prompt text is read once from the parent grid column's ValueList and kept in
			// prompt; later calls reuse it.
			if( prompt.Length == 0 )
			{
				gridId = this.Attributes["ParentWebGridId"];
				bandIndex = this.Attributes["ParentBandIndex"];
				columnIndex = this.Attributes["ParentColumnIndex"];

				// Without ParentWebGridId or ParentColumnIndex, the combo is not embedded in a
				// grid and no prompt is added.
				if( gridId == null || columnIndex == null )
					return;

				bidx = -1;
				cidx = -1;
			

				try
				{
					// A missing or unparsable index leaves -1 in place.
					bidx = int.Parse( bandIndex );
					cidx = int.Parse( columnIndex );
				}
				catch( System.ArgumentNullException )
				{ }
				catch( System.FormatException )
				{ }
				catch( System.OverflowException )
				{ }

				Infragistics.WebUI.UltraWebGrid.UltraWebGrid grid;
				grid = GetGridById( gridId );

				if(grid == null || grid.Bands[bidx] == null || grid.Bands[bidx].Columns[cidx] == null || 
					!grid.Bands[bidx].Columns[cidx].HasValueList || grid.Bands[bidx].Columns[cidx].ValueList.Prompt == null ||
					grid.Bands[bidx].Columns[cidx].ValueList.Prompt.Length == 0)
				{
					return;				
				}

				prompt = grid.Bands[bidx].Columns[cidx].ValueList.Prompt;
			}	

			// The prompt goes into the DataTextField column, or into the first column when no such
			// column exists.
			int idx = 0;

			if(  this.DataTextField != null && this.rp.grid.Columns.FromKey(DataTextField) != null )
			{
				idx = this.rp.grid.Columns.FromKey(DataTextField).Index;
			}
			
			// The prompt row is inserted at the top only when the first row does not already hold
			// the prompt, so repeated binds do not stack prompt rows. Example: three columns with
			// DataTextField at index 1 give a new row with cells null, prompt, null.
			if ( this.rp.grid.Rows.Count == 0 || this.rp.grid.Rows[0].Cells[idx].Value == null || this.rp.grid.Rows[0].Cells[idx].Value.ToString() != prompt)
			{
				UltraGridRow row = new UltraGridRow();

				for( int i = 0; i < this.rp.grid.Columns.Count ; i++ )
				{
					row.Cells.Add( new UltraGridCell() );
				}
		
				row.Cells[ idx ].Value = prompt;
				this.rp.grid.Rows.Insert( 0, row );
			}
		}
		#endregion

		#region GetGridById
		/// <summary>
		/// Method to get a reference to an UltraWebGrid control by Id. Used
		/// in conjunction with ValueList controls embedded in the UltraWebGrid.
		/// </summary>
		/// <param name="id">ID of the requested control.</param>
		/// <returns>Ultragrid control referenced by the id.</returns>
		internal Infragistics.WebUI.UltraWebGrid.UltraWebGrid GetGridById(string id)
		{
			Control control;

			// The id is resolved from the page. Returns null when the id names nothing or a
			// control that is not a grid.
			control = this.Page.FindControl(id);

			if ( control is Infragistics.WebUI.UltraWebGrid.UltraWebGrid ) 
			{
				return (Infragistics.WebUI.UltraWebGrid.UltraWebGrid)control;
			}
			
			return null;
		}
		#endregion

#endregion



#region Databind properties
		#region DataMember
		/// <summary>
		/// Gets or sets the data member that will be bound in the control.
		/// </summary>
		/// <remarks>DataMember will be a <b>String</b> value that indicates the table that you will be using in your Database.  This property
		/// is projected to the underlying base control.
		/// </remarks>
		[LocalizedDescription("LD_WebCombo_P_DataMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Windows.Forms.Design.DLL", typeof(UITypeEditor))]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		public string DataMember
		{
			get
			{
				this.EnsureChildControls();

				return rp.grid.DataMember;
			}
			set
			{
                this.EnsureChildControls();

                rp.grid.DataMember = value;
				// The data member also becomes band 0's BaseTableName.
				rp.grid.Bands[ 0 ].BaseTableName = value;
			}
		}
		#endregion

		#endregion


        #region ICanDropDown Members

        bool ICanDropDown.DropDownVisible
        {
            get { return this.rp._showDesignTimeDropDown;  }
            set { this.rp._showDesignTimeDropDown = value; }
        }
        #endregion

        #region IProvideDesignTimeHtml Members

        string Infragistics.WebUI.Design.IProvideDesignTimeHtml.GetDesignTimeHtml()
        {
            RenderDHTMLCombo renderer = new RenderDHTMLCombo(rp);
            rp.combo = this;
            this.EnsureChildControls();
            // Binds before rendering so that the designer shows the placeholder or dummy data,
            // always with the DHTML renderer.
            this.DataBind();
            StringBuilder sb = new StringBuilder();

            HtmlTextWriter sw = new HtmlTextWriter(new StringWriter(sb));

            renderer.Render(sw);

            return sb.ToString();
        }
        #endregion

		#region Renderer
		/// <summary>
		/// Returns an instance of a rendered given the
		/// current browser and version.
		/// </summary>
		/// <returns>Renderer object.</returns>
		private ComboRendererBase Renderer
		{
			get 
			{
				if ( renderer == null)
				{
					// The renderer is chosen once per control instance, from the browser of the
					// first request that renders it.
					renderer = getRenderer() ;
				}
				
				return renderer;
			}
		}
		
		#endregion Renderer

		#region AddAttributesToRender
		/// <summary>
		/// Adds the attributes to the grid.
		/// </summary>
		/// <param name="writer">Writer object that the grid will be rendered upon.</param>
		protected override void AddAttributesToRender( System.Web.UI.HtmlTextWriter writer)
		{
		}
		#endregion // AddAttributesToRender

		#region InitializeCombo
		/// <summary>
		/// Method called when the control is initialized. This method 
		/// initializes tentative combo settings that need to be valid.
		/// </summary>
		private void InitializeCombo()
		{
			rp.combo = this;
			bool specialSettings = false;

			// A null Version marks a combo that has not been set up yet. Version "4.00", a 325 x
			// 130 px dropdown and, without app styling, the built-in grid appearance are applied
			// once. After Version holds a value, these defaults are not reapplied.
			if ( this.Version == null )
			{
				this.Version = "4.00";
				specialSettings = true;
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["Version"], null, "4.00");

				//Set initial DropdownWidth and DropdownHeight when the combo is first put onto the designsurface.
				if(this.DropDownLayout.DropdownWidth.IsEmpty)
					this.DropDownLayout.DropdownWidth = new Unit("325px");

				if(this.DropDownLayout.DropdownHeight.IsEmpty)
					this.DropDownLayout.DropdownHeight = new Unit("130px");

				if (!EnableAppStylingResolved)
				{
					InitializeComboAppearance();
				}

                this.RaiseComponentChanged();
			}

			// initialize tentative width and height values
			Unit cw = this.Width;
			// Empty sizes get 200 x 22 px, the same values as the DefaultValue attributes. Sizes
			// that are already set are copied into rp.Style.
			if ( cw.IsEmpty )
			{			
				this.Width = Unit.Pixel( 200 );
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["Width"], Unit.Empty, this.Width);
            }
            else
            {
                this.rp.Style.Width = this.Width;
            }

			Unit ch = this.Height;
			if ( ch.IsEmpty )
			{
				this.Height = Unit.Pixel( 22 );
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["Height"], Unit.Empty, this.Height);
            }
            else
            {
                this.rp.Style.Height = this.Height;
            }

			// Initialize non-default style properties
			if ( !EnableAppStylingResolved )
            {
                // Only during that first setup do empty colors and borders get defaults, and set
                // ones get copied into rp.Style. The defaults match SetDefaultStyleSettings.
                if (specialSettings)
                {
                    // Use Base/Parent properties
                    Color bc = this.BorderColor;
                    if (bc.IsEmpty)
                    {
                        this.BorderColor = Color.Silver;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderColor"], Color.Empty, this.BorderColor);
                    }
                    else
                    {
                        this.rp.Style.BorderColor = this.BorderColor;
                    }

                    if (this.BorderStyle == BorderStyle.NotSet)
                    {
                        this.BorderStyle = BorderStyle.Solid;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderStyle"], BorderStyle.NotSet, this.BorderStyle);
                    }
                    else
                    {
                        this.rp.Style.BorderStyle = this.BorderStyle;
                    }

                    if (this.BorderWidth.IsEmpty)
                    {
                        this.BorderWidth = Unit.Pixel(1);
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BorderWidth"], Unit.Empty, this.BorderWidth);
                    }
                    else
                    {
                        this.rp.Style.BorderWidth = this.BorderWidth;
                    }

                    Color bc2 = this.BackColor;
                    if (bc2.IsEmpty)
                    {
                        this.BackColor = Color.White;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["BackColor"], Color.Empty, this.BackColor);
                    }
                    else
                    {
                        this.rp.Style.BackColor = this.BackColor;
                    }

                    Color fc = this.ForeColor;
                    if (fc.IsEmpty)
                    {
                        this.ForeColor = Color.Black;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ForeColor"], Color.Empty, this.ForeColor);
                    }
                    else
                    {
                        this.rp.Style.ForeColor = this.ForeColor;
                    }

                    Color sbc = this.SelBackColor;
                    if (sbc.IsEmpty)
                    {
                        this.SelBackColor = Color.DarkBlue;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelBackColor"], Color.Empty, this.SelBackColor);
                    }

                    Color sfc = this.SelForeColor;
                    if (sfc.IsEmpty)
                    {
                        this.SelForeColor = Color.White;
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["SelForeColor"], Color.Empty, this.SelForeColor);
                    }
                }
            }

			// confer XmlHTTP value
			rp.EnableXmlHTTP = EnableXmlHTTP;

			// the load on demand script needs the common script file
			rp.grid.JavaScriptFileNameCommon = this.rp.JavaScriptFileNameCommon;

			// ensure that we have at least one band
			if ( this.rp.grid.Bands.Count == 0 ) 
				this.rp.grid.Bands.Add( new UltraGridBand() );

			// The placeholder column is added only when there is no page or the request is not a
			// postback.
			if(this.Page == null || !this.Page.IsPostBack)
			{
				if ( this.rp.grid.Bands[ 0 ].Columns.Count == 0 ) 
				{
					rp.grid.Bands[ 0 ].Columns.Add( new UltraGridColumn() ) ;
					rp.grid.Bands[ 0 ].Columns[ 0 ].IsBound = true;
				}
			}

			// A combo carrying a ValueList attribute passes its text and value field names to the
			// grid through DisplayLayout.Tag, text first.
			string strValList = this.Attributes["ValueList"];
			if( strValList != null )
			{
				string[] tags = new string[2];
				tags[0] = DataTextField;
				tags[1] = DataValueField;
				this.rp.grid.DisplayLayout.Tag = tags;
			}

			// The grid's pager is replaced by one tied to this combo. Tracking is switched on
			// before CopyFrom, so that the copied settings are recorded in view state just as the
			// original ones were.
			Pager pager = new Pager();
			if(((IStateManager)this.rp.grid.DisplayLayout.Pager).IsTrackingViewState)
				pager.TrackViewState();
			pager.Combo = this;
			pager.CopyFrom(this.rp.grid.DisplayLayout.Pager);
			this.rp.grid.DisplayLayout.setPager(pager);
			
			// This is the name of the client script function that receives XmlHTTP responses, and
			// it must exist in the combo script.
			this.rp.grid.DisplayLayout.ClientSideEvents.XmlHTTPResponseHandler = "igcmbo_XmlHTTPResponse";
		}
		#endregion

		#region InitializeComboAppearance
		/// <summary>
		/// Method called to initialize the appearance of the control. Several properties
		/// are initialized to custom values.
		/// </summary>
		private void InitializeComboAppearance()
		{
			UltraGridLayout layout;
			layout = this.rp.grid.DisplayLayout;
			layout.BorderCollapseDefault = BorderCollapse.Separate;
			layout.RowHeightDefault = new Unit("20px");
			layout.FrameStyle.Cursor = Cursors.Hand;
			layout.FrameStyle.BackColor = Color.Silver;
			layout.FrameStyle.BorderStyle = BorderStyle.Ridge;
			layout.FrameStyle.BorderWidth = Unit.Pixel(2);
			this.rp.grid.Font.Name = "Verdana";
			this.rp.grid.Font.Size = new FontUnit("10pt");
			layout.SelectedRowStyleDefault.ForeColor = Color.White;
			layout.SelectedRowStyleDefault.BackColor = Color.DarkBlue;

			Unit borderUnit;
			Unit zeroUnit;

			borderUnit = new Unit("1px");
			zeroUnit = new Unit("0px");
			layout.RowStyleDefault.BackColor = Color.White;
			layout.RowStyleDefault.BorderColor = Color.Gray;
			layout.RowStyleDefault.BorderStyle = BorderStyle.Solid;
			layout.RowStyleDefault.BorderWidth = borderUnit;
			layout.RowStyleDefault.BorderDetails.WidthLeft = zeroUnit;
			layout.RowStyleDefault.BorderDetails.WidthTop = zeroUnit;
			layout.HeaderStyleDefault.BackColor = Color.LightGray;
			layout.HeaderStyleDefault.BorderStyle = BorderStyle.Solid;
			layout.HeaderStyleDefault.BorderDetails.ColorLeft = Color.White;
			layout.HeaderStyleDefault.BorderDetails.ColorTop = Color.White;
			layout.HeaderStyleDefault.BorderDetails.WidthLeft = borderUnit;
			layout.HeaderStyleDefault.BorderDetails.WidthTop = borderUnit;
		}
		#endregion

		#region OnPreRender
		/// <summary>
		/// Base control OnPreRender event. Adds the common and control specific JS files.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// Must build the same posted-field name as LoadPostData.
			rp.Name = this.ClientID;
			rp.Name = rp.Name.Replace("_", "x");

			rp.UniqueID = this.UniqueID;

			// Tells the client script whether a server-side SelectedRowChanged handler is
			// attached.
			if ( this.SelectedRowChanged != null )
				rp.SelectedRowChangedEvent = true;
			else
				rp.SelectedRowChangedEvent = false;

			// Postback support
			this.Page.RegisterRequiresPostBack(this);
			// Registers the postback script that the client needs to reach RaisePostBackEvent.
			// RegisterRequiresPostBack above makes LoadPostData run on every postback.
			this.Page.GetPostBackEventReference(this);
			
			if ( !IsDesign ) 
			{
	            //Keep reference to the common script file for client-side use
				Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, this.Page, this.rp.JavaScriptFileNameCommon);

				string jsResourcePath = JavaScriptFileNameResourcePath;
									
				Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(null, jsResourcePath, 
					rp.JavaScriptFileName, JS_FileNameDef, this, "IGWebComboJS",typeof(WebCombo));
			}
			if ( rp.grid != null ) 
			{
				// XmlHTTP mode switches the grid to XML browser level and XML load on demand.
				// Otherwise both are set back to their defaults on each render.
				if(this.EnableXmlHTTP)
				{
					rp.grid.Browser =BrowserLevel.Xml;
					rp.grid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
				}
				else
				{	rp.grid.Browser =BrowserLevel.Default;
					rp.grid.DisplayLayout.LoadOnDemand = LoadOnDemand.NotSet;
				}
			}

			// The base OnPreRender runs after the grid is configured, and app styling handles its
			// pre-render last.
			base.OnPreRender (e);
			
			this.WebAgent.HandleAppStylingPreRender();
		}

		#endregion // OnPreRender

		#region Render

		/// <summary>
		/// Method called to get the HTML of the combo, written to the HtmlTextWriter
		/// object.
		/// </summary>
		/// <param name="output">Writer used to stream HTML back to client.</param>
		protected override void Render(HtmlTextWriter output)
		{
			this.EnsureChildControls();
			rp.combo = this;

			// All output goes through the writer returned by WebAgent, so app styling applies to
			// everything the renderer writes.
			HtmlTextWriter htmlWriter = this.WebAgent.HandleInitRender(output);

			// Output appropriate CSS class name
			this.WebAgent.HandleAppStylingRender(htmlWriter);

			Renderer.Render(htmlWriter);

			WebAgent.HandlePostRender();
		}
		#endregion

		#region getRenderer
		/// <summary>
		/// Returns the renderer for the current browser and version.
		/// </summary>
		/// <returns>Renderer object.</returns>
		private ComboRendererBase getRenderer()
		{
			// The design surface always gets the DHTML renderer.
			if ( IsDesign )
			{
				return new RenderDHTMLCombo( rp );		
			}

			string browser = this.Page.Request.Browser.Browser;
			int majorVersion = this.Page.Request.Browser.MajorVersion;

			// Two of the browser names get DHTML only from major version 5, and the third at any
			// version. Every other browser, including unknown ones, gets the down-level renderer,
			// whose single-part post LoadPostData handles.
			switch ( browser )
			{
				case "IE":
				case "Netscape":
					if ( majorVersion >= 5 )
						renderer = new RenderDHTMLCombo( rp );
					else
						renderer = new RenderDownLevelCombo( rp );
					break;

				case "Firefox":
					renderer = new RenderDHTMLCombo( rp );
					break;

				default:
					renderer = new RenderDownLevelCombo( rp );
					break;
			}

			return renderer;
		}
		#endregion

		#region Client
		/// <summary>
		/// Returns information about the client machine.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal ClientMachine Client
		{
			get
			{
				if ( _Client == null )
					_Client = new ClientMachine();

				// Values are filled on every access until the client reports ready, and never at
				// design time.
				if ( !_Client.IsReady && !IsDesign )
					_Client.FillValues(this);

				return _Client;
			}
		}
		#endregion

		#endregion
	}
}
