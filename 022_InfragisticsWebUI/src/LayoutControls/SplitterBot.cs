/*
 * Handles WebSplitter postbacks and the client state sent to the browser. HandleLoadPostData keeps
 * the event argument when this splitter raised the postback. The two transaction-list loaders then
 * compare pane and bar state before and after applying client changes, and add named Pair entries
 * to the inherited EventList. RaisePostDataChangedEvent later dispatches those entries to the
 * splitter's handlers. On output, SaveClientProperties packs flags and bar CSS classes into one
 * string, and AppStyleInfo defines the style roles whose array positions that string refers to.
 */
namespace Infragistics.Web.UI.LayoutControls
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.AppStyling;
    using System.Globalization;

	/// <summary>
	/// Implementation class to handle splitter specific tasks for postbacks.
	/// </summary>
	internal class SplitterBot : RunBot
	{
		#region Member Variables

		/// <summary>
		/// Null when the owning control is not a WebSplitter, because of the as cast in the
		/// constructor.
		/// </summary>
		private WebSplitter _splitter;
        /// <summary>
        /// Assigned only in HandleLoadPostData, and read by LoadClientCollectionsTransactionList to
        /// find which pane's collapse button raised the postback.
        /// </summary>
        private string[] _postArgs;
        /// <summary>
        /// Filled by SaveExtraValues and sent as "imgs" only when longer than one character.
        /// </summary>
        private string _collapseImages = string.Empty;

		#endregion //Member Variables

		#region Constructor
		public SplitterBot(IControlMain iControlMain) : base(iControlMain)
		{
			_splitter = iControlMain as WebSplitter;
		}
		#endregion //Constructor

		protected override void SaveClientCollections(ArrayList collectionList) 
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(_splitter.Panes);
		}

        /// <summary>
        /// 'Overrides' the default behavior to allow examination of the 'control state' before standard post handling.
        /// </summary>
        /// <param name="postDataKey"></param>
        /// <param name="postCollection"></param>
        protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection) 
        {
            if (postCollection != null)
            {
                string cstate;
                // __EVENTTARGET and __EVENTARGUMENT are the standard ASP.NET postback fields, so
                // the argument is kept only when this splitter raised the postback.
                if (_splitter.ClientID.Equals(postCollection["__EVENTTARGET"]))
                {
                    cstate = postCollection["__EVENTARGUMENT"];
                    // The shortest value that can split into two parts around ':' has three
                    // characters, so shorter arguments are ignored.
                    if (cstate != null && cstate.Length > 2)
                        _postArgs = cstate.Split(':');
                }
            }

            return base.HandleLoadPostData(postDataKey, postCollection);
        }

		/// <summary>
		/// Loads the collections values send by client for Pane.
		/// </summary>
		/// <param name="collections"></param>
		protected override void LoadClientCollections(object[] collections) 
		{
			if (collections == null || collections.Length < 1)
				return;

			// The first collection is expected to be a dictionary keyed by pane index strings,
			// with each value being the pane's property array.
			Dictionary<string, object> list = collections[0] as Dictionary<string, object>;
            if (list == null || list.Count < 1)
                return;

            SplitterPaneCollection panes = _splitter.Panes;
            int count = panes == null ? 0 : panes.Count;
            if (count < 1)
                return;

            // collapse states of individual panes
            string key; int index;
            foreach (KeyValuePair<string, object> kv in list)
            {
                key = kv.Key;
                // Only keys starting with a digit are read as pane indexes; any other key is
                // skipped.
                if (key.Length >= 0 && char.IsDigit(key[0]))
                {
                    index = int.Parse(key, CultureInfo.InvariantCulture);
                    // An index at or beyond the pane count is ignored rather than throwing.
                    if (index < count)
                        ((IClientState)panes[index]).LoadClientProperties(kv.Value as object[]);
                }
            }
		}

		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			if (collections == null || collections.Length < 1)
				return;

			Dictionary<string, object> list = collections[0] as Dictionary<string, object>;
			string key; int index;
			SplitterPaneCollection panes = _splitter.Panes;
            int count = panes == null ? 0 : panes.Count;
            if (count < 1)
                return;

            // First get the changes to the collapsed state of the focused
            // pane if the post back was instigated by collapse or expand button click.
            int eindex = -1;
            bool collapsed = false;
            // Only a two-part argument, such as a button name and a pane index, is treated as a
            // collapse or expand click.
            if (_postArgs != null && _postArgs.Length == 2)
            {
                // The flag is true when the first part does NOT contain "ollaps", and true queues
                // Expanded. For example, "Collapse:1" gives false and queues Collapsed for pane 1.
                // The substring matches both capitalisations of the leading letter.
                collapsed = _postArgs[0].IndexOf("ollaps") < 0;
                eindex = int.Parse(_postArgs[1], CultureInfo.InvariantCulture);
                // An out-of-range index queues nothing, but eindex keeps the parsed value and is
                // still used in the exclusion check below.
                if (eindex >= 0 && eindex < count)
                    EventList.Add(collapsed ? new Pair("Expanded", new SplitterPaneExpandedEventArgs(panes[eindex])) : new Pair("Collapsed", new SplitterPaneCollapsedEventArgs(panes[eindex])));
            }

			// The button event above is queued even when there is no transaction list.
			if (list == null || list.Count < 1)
				return;

            object[] values;
            SplitterPane pane;
			bool currentCollapsedState;
            Unit currentSizeState;
			foreach (KeyValuePair<string, object> kv in list)
			{
				values = kv.Value as object[];
				// Each entry is expected to be a triple: the pane index string, the positional
				// property index, and the new value.
				if (values != null && values.Length == 3)
				{
					key = values[0] as string;
					if (key != null && key.Length >= 0 && Char.IsDigit(key[0]))
					{
						index = int.Parse(key, CultureInfo.InvariantCulture);
						if (index < count)
						{
							pane = panes[index];
							if (pane != null)
							{
								// The state is captured before the client value is applied, so the
								// two can be compared afterwards.
								currentCollapsedState = pane.Collapsed;
								currentSizeState = pane.Size;
								((IClientState)pane).LoadPositionalProperty((int)values[1], values[2]);
								// Skipping the clicked pane avoids a second collapse or expand
								// event for it. If the pane was collapsed (true) and is now
								// expanded, Expanded is queued.
								if (index != eindex && currentCollapsedState != pane.Collapsed)
									EventList.Add(currentCollapsedState ? new Pair("Expanded", new SplitterPaneExpandedEventArgs(pane)) : new Pair("Collapsed", new SplitterPaneCollapsedEventArgs(pane)));

								// Any difference in Unit, including a change of unit type alone,
								// queues SizeChanged.
								if (!currentSizeState.Equals(pane.Size))
									EventList.Add(new Pair("SizeChanged", new SplitterPaneSizeChangedEventArgs(pane)));
							}
						}
					}
				}
			}
		}

		protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			if (list == null || list.Count == 0) return;
			base.LoadClientPropsTransactionList(list);

			// Property 2 carries "begin:end" pane indexes. An IndexOf result below 1 rejects both
			// a missing colon and a leading colon.
			string positions = GetValue(2, string.Empty); // this index must match
			if (positions == null || positions.IndexOf(':') < 1) return;

			// Resets positional property 2 to null once its text has been read.
			this.LoadPositionalProperty(2, null);
			string[] parts = positions.Split(':');
			SplitterPaneCollection panes = _splitter.Panes;
			int count = panes.Count;
			int barBeginIndex = int.Parse(parts[0], CultureInfo.InvariantCulture);
			int barEndIndex = int.Parse(parts[1], CultureInfo.InvariantCulture);
			// For example, "0:1" with three panes queues BarPosition for panes 0 and 1; an index
			// at or beyond the count queues nothing.
			if (barBeginIndex < count && barEndIndex < count)
			{ // ok
				EventList.Add(new Pair("BarPosition", new SplitterBarPositionChangedEventArgs(panes[barBeginIndex], panes[barEndIndex])));
			}
		}

		/// <summary>
		/// Configures the json arguments to be used to create the client instance.
		/// </summary>
		/// <param name="descriptor"></param>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = "ControlBehavior";
			descriptor.Type = "Infragistics.Web.UI.WebSplitter";
		}

		// Register the js files for either debug or release
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
            // Script resources are resolved from the assembly that contains this class.
            string monAsmName = this.GetType().Assembly.FullName;
            // Debug and release builds reference different embedded resource names, and the
            // release core file name differs as well.
            if (FrameworkAssemblyRef.IsDebug)
            {
                scriptReferences.Add(new ScriptReference("Infragistics.Web.UI.SharedScripts.igLayoutPane.js", monAsmName)); // shared layout pane js file
                scriptReferences.Add(new ScriptReference("Infragistics.Web.UI.LayoutControls.WebSplitter.js.igSplitter.js", monAsmName));
            }
            else
            {
                scriptReferences.Add(new ScriptReference("Infragistics.Web.UI.SharedScripts_obf.igLayoutPane.js", monAsmName)); // shared layout pane js file
                scriptReferences.Add(new ScriptReference("Infragistics.Web.UI.LayoutControls.WebSplitter.js_obf.igSplitterCore.js", monAsmName));
            }
		}

		// read-write client properties - this is where we save them!
		protected override int PropCount { get { return (int)SplitterProps.Count; } }
		protected override void SaveClientProperties()
		{
			// orientation, resize, enabled, updchable

			// pipe-separated values
			// the av|pr|sh|lm values are index-dependent on the client so, don't change the order
			SplitterBar bar = _splitter.SplitterBar;
			bool hor = _splitter.Orientation == Orientation.Horizontal;
			StringBuilder sb = new StringBuilder();
			CssStyleCollection cssColl = _splitter.Attributes.CssStyle;
			// The visibility flag is 1 unless the inline style has a visibility key whose value is
			// "hidden". Only all-lowercase or all-uppercase spellings of the key and value are
			// matched.
			int val = 1;
			foreach (string cssKey in cssColl.Keys)
			{
				if (cssKey == "visibility" || cssKey == "VISIBILITY")
				{
					if (cssColl[cssKey] == "hidden" || cssColl[cssKey] == "HIDDEN")
					{
						val = 0;
						break;
					}
				}
			}

			// Five single digits are written with no separator. For example, orientation 1, resize
			// on, enabled, no async update and visible gives "11101".
			sb.Append( ( (int)_splitter.Orientation ) ).Append( ( _splitter.ResizeWithBrowser ? 1 : 0 ) ).Append( ( _splitter.Enabled ? 1 : 0 ) ).Append( ( _splitter.UpdateChildControlsByAsyncPostBack ? 1 : 0 ) ).Append( val );
			//orientation, resizeFlag, enabled, updateByAsyncFlag, visibilityFlag;
			sb.Append('|').Append(StyleBot.GetCssClassAttribute(bar.HoverCssClass, hor ? 6 : 3));
			// The second argument of each call is a role index into the AppStyleInfo array.
			// Horizontal uses 6, 7, 10 and 11 (HSplitBar hover, pressed, shadow and shadow limit);
			// vertical uses the VSplitBar roles at 3, 4, 8 and 9. The first of these entries is
			// appended just above.
			sb.Append('|').Append(StyleBot.GetCssClassAttribute(bar.PressedCssClass, hor ? 7 : 4));
			sb.Append('|').Append(StyleBot.GetCssClassAttribute(bar.ShadowCssClass, hor ? 10 : 8));
			sb.Append('|').Append(StyleBot.GetCssClassAttribute(bar.ShadowLimitCssClass, hor ? 11 : 9));
			this.WriteClientOnlyProperty("ow", sb.ToString()); // see client code for index/value meaning

			if (_collapseImages.Length > 1)
				this.WriteClientOnlyProperty("imgs", _collapseImages);

			// The base properties are written after the splitter-only values.
			base.SaveClientProperties();
		}

		/// <summary>
		/// Stores the collapse image text for the next SaveClientProperties call.
		/// </summary>
		internal void SaveExtraValues(string images)
		{
			_collapseImages = images;
		}

		/// <summary>
		/// Array positions matter: SaveClientProperties refers to roles by index, so inserting or
		/// reordering entries shifts which CSS class is sent for each bar role.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			// Record style info here to be captured by json and sent to the client where the json is deserialized back into as many div's as there are styles
			RoleInfo[] roleinfo = new RoleInfo[] { 
				new RoleInfo("Control", 0, null, 0),
				new RoleInfo("Pane", -1, null, 0),
				new RoleInfo("VSplitBar", -1, null, 0),
				new RoleInfo("VSplitBarHover", -1, null, 4),
				new RoleInfo("VSplitBarPressed", -1, null, 8),
				new RoleInfo("HSplitBar", -1, null, 0),
				new RoleInfo("HSplitBarHover", -1, null, 4),
				new RoleInfo("HSplitBarPressed", -1, null, 8),
				new RoleInfo("VSplitBarShadow", -1, null, 0),
				new RoleInfo("VSplitBarShadowLimit", -1, null, 4),
				new RoleInfo("HSplitBarShadow", -1, null, 0),
				new RoleInfo("HSplitBarShadowLimit", -1, null, 4),

				// Button image spans
				new RoleInfo("CollapseSplitBarButton", -1, null, 10),

				// Sizing params in specific formats
				new RoleInfo("VSplitBarWidth", -1, null, 0),
				new RoleInfo("HSplitBarHeight", -1, null, 0)
			};
			return new AppStyleInfo("WebSplitter", "ig_splitter.css", "igspl_", roleinfo);
		}

		protected override void RaisePostDataChangedEvent()
		{
            String pairStringValue;
            // Events fire in the order they were queued, and any entry name not listed below is
            // ignored.
            foreach (Pair p in EventList)
            {
                pairStringValue = p.First as string;
                switch (pairStringValue)
                {
                    case "Collapsed":
                        _splitter.OnCollapsed(p.Second as SplitterPaneCollapsedEventArgs);
                        break;

                    case "Expanded":
                        _splitter.OnExpanded(p.Second as SplitterPaneExpandedEventArgs);
                        break;

                    case "SizeChanged":
                        _splitter.OnSplitterPaneSizeChanged(p.Second as SplitterPaneSizeChangedEventArgs);
                        break;

                    case "BarPosition":
                        _splitter.OnSplitterBarPositionChanged(p.Second as SplitterBarPositionChangedEventArgs);
                        break;
                }
            }
		}

		/// <summary>
		/// Defers post data processing until the view state has been loaded.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			// Post data processing waits until view state has loaded, so the before-and-after
			// comparisons start from the restored pane state.
			get { return !LoadViewStateCalled; }
		}
    }
}
