namespace Infragistics.WebUI.WebNavBar
{
	using System;
	using System.Data;
	using System.Web;

	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.UltraWebToolbar;

	/// <summary>
	/// A representation of a specific navigation step within a navigable display element.
	/// </summary>
	/// <remarks>
	/// A TBarButton class constructed as a NavButton with the ClickEventHandler assigned to one or more delegates.
	/// <para>
	/// For more information about TBarButton, see <see cref="Infragistics.WebUI.UltraWebToolbar.TBarButton"/>
	/// </para>
	/// </remarks>
	public class NavButton : TBarButton, ITBarButton, IRenderExtraButtonProps, IEnumerable
	{
		/// <summary>
		/// Underlying storage for the Step property. Holds the unit-free absolute or relative step distance.
		/// </summary>
		private int		step;

		/// <summary>
		/// Underlying storage for the StepUnit property. Holds the unit of measure in which the step distance is expressed.
		/// </summary>
		private NavUnit	stepUnit;

		/// <summary>
		/// Underlying storage for the DepthFirst property. Indicates whether children of siblings will or will not be displayed.
		/// </summary>
		private bool	depthFirst;

		/// <summary>
		/// Holds the delegates attached to the Click event.
		/// </summary>
		[NonSerialized()]
		private UltraWebToolbar.ButtonClickedEventHandler clickHandlers;

		/// <summary>
		/// Constructs a new unnamed NavButton object having no image hyperlink with AutoPostBack set to false.
		/// </summary>
		public NavButton()
		{
			// Data integrity programs may alter the uniqueIdentifier
			// of this object which, in turn, changes the clientside
			// script that is generated. When we reload the viewstate
			// in that session the object is considered dirty because
			// it's new script differs from the script that was rendered
			// to the client. To resolve this, we're going to assign an
			// empty string to the text property since it has no impact
			// on the navbar but does protect against script regressions
			// within our code.
			this.Text = String.Empty;

			// Click events are handled on the client unless AutoPostBack is turned on later.
			this.AutoPostBack = false;
		}

		internal NavButton(string buttonName, int tabIndex, ImageSettings imageUrls)
		{
			// Data integrity programs may alter the uniqueIdentifier
			// of this object which, in turn, changes the clientside
			// script that is generated. When we reload the viewstate
			// in that session the object is considered dirty because
			// it's new script differs from the script that was rendered
			// to the client. To resolve this, we're going to assign an
			// empty string to the text property since it has no impact
			// on the navbar but does protect against script regressions
			// within our code.
			this.Text = String.Empty;
			this.Key = buttonName;
			this.TabIndex = tabIndex;
			this.AutoPostBack = false;
			this.depthFirst = false;
		}
	
