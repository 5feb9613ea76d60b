/*
 * Runtime handler for a WebDialogWindow: it names the client scripts and client type, describes
 * the app-styling roles, and writes client-only settings for the header buttons, resizer and modal
 * background. On postback it compares the window's size, position and state before and after
 * client changes are loaded, and queues "Resize", "Move" and "State" pairs in EventList.
 * RaisePostDataChangedEvent later turns each queued pair into a call on the control. Header and
 * ContentPane client state are saved and loaded as a pair, always Header first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Handles the runtime processing of the WebDialogWindow control.
	/// </summary>
	internal class DialogWindowBot : RunBot
	{
		private WebDialogWindow _dialogWindow;
		#region Constructor

		public DialogWindowBot( IControlMain iControlMain )
			: base( iControlMain )
		{
			// Set by an "as" cast, so it is null when the owner is not a WebDialogWindow; every
			// member below reads it without a check.
			_dialogWindow = iControlMain as WebDialogWindow;
		}

		#endregion //Constructor

		#region Base class overrides

		#region PopulateScriptDescriptor

		internal protected override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);

			// The client object is registered under the control's ID and created as the
			// client-side WebDialogWindow type.
			descriptor.Name = Control.ID;
			descriptor.Type = "Infragistics.Web.UI.WebDialogWindow";
		}

		#endregion //PopulateScriptDescriptor

		#region RegisterScripts

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			// Every script below is an embedded resource of this same assembly.
			string assemblyName = this.GetType().Assembly.FullName;

			// Create scripts for adding resize functionality.
			scriptReferences.Add(new ScriptReference() { Assembly = assemblyName, Name = FrameworkAssemblyRef.IsDebug ?
				"Infragistics.Web.UI.SharedScripts.igResizeBehavior.js" : "Infragistics.Web.UI.SharedScripts_obf.igResizeBehavior.js" });

			// For each script, FrameworkAssemblyRef.IsDebug picks one of two resource names.
			scriptReferences.Add(new ScriptReference() { Assembly = assemblyName, Name = FrameworkAssemblyRef.IsDebug ?
				"Infragistics.Web.UI.LayoutControls.WebDialogWindow.js.igDialogWindow.js" : "Infragistics.Web.UI.LayoutControls.WebDialogWindow.js_obf.igDialogWindow.js" });

			scriptReferences.Add(new ScriptReference() { Assembly = assemblyName, Name = FrameworkAssemblyRef.IsDebug ? 
				"Infragistics.Web.UI.SharedScripts.igLayoutPane.js" : "Infragistics.Web.UI.SharedScripts_obf.igLayoutPane.js" });
		}
		#endregion // RegisterScripts

		#region AppStyleInfo

		/// <summary>
		/// Provides access to the AppStyleInfo for use with AppStyling.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			// control roles
			RoleInfo[] roles = new RoleInfo[]
			{
				new RoleInfo( "Control", 0 ), 
				new RoleInfo( "HeaderArea", 9 ), 
				new RoleInfo( "BodyContent", -1 ), 
				new RoleInfo( "HeaderButton", -1 ), 
				new RoleInfo( "HeaderButtonArea", -1 ), 
				new RoleInfo( "HeaderImage", -1 ), 
				new RoleInfo( "HeaderCaption", -1 ),
				new RoleInfo( "ModalBackground", -1 ),
				new RoleInfo( "ResizingHandle", -1 ),
                new RoleInfo( "HeaderCornerLeft", -1 ),
                new RoleInfo( "HeaderContent", -1 ),
                new RoleInfo( "HeaderCornerRight", -1 ),
                new RoleInfo( "BodyEdgeLeft", -1 ),
                new RoleInfo( "BodyEdgeRight", -1 ),
                new RoleInfo( "BodyCornerBottomLeft", -1 ),
                new RoleInfo( "BodyContentArea", -1 ),
                new RoleInfo( "BodyCornerBottomRight", -1 ),
                new RoleInfo( "BodyEdgeBottom", -1 ),
                new RoleInfo( "BodyCornerTopLeft", -1 ),
                new RoleInfo( "BodyEdgeTop", -1 ),
                new RoleInfo( "BodyCornerTopRight", -1 )
            };

			// The "igdw_" prefix matches the default resizer image "igdw_ResizingHandle.gif"
			// chosen in SaveClientProperties. Positions 7 and 8 of the roles array are
			// ModalBackground and ResizingHandle, the same indexes SaveClientProperties passes for
			// those classes, so reordering the array changes what those indexes line up with.
			AppStyleInfo result = new AppStyleInfo("WebDialogWindow",
				"ig_dialogwindow.css",
				"igdw_",
				roles);

			return result;
		} 
		#endregion //AppStyleInfo

		#region ResolveUrlOfImage

		private string ResolveUrlOfImage( string url )
		{
			return StyleBot.ResolveImageUrl( url, true );
		}
		#endregion //ResolveUrlOfImage	

		#region IsAppStyling

		private bool IsAppStyling
		{
			get
			{
				// App styling counts as on when it is resolved as enabled or the style bot is in
				// compatibility mode; only the default resizer image depends on it.
				return this.StyleBot.EnableAppStylingResolved || this.StyleBot.CompatibilityMode;
			}
		}
		#endregion //IsAppStyling	

		#region RaisePorstDataChangedEvent

		/// <summary>
		/// Events are raised in the order they were queued, and keys other than the three handled
		/// are ignored. Because LoadClientPropsTransactionList adds "Resize" before "Move", a
		/// resize is reported before a move that arrived in the same postback.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			// go through the events we collected in the postback and raise the events
			foreach (Pair pair in this.EventList)
			{
				string key = pair.First as string;
				switch (key)
				{
					case "Move":
						this._dialogWindow.OnMoved(pair.Second as DialogWindowMovedEventArgs);
						break;
					case "Resize":
						this._dialogWindow.OnResized(pair.Second as DialogWindowResizedEventArgs);
						break;
					case "State":
						this._dialogWindow.OnStateChanged(pair.Second as DialogWindowStateChangedEventArgs);
						break;
				}
			}
		}
        #endregion //RaisePorstDataChangedEvent

        #region DeferLoadPostDataProcessing
        protected override bool DeferLoadPostDataProcessing
		{
			get
			{
                // Post-data processing is deferred for as long as view state has not been loaded.
                return this.LoadViewStateCalled == false;
			}
		}
		#endregion // DeferLoadPostDataProcessing

		#region SaveClientObjects
    
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            // Base objects are added first, then Header and ContentPane, and LoadClientObjects
            // reads them back in that same order.
            base.SaveClientObjects(propertyObjectList);

            propertyObjectList.Add(this._dialogWindow.Header);
            propertyObjectList.Add(this._dialogWindow.ContentPane);
        }
        #endregion // SaveClientObjects

        #region LoadClientObjects

        protected override int LoadClientObjects(object[] objects)
        {
            int index = 0;

            ((IClientState)this._dialogWindow.Header).LoadClientState(objects[index++] as object[]);
            ((IClientState)this._dialogWindow.ContentPane).LoadClientState(objects[index++] as object[]);

            // Returns 2, the number of entries it consumed.
            return index;
        }
        #endregion // LoadClientObjects

        #region LoadClientObjectsTransactionList

        protected override void LoadClientObjectsTransactionList()
        {
            ((IClientState)this._dialogWindow.Header).LoadTransationList(false);
            ((IClientState)this._dialogWindow.ContentPane).LoadTransationList(false);
        }
        #endregion // LoadClientObjectsTransactionList

        #region LoadClientPropsTransactionList
        protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			// With no client changes, nothing is applied and no Move or Resize event is queued.
			if (null == list || list.Count == 0)
				return;

			// The current values are captured before the base call applies the client changes, so
			// they can be compared afterwards.
			Unit prevTop = _dialogWindow.Top;
			Unit prevLeft = _dialogWindow.Left;
			Unit prevHeight = _dialogWindow.HeightOfControl;
			Unit prevWidth = _dialogWindow.WidthOfControl;

			// The client's changes are applied here; the lines after it compare the result with
			// the captured values.
			base.LoadClientPropsTransactionList(list);

			// make sure the loaded properties dont take precedence
			Unit newHeight = _dialogWindow.Height;

			// If no Height is set after loading, HeightOfControl is used, and the result is
			// written both to the property and to the inline CSS style.
			if (newHeight.IsEmpty)
				newHeight = _dialogWindow.HeightOfControl;

			_dialogWindow.Height = newHeight;
			// Invariant culture keeps the CSS text culture-neutral, for example "300px".
			_dialogWindow.Attributes.CssStyle["height"] = newHeight.ToString(CultureInfo.InvariantCulture);

			Unit newWidth = _dialogWindow.Width;

			if (newWidth.IsEmpty)
				newWidth = _dialogWindow.WidthOfControl;

			// Width follows the same fallback and style write as Height above.
			_dialogWindow.Width = newWidth;
			_dialogWindow.Attributes.CssStyle["width"] = newWidth.ToString(CultureInfo.InvariantCulture);

			Unit postPostTop = _dialogWindow.Top;
			Unit postPostLeft = _dialogWindow.Left;

			// Example: prevWidth is 300px and the client sends 400px with the height unchanged. A
			// single "Resize" entry is queued, carrying old 300px and new 400px.
			if (newWidth != prevWidth || newHeight != prevHeight)
				EventList.Add(new Pair("Resize", new DialogWindowResizedEventArgs(prevWidth, prevHeight, newWidth, newHeight)));

			// Either coordinate changing is enough to queue a single "Move" entry carrying the old
			// and new left and top values.
			if (postPostTop != prevTop || postPostLeft != prevLeft)
				EventList.Add(new Pair("Move", new DialogWindowMovedEventArgs(prevLeft, prevTop, postPostLeft, postPostTop)));
		}
		#endregion //LoadClientPropsTransactionList	
    
		#region SaveClientProperties
		
        /// <summary>
		/// Saves client properties.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Enabled is written in both branches, so the client always receives an explicit True
			// or False.
			if (!this._dialogWindow.Enabled)
			{
				// render this so we can disable the behaviors
				SetValue(ClientUIFlags.Enabled, DefaultableBoolean.False);
			}
			else
			{
				// force it to be true in case we are doing a client rehydration
				SetValue(ClientUIFlags.Enabled, DefaultableBoolean.True);
			}

			DialogWindowHeader header = this._dialogWindow.Header;
			// A hidden header sends no button script, and an empty script is not written either.
			string buttonScript = header.Visible ? header.GetButtonScript() : string.Empty;

			if (buttonScript.Length > 0)
				WriteClientOnlyProperty("buts", buttonScript);

			//Render resizable properties.
			Resizer r = this._dialogWindow.Resizer;

			// Resizer settings are sent only when both the resizer and the window are enabled.
			if(r.Enabled && this._dialogWindow.Enabled)
			{
				// "rp" is built as pipe-separated code|value pairs: 0 is the CSS class, 1 the
				// image, 3/4 the min width/height, 5/6 the max width/height and 12 the tooltip.
				// Pipes inside text values become "&pipe;" so the pairs still split correctly.
				StringBuilder builder = new StringBuilder();

				string cssClass = this.StyleBot.GetCssClassAttribute(r.CssClass, 8);

				if (cssClass.Length > 0)
				{
					if (builder.Length > 0) builder.Append('|');
					builder.Append("0|").Append(cssClass.Replace("|", "&pipe;"));
				}

				string imgUrl = r.ImageUrl;

                // With no ImageUrl and app styling on, the themed default handle image is used.
                if (imgUrl.Length == 0 && this.IsAppStyling)
                    imgUrl = "igdw_ResizingHandle.gif";

				// Only URLs longer than one character are resolved and written.
				if (imgUrl.Length > 1)
				{
                    imgUrl = this.ResolveUrlOfImage(imgUrl);
                    
                    // Any '|' is escaped as '&pipe;' so it does not break the parsing.
                    if (builder.Length > 0) builder.Append('|');
                    builder.Append("1|").Append(imgUrl.Replace("|", "&pipe;"));
				}

                // Post data format is 
                //      MinSizeX | MinSizeY | MaxSizeX | MaxSizeY | ToolTip                
                if (r.MinWidth > 0)
                {
                    if (builder.Length > 0) builder.Append('|');

                    // Size limits are written only when greater than zero. Example: MinWidth 100
                    // and MaxWidth 500, with no class, image or tooltip, give "3|100|5|500".
                    builder.Append("3|").Append(r.MinWidth.ToString(CultureInfo.InvariantCulture));
                }

                if (r.MinHeight > 0)
                {
                    if (builder.Length > 0) builder.Append('|');
                    
                    builder.Append("4|").Append(r.MinHeight.ToString(CultureInfo.InvariantCulture));
                }

                if (r.MaxWidth > 0)
                {
                    if (builder.Length > 0) builder.Append('|');
                    
                    builder.Append("5|").Append(r.MaxWidth.ToString(CultureInfo.InvariantCulture));
                }

                if (r.MaxHeight > 0)
                {
                    if (builder.Length > 0) builder.Append('|');
                    
                    builder.Append("6|").Append(r.MaxHeight.ToString(CultureInfo.InvariantCulture));
                }

                string tooltip = r.GetToolTip();

                if (tooltip.Length > 0)
                {
                    if (builder.Length > 0) builder.Append('|');
                    builder.Append("12|").Append(tooltip.Replace("|", "&pipe;"));
                }

                // Always render this since we need a marker to know that the client-side
                // should initialize the behavior.
                if (builder.Length == 0)
                {
                    // When nothing else was written, "3|0" is sent so that "rp" is never empty.
                    builder.Append("3|0");
                }

                WriteClientOnlyProperty("rp", builder.ToString());
            }

			// "mbc" is always written, even when the modal background class resolves to an empty
			// string.
			WriteClientOnlyProperty("mbc", StyleBot.GetCssClassAttribute(_dialogWindow.ModalBackgroundCssClass, 7));

			// The base call runs after this control's own values are written.
			base.SaveClientProperties();
		}
		#endregion //SaveClientProperties	
	
		#region PropCount

		protected override int PropCount
		{
			// The positional property count comes from DialogWindowProps.Count.
			get { return (int)DialogWindowProps.Count; }
		}
		#endregion // PropCount	

		#region LoadPositionalProperty

		protected override void LoadPositionalProperty(int index, object value)
		{
			// Index 1 is treated as the window state. The comparison runs before the base call, so
			// it sees the state held before this value is applied, and a "State" entry is queued
			// only when the state differs.
			if (index == 1 && this._dialogWindow.WindowState != (DialogWindowState)value)
				this.EventList.Add(new Pair("State", new DialogWindowStateChangedEventArgs(this._dialogWindow.WindowState, (DialogWindowState)value)));

			base.LoadPositionalProperty(index, value);
		}
		#endregion // LoadPositionalProperty

		#endregion //Base class overrides
	}
}