		/// <summary>
		/// Gets or sets the absolute or relative navigation distance associated for the action that caused the Click event to happen.
		/// </summary>
		/// <remarks>To specify a certain navigation focus, UnitType should be set to PAGES or MINUTES and Unit contains a string representation of an integer.</remarks>
		/// <value>An read-write System.Int32 indicating the amount of displayable elements by which the user desires to be refocused.</value>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_NavButton_P_Step")]
		public int Step 
		{
			// View state takes precedence over the field, so values set on an earlier request are
			// restored after postback.
			get 
			{
				object val = this.ViewState["StepSz"];
				if (val != null)
					this.step = (int)val;
				return this.step;
			} 
			set 
			{
				this.step = value;
				this.ViewState["StepSz"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the unit of measure represented by the value stored in the Step property.
		/// </summary>
		/// <remarks>The value set here is pulled by an organizational display element at runtime and the display step assigned to the Unit property</remarks>
		/// <value>An value from the NAVUNIT enumeration indicating the measurement of the integer stored in Unit.</value>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_NavButton_P_StepUnit")]
		public NavUnit StepUnit 
		{
			get 
			{
				// Stored in view state under "StUnit" as the enum value.
				object val = this.ViewState["StUnit"];
				if (val != null)
					this.stepUnit = (NavUnit)val;
				return this.stepUnit;
			} 
			set 
			{
				this.stepUnit = value;
				this.ViewState["StUnit"] = value;
			}
		}

		/// <summary>
		/// Gets or sets whether sibling nodes must be expanded to reveal their non-leaf children.
		/// </summary>
		/// <remarks>The DepthFirst flag is only used when the StepUnit = NavUnit.TreeNodes. Default value is false.</remarks>
		/// <value>If true, sets peer node non-leaf children visible.</value>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_NavButton_P_DepthFirst")]
		public bool DepthFirst 
		{
			get 
			{
				object val = this.ViewState["DepF"];
				if (val != null)
					this.depthFirst = (bool)val;
				return this.depthFirst;
			} 
			set 
			{
				this.depthFirst = value;
				this.ViewState["DepF"] = value;
			}
		}

		/// <summary>
		/// Fires a Click event when the button is clicked. 
		/// </summary>
		/// <remarks>If the appropriate properties of this instance are set, attaching a delegate to this event will cause the Extension Button collection to update
		/// the WebNavBar so that its visual step is synchronous with the semantic object.</remarks>
		public event UltraWebToolbar.ButtonClickedEventHandler Click 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.clickHandlers += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.clickHandlers -= value;
			}
		}

		internal virtual void Init(UltraWebToolbar host)
		{
			host.ButtonClicked += new UltraWebToolbar.ButtonClickedEventHandler(HandleToolbarClick);
		}

		/// <summary>
		/// Raises the Click event and invokes the event handler.
		/// </summary>
		/// <param name="args">A ButtonEvent instance that contains the source pointer to the instance and the processed navigation step modifier</param>
		protected virtual void OnClick(ButtonEvent args)
		{
			// Nothing is built or raised when no handler is attached.
			if (this.clickHandlers != null)
			{
				// The step values come from the clicked NavButton when there is one, otherwise
				// from this instance.
				NavButton source = args.Button as NavButton;
				if (source == null)
				{
					source = this;
				}
				// DepthFirst selects a BandedRelativeStep that also carries the depth-first flag;
				// otherwise a plain RelativeStep carries only step and unit.
				ButtonEvent navargs = !this.DepthFirst 
					? (ButtonEvent)eventFactory.CreateEvent(typeof(ButtonEvent), new object[] {source, new RelativeStep(source.Step, source.StepUnit)})
					: (ButtonEvent)eventFactory.CreateEvent(typeof(ButtonEvent), new object[] {source, new BandedRelativeStep(source.Step, source.StepUnit, source.depthFirst)});
				clickHandlers.Invoke(source, navargs);
			}
		}

		private void HandleToolbarClick(object sender, ButtonEvent args)
		{
			// Every NavButton sharing a toolbar receives all clicks; only the one whose key
			// matches raises Click.
			if (this.Key == args.Button.Key)
			{
				this.OnClick(args);
			}
		}

		internal void OnLoad()
		{
			// Reading each property copies any value restored from view state into the backing
			// field.
			this.step = this.Step;
			this.stepUnit = this.StepUnit;
			this.depthFirst = this.DepthFirst;
		}

		#region Overrides of Object
		/// <summary>
		/// Returns a string that identifies the button by its key.
		/// </summary>
		/// <returns>A string containing the key of the receiver.</returns>
		public override string ToString() {
			return (new StringBuilder("NavButton (\"")).Append(this.Key).Append("\")").ToString();
		}
		#endregion Overrides of Object
		#region Implementation of ITBarButton
		TBarButton Infragistics.WebUI.UltraWebToolbar.ITBarButton.Button 
		{			
			get {return this;}
		}
		#endregion
		#region Implementation of IEnumerable
		IEnumerator IEnumerable.GetEnumerator() 
		{
			// Yields name and value alternately, e.g. "NavStep", "2", "NavUnit", "pages",
			// "DepthFirst", "0"; the unit name is lower-cased and the flag is "1" or "0".
			return new NavButton.ButtonPropertyIter(new string[]{"NavStep", "NavUnit", "DepthFirst"}, new string[]{this.Step.ToString(), this.StepUnit.ToString().ToLower(), this.DepthFirst ? "1" : "0"});
		}
		private class ButtonPropertyIter: IEnumerator 
		{
			private ArrayList mList;
			private int mIndex;
			public ButtonPropertyIter(string[] names, string[] values) {
				int count = names.Length;
				// Names and values are interleaved in one list, so it holds twice as many entries
				// as names; values must be at least as long as names.
				this.mList = new ArrayList(count * 2);
				for (int i = 0; i < count; i ++) {
					this.mList.Add(names[i]);
					this.mList.Add(values[i]);
				}
				this.Reset();
			}
			public object Current {
				get {
					object result = null;

					try
					{
						result = this.mList[this.mIndex];
					}
					catch(ArgumentOutOfRangeException)
					{
						// Reading Current before MoveNext or after the end raises
						// InvalidOperationException, as IEnumerator requires.
						throw new InvalidOperationException(SR.GetString("LE_NavButton_IteratorOutOfRange"));
					}
					return result;
				}
			}
			public bool MoveNext() {
				if ((++this.mIndex) >= this.mList.Count) {
					return false;
				}
				return true;
			}
			public void Reset() {
				// Starts before the first element so the first MoveNext lands on index 0.
				this.mIndex = -1;
			}
		}
	
		#endregion
	}
}
