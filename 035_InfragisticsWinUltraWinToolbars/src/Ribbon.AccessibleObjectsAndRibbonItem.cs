#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

using Infragistics.Shared;
using System.Security.Permissions;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel.Design.Serialization;
using Infragistics.Win.UltraWinToolbars.Design;
using Infragistics.Win.UltraWinToolbars.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion Using directives

namespace Infragistics.Win.UltraWinToolbars
{
	#region Ribbon Class

	/// <summary>
	/// Use the <see cref="UltraToolbarsManager.Ribbon"/> property of the
	/// <see cref="UltraToolbarsManager"/> to access this member.
	/// </summary>
	public partial class Ribbon : Infragistics.Shared.SubObjectBase, System.Runtime.Serialization.ISerializable, 
													 System.Runtime.Serialization.IDeserializationCallback, IKeyTipContainer
	{
		#region AppearanceIds

		// Parts for styles of the ribbon's child elements.
		//
		private enum AppearanceIds
		{
			RibbonArea			= 0,
			TabArea				= 1,
			CaptionArea			= 2,
			CaptionAreaActive	= 3
		}

		#endregion // AppearanceIds

		#region RibbonAccessibleObjectContext

		/// <summary>
		/// Specifies the context of the accessible object to be returned by Windows Forms accessibility support.
		/// </summary>
		/// <see cref="M:Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/>
		public enum RibbonAccessibleObjectContext
		{
			/// <summary>
			/// Use the context CaptionArea when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.CaptionSystemMenu"/>, or to retrieve the accessible objects for the <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsCloseButton"/>, <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsMaximizeRestoreButton"/> and <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsMinimizeButton"/> buttons.
			/// </summary>
			CaptionArea,
			/// <summary>
			/// Use the context CaptionButton when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.CaptionSystemMenu"/>, or to retrieve the accessible objects for the <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsCloseButton"/>, <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsMaximizeRestoreButton"/> and <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.FormCaptionButtonsMinimizeButton"/> buttons.
			/// </summary>
			CaptionButton,
			/// <summary>
			/// Use the context TabItemArea when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.Tabs"/> collection, or to retrieve accessible objects for the items within the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.Tabs"/> collection such as the <see cref="Infragistics.Win.UltraWinToolbars.RibbonTab"/>.
			/// </summary>
			TabItemArea,
			/// <summary>
			/// Use the context GroupArea when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible objects for the <see cref="Infragistics.Win.UltraWinToolbars.RibbonTab.Groups"/> and the <see cref="Infragistics.Win.UltraWinToolbars.ToolBase"/> tools within the <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup.Tools"/> collection of the <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup"/> objects. 
			/// </summary>
			GroupArea,
			/// <summary>
			/// Use the context TabItemAreaPagerButton when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible objects for the the pager buttons at the end of the <see cref="Infragistics.Win.UltraWinToolbars.RibbonTab"/> list.
			/// </summary>
			TabItemAreaPagerButton,
			/// <summary>
			/// Use the context GroupAreaPagerButton when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible objects for the the pager buttons at the end of the <see cref="Infragistics.Win.UltraWinToolbars.RibbonTab.Groups"/>.
			/// </summary>
			GroupAreaPagerButton,
			/// <summary>
			/// Use the context DialogBoxLauncher when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the the <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup.DialogBoxLauncherButtonVisible"/> dialog box launcher at the bottom right corner of each <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup"/>.
			/// </summary>
			DialogBoxLauncher
				,
			/// <summary>
			/// Use the context RibbonGroup when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the a <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup"/>.
			/// </summary>
			RibbonGroup,
			/// <summary>
			/// Use the context RibbonGroupButton when calling the <see cref="Infragistics.Win.UltraWinToolbars.Ribbon.GetAccessibleObjectFromID(System.Int32,Infragistics.Win.UltraWinToolbars.Ribbon.RibbonAccessibleObjectContext,Infragistics.Win.UltraWinToolbars.RibbonTab,Infragistics.Win.UltraWinToolbars.RibbonGroup,Infragistics.Win.UltraWinToolbars.ToolBase)"/> method to retrieve the accessible object for the a <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup"/>.
			/// </summary>
			RibbonGroupButton
		}

		#endregion // RibbonAccessibleObjectContext

		#region RibbonTabItemAreaAccessibleObject Class

		/// <summary>
		/// Ribbon's internal accessible object class for tab items.
		/// </summary>
		public partial class RibbonTabItemAreaAccessibleObject : Infragistics.Win.AccessibleObjectWrapper
		{
			#region State

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					// Reports Invisible when the ribbon's current element tree has no tab item
					// area element.
					if ( null == this.RibbonTabItemAreaUIElement )
						state |= AccessibleStates.Invisible;

					return state;
				}
			}

			#endregion State

			#region RibbonTabItemAreaUIElement

			private RibbonTabItemAreaUIElement RibbonTabItemAreaUIElement
			{
				get
				{
					return this.ribbon.GetRibbonElement(typeof(RibbonTabItemAreaUIElement)) as RibbonTabItemAreaUIElement;
				}
			}

			#endregion RibbonTabItemAreaUIElement

				#region RibbonPagerAreaUIElement

				private RibbonPagerAreaUIElement RibbonPagerAreaUIElement
				{
					get
					{
						// Each lookup walks down from the tab item area again on every access. A
						// missing level at any point yields null rather than an exception.
						RibbonPagerAreaUIElement pagerAreaElement = null;
						if (null != this.RibbonTabItemAreaUIElement)
							pagerAreaElement = this.RibbonTabItemAreaUIElement.GetDescendant(typeof(RibbonPagerAreaUIElement)) as RibbonPagerAreaUIElement;

						return pagerAreaElement;
					}
				}

				#endregion RibbonPagerAreaUIElement

					#region LeftTopScrollElement

					private RibbonPagerButtonUIElement LeftTopScrollElement
					{
						get
						{
							RibbonPagerButtonUIElement uiElement = null;
							if (null != this.RibbonPagerAreaUIElement)
								uiElement = this.RibbonPagerAreaUIElement.LeftTopScrollElement;

							return uiElement;
						}
					}

					#endregion LeftTopScrollElement

					#region RightBottomScrollElement

					private RibbonPagerButtonUIElement RightBottomScrollElement
					{
						get
						{
							RibbonPagerButtonUIElement uiElement = null;
							if (null != this.RibbonPagerAreaUIElement)
								uiElement = this.RibbonPagerAreaUIElement.RightBottomScrollElement;

							return uiElement;
						}
					}

					#endregion RightBottomScrollElement
		}

		#endregion RibbonTabItemAreaAccessibleObject Class

		#region RibbonPagerButtonAccessibleObject Class

		/// <summary>
		/// Ribbon's internal accessible object class for pager buttons.
		/// </summary>
		public abstract partial class RibbonPagerButtonAccessibleObject : Infragistics.Win.AccessibleObjectWrapper
		{
			#region Private Vars

			private Ribbon ribbon;
			private ScrollButton scrollButton = ScrollButton.Left;

			#endregion Private Vars

			#region Constructor/Initialization

			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="RibbonPagerButtonAccessibleObject"/> class.
			/// </summary>
			/// <param name="ribbon">The <see cref="Ribbon"/> instance</param>
			/// <param name="scrollButton">The <see cref="ScrollButton"/> pager button the accessible object is representing.</param>
			public RibbonPagerButtonAccessibleObject(Ribbon ribbon, ScrollButton scrollButton)
			{
				this.ribbon = ribbon;
				this.scrollButton = scrollButton;
			}

			#endregion Constructor/Initialization

			#region Bounds

			/// <summary>
			/// Gets the bounds of this pager button accessible object instance.
			/// </summary>
			/// <value>A <see cref="Rectangle"/> that represents the bounds of the accessible object, in screen coordinates.</value>
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					// With no element displayed, the bounds are the empty rectangle moved to the
					// container's screen origin. If the container's client origin sits at screen
					// (100, 50), the result is (100, 50, 0, 0).
					Rectangle rect = Rectangle.Empty;

					RibbonPagerButtonUIElement uiElement = this.RibbonPagerButtonUIElement;
					if (uiElement != null)
					{
						rect = uiElement.Rect;
						rect = uiElement.Control.RectangleToScreen(rect);
					}
					else
						rect = this.Ribbon.RibbonContainer.RectangleToScreen(rect);

					return rect;
				}
			}

			#endregion Bounds

			#region DefaultAction

			/// <summary>
			/// Gets a string describing the default action of the object. 
			/// </summary>
			/// <value>Returns a string that describes the default action of the object. If there is no default action it returns <c>null</c>.</value>
			public override string DefaultAction
			{
				get
				{
					return SR.GetString("DefaultAction_RibbonPagerButton");
				}
			}

			#endregion DefaultAction

			#region Description

			/// <summary>
			/// Gets a description of the pager button
			/// </summary>
			public override string Description
			{
				get
				{
					// Only Left and Right have their own text; any other ScrollButton value uses
					// the base description.
					switch (this.scrollButton)
					{
						case ScrollButton.Left:
							return SR.GetString("AccessibleDescription_RibbonPagerButtonLeft");
						case ScrollButton.Right:
							return SR.GetString("AccessibleDescription_RibbonPagerButtonRight");
					}

					return base.Description;
				}
			}

			#endregion Description

			#region DoDefaultAction

			/// <summary>
			/// Performs the default action associated with this accessible object.
			/// </summary>
			public override void DoDefaultAction()
			{
				// Nothing happens when the button has no element or its parent is not a pager
				// area, so a request for a button that is not displayed is ignored.
				RibbonPagerButtonUIElement uiElement = this.RibbonPagerButtonUIElement;

				if (null == uiElement)
					return;

				RibbonPagerAreaUIElement pagerAreaUIElement = uiElement.Parent as RibbonPagerAreaUIElement;

				if (null == pagerAreaUIElement)
					return;

				pagerAreaUIElement.ProcessScrollButtonClick(this.RibbonPagerButtonUIElement);
			}
			#endregion DoDefaultAction

			#region GetMarshallingControl

			/// <summary>
			/// You must override this to return the control that will be forced 
			/// to marshal a Win32 message to its own UI Thread and call the appropriate 
			/// methods to service the request. Returning null means no marshalling will be performed.
			/// </summary>
			/// <returns></returns>
			protected override Control GetMarshallingControl()
			{
				// Requests arriving on another thread are marshalled to the thread of the
				// manager's DockWithinContainer. With no manager, no marshalling takes place.
				UltraToolbarsManager tbMgr = this.ribbon.ToolbarsManager;
				if (null == tbMgr)
					return null;
				return tbMgr.DockWithinContainer;
			}
			#endregion GetMarshallingControl

			#region Name
			/// <summary>
			/// Gets or sets the name of the accessible object.
			/// </summary>
			public override string Name
			{
				get
				{
					// An explicitly assigned name always wins. Otherwise Left and Right get
					// resource names, and any other ScrollButton value returns the base value
					// unchanged.
					string name = base.Name;
					if (null != name && name.Length > 0)
						return name;

					switch (this.scrollButton)
					{
						case ScrollButton.Left:
							name = SR.GetString("AccessibleName_RibbonPagerButtonLeft");
							break;
						case ScrollButton.Right:
							name = SR.GetString("AccessibleName_RibbonPagerButtonRight");
							break;
					}

					return name;
				}
				set
				{
					base.Name = value;
				}
			}
			#endregion Name

			#region Role
			/// <summary>
			/// Gets the role of this accessible object.
			/// </summary>
			/// <value>Returns one of the values of the <see cref="AccessibleRole"/> enumeration.</value>
			/// <see cref="AccessibleRole.PushButton"/>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.PushButton;
				}
			}
			#endregion //Role

			#region State
			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					// Reports Invisible whenever the button element cannot be found, including on
					// a minimized ribbon whose tab page is not in view.
					if (null == this.RibbonPagerButtonUIElement)
						state |= AccessibleStates.Invisible;

					return state;
				}
			}
			#endregion State

			#region Ribbon
			/// <summary>
			/// Gets the <see cref="Ribbon"/> this instance belongs to.
			/// </summary>
			public Ribbon Ribbon { get { return this.ribbon; } }
			#endregion Ribbon

			#region ScrollButton
			/// <summary>
			/// Gets the <see cref="ScrollButton"/> this instance represents.
			/// </summary>
			public ScrollButton ScrollButton { get { return this.scrollButton;  } }
			#endregion ScrollButton

			#region RibbonPagerButtonUIElement

			/// <summary>
			/// Returns the <see cref="RibbonPagerButtonUIElement"/> this instance represents. Must override in derived classes since
			/// the returned element will be different.
			/// </summary>
			protected abstract RibbonPagerButtonUIElement RibbonPagerButtonUIElement { get; }

			#endregion RibbonPagerButtonUIElement
		}

		#endregion RibbonPagerButtonAccessibleObject Class

		#region RibbonTabPagerButtonAccessibleObject Class

		/// <summary>
		/// RibbonTabPagerButtonAccessibleObject.
		/// </summary>
		public class RibbonTabPagerButtonAccessibleObject : RibbonPagerButtonAccessibleObject
		{
			#region Constructor

			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="RibbonTabPagerButtonAccessibleObject"/> class.
			/// </summary>
			/// <param name="ribbon">The <see cref="Ribbon"/> instance it represents.</param>
			/// <param name="scrollButton">The <see cref="ScrollButton"/> it represents.</param>
			public RibbonTabPagerButtonAccessibleObject(Ribbon ribbon, ScrollButton scrollButton) : base(ribbon, scrollButton)
			{
			}

			#endregion Constructor

			#region Navigate

			/// <summary>
			/// Returns an object corresponding to an accessibility query in a specified direction from this object. 
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns></returns>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				// Only Left/Previous and Right/Next are handled. Up, Down, FirstChild, LastChild
				// and every other direction return null.
				switch (navdir)
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Previous:
						switch (this.ScrollButton)
						{
							case ScrollButton.Right:
								return this.Ribbon.RibbonTabPagerButtonLeftAccessibilityObject;
							// Moving back from the left pager lands on the last visible tab. The
							// order is one chain: tabs, then the left pager, then the right pager.
							// With no visible tabs the index is -1 and the result is null.
							case ScrollButton.Left:
								int index = this.Ribbon.Tabs.VisibleTabs.Count - 1;
								if (index < 0)
									return null;
								ITabItem item = this.Ribbon.Tabs.VisibleTabs[index] as ITabItem;
								if (null == item)
									return null;
								return item.AccessibilityObject;
						}
						break;
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
						switch (this.ScrollButton)
						{
							case ScrollButton.Right:
								// The right pager button ends the chain.
								return null;
							case ScrollButton.Left:
								return this.Ribbon.RibbonTabPagerButtonRightAccessibilityObject;
						}
						break;
				}

				return null;
			}

			#endregion Navigate

			#region Parent
			/// <summary>
			/// Gets the parent accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					// Tab pager buttons are children of the tab item area object, while group area
					// pager buttons are children of the group area object.
					return this.Ribbon.RibbonTabItemAreaAccessibilityObject;
				}
			}
			#endregion Parent

			#region RibbonPagerButtonUIElement

			/// <summary>
			/// Gets the matching element.
			/// </summary>
			protected override RibbonPagerButtonUIElement RibbonPagerButtonUIElement
			{
				get
				{
					RibbonTabAreaUIElement tabareaElement = this.Ribbon.GetRibbonElement(typeof(RibbonTabAreaUIElement)) as RibbonTabAreaUIElement;
					if (null == tabareaElement)
						return null;

					// The element is looked up again on every call, starting from the tab area and
					// keyed by this ScrollButton, so the result follows the current element tree.
					return tabareaElement.GetDescendant(typeof(RibbonPagerButtonUIElement), this.ScrollButton) as RibbonPagerButtonUIElement;
				}
			}

			#endregion RibbonPagerButtonUIElement
		}

		#endregion RibbonTabPagerButtonAccessibleObject Class

		#region RibbonGroupAreaPagerButtonAccessibleObject Class

		/// <summary>
		/// RibbonGroupAreaPagerButtonAccessibleObject.
		/// </summary>
		public class RibbonGroupAreaPagerButtonAccessibleObject : RibbonPagerButtonAccessibleObject
		{
			#region Constructor

			/// <summary>
			/// Constructor. Initializes a new instance of the <see cref="RibbonGroupAreaPagerButtonAccessibleObject"/> class.
			/// </summary>
			/// <param name="ribbon">The <see cref="Ribbon"/> instance it represents.</param>
			/// <param name="scrollButton">The <see cref="ScrollButton"/> it represents.</param>
			public RibbonGroupAreaPagerButtonAccessibleObject(Ribbon ribbon, ScrollButton scrollButton) : base(ribbon, scrollButton)
			{
			}

			#endregion Constructor

			#region Navigate

			/// <summary>
			/// Returns an object corresponding to an accessibility query in a specified direction from this object. 
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns></returns>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				switch (navdir)
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Previous:
						switch (this.ScrollButton)
						{
							case ScrollButton.Right:
								return this.Ribbon.RibbonGroupAreaPagerButtonLeftAccessibilityObject;
							// This mirrors the tab pager chain using the selected tab's groups.
							// Moving back from the left pager lands on the last group, or on its
							// drop-down button object when that group is collapsed. No selected
							// tab, or an empty Groups, gives null.
							case ScrollButton.Left:
								if (null == this.Ribbon.SelectedTab)
									return null;
								int index = this.Ribbon.SelectedTab.Groups.Count - 1;
								if (index < 0)
									return null;
								RibbonGroup group = this.Ribbon.SelectedTab.Groups[index];
								if (group.Layout.IsCollapsed)
									return group.RibbonGroupButtonAccessiblilityObject;
								else
									return group.RibbonGroupAccessiblilityObject;
						}
						break;
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
						switch (this.ScrollButton)
						{
							case ScrollButton.Right:
								return null;
							case ScrollButton.Left:
								return this.Ribbon.RibbonGroupAreaPagerButtonRightAccessibilityObject;
						}
						break;
				}

				return null;
			}

			#endregion Navigate

			#region Parent

			/// <summary>
			/// Gets the parent accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					return this.Ribbon.RibbonGroupAreaAccessibilityObject;
				}
			}

			#endregion Parent

			#region RibbonTabPageUIElement

			private RibbonTabPageUIElement RibbonTabPageUIElement
			{
				get
				{
					// Same rule as the group area object: when the ribbon is minimized and its tab
					// page is not in view, there is no tab page and so no pager button element.
					if (!this.Ribbon.IsMinimized)
						return this.Ribbon.GetRibbonElement(typeof(RibbonTabPageUIElement)) as RibbonTabPageUIElement;

					if (this.Ribbon.IsTabPageInView && null != this.Ribbon.ToolbarsManager)
						return this.Ribbon.ToolbarsManager.GetUIElement(typeof(RibbonTabPageUIElement), this.Ribbon.SelectedTab) as RibbonTabPageUIElement;

					return null;
				}
			}

			#endregion RibbonTabPageUIElement

			#region RibbonPagerButtonUIElement

			/// <summary>
			/// Gets the matching element.
			/// </summary>
			protected override RibbonPagerButtonUIElement RibbonPagerButtonUIElement
			{
				get
				{
					RibbonTabPageUIElement tabPageElement = this.RibbonTabPageUIElement;
					if (null == tabPageElement)
						return null;

					return tabPageElement.GetDescendant(typeof(RibbonPagerButtonUIElement), this.ScrollButton) as RibbonPagerButtonUIElement;
				}
			}

			#endregion RibbonPagerButtonUIElement
		}

		#endregion RibbonGroupAreaPagerButtonAccessibleObject Class

		#region RibbonGroupAreaAccessibleObject

		/// <summary>
		/// Ribbon's internal accessible object class for ribbon groups.
		/// </summary>
		public partial class RibbonGroupAreaAccessibleObject : Infragistics.Win.AccessibleObjectWrapper
		{
			#region Private Vars

			private Ribbon ribbon;

			#endregion Private Vars

			#region Constructor

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="ribbon">Ribbon instance the accessible object is representing.</param>
			public RibbonGroupAreaAccessibleObject(Ribbon ribbon)
			{
				this.ribbon = ribbon;
			}

			#endregion Constructor

			#region Bounds

			/// <summary>
			/// Gets the bounds of this ribbon group areas accessible object instance.
			/// </summary>
			/// <value>A <see cref="Rectangle"/> that represents the bounds of the accessible object, in screen coordinates.</value>
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					// Same fallback as the pager buttons: a zero-size rectangle at the container's
					// client origin in screen coordinates.
					Rectangle rect = Rectangle.Empty;

					RibbonTabPageUIElement uiElement = this.RibbonTabPageUIElement;
					if (uiElement != null)
					{
						rect = uiElement.Rect;
						rect = uiElement.Control.RectangleToScreen(rect);
					}
					else
						rect = this.ribbon.RibbonContainer.RectangleToScreen(rect);

					return rect;
				}
			}

			#endregion Bounds

			#region GetChild

			/// <summary>
			/// Retrieves the accessible child corresponding to the specified index.
			/// </summary>
			/// <param name="index">Index of the child.</param>
			/// <returns></returns>
			public override AccessibleObject GetChild(int index)
			{
				if (null != this.ribbon.SelectedTab)
				{
					// Every group in Groups takes an index here, which is the same number
					// GetChildCount adds.
					int visibleRibbonGroupCount = this.ribbon.SelectedTab.Groups.Count;
					if (index < visibleRibbonGroupCount)
					{
						RibbonGroup rg = this.ribbon.SelectedTab.Groups[index];
						// A collapsed group is exposed through its drop-down button object instead
						// of the group object. This matches what the group pager's Navigate
						// returns for the last group.
						if (rg.Layout.IsCollapsed)
							return rg.RibbonGroupButtonAccessiblilityObject;
						else
							return rg.RibbonGroupAccessiblilityObject;
					}
					else
						index -= visibleRibbonGroupCount;
				}

				// Children come groups first, then the left pager button, then the right one. With
				// three groups, indexes 0 to 2 are groups, 3 is the left pager, 4 is the right
				// pager, and 5 or more give null. With no selected tab, 0 is the left pager and 1
				// the right.
				if (0 == index)
					return this.ribbon.RibbonGroupAreaPagerButtonLeftAccessibilityObject;

				index--;

				if (0 == index)
					return this.ribbon.RibbonGroupAreaPagerButtonRightAccessibilityObject;

				return null;
			}

			#endregion GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the number of children the accessible object has.
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				// The two pager buttons are always counted, even when they are not displayed. The
				// count is therefore never below 2, and it is exactly 2 when there is no selected
				// tab.
				int count = 0;

				// Ribbon group accessibility objects
				//
				
				if (null != this.ribbon.SelectedTab)
					count += this.ribbon.SelectedTab.Groups.Count;
				// Pager Buttons.
				//
				count += 2;

				return count;
			}

			#endregion GetChildCount
			
			#region GetMarshallingControl

			/// <summary>
			/// You must override this to return the control that will be forced 
			/// to marshal a Win32 message to its own UI Thread and call the appropriate 
			/// methods to service the request. Returning null means no marshalling will be performed.
			/// </summary>
			/// <returns></returns>
			protected override Control GetMarshallingControl()
			{
				UltraToolbarsManager tbMgr = this.ribbon.ToolbarsManager;
				if (null == tbMgr)
					return null;
				return tbMgr.DockWithinContainer;
			}
			#endregion GetMarshallingControl

			#region Name

			/// <summary>
			/// Gets the name of the ribbon groups region accessible object.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					if (null != name && name.Length > 0)
						return name;

					// An assigned name comes first. Otherwise the area takes the selected tab's
					// caption, and a resource string covers the case with no selected tab.
					if (null != this.ribbon.SelectedTab)
						return this.ribbon.SelectedTab.Caption;
					else
						return SR.GetString("AccessibleName_RibbonGroupArea");
				}
				set
				{
					base.Name = value;
				}
			}

			#endregion Name

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">Mode of navigation.</param>
			/// <returns></returns>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				switch (navdir)
				{
					case AccessibleNavigation.FirstChild:
						return this.GetChild(0);
					case AccessibleNavigation.LastChild:
						// GetChildCount is at least 2, so LastChild always resolves to the right
						// pager button.
						int lastChildIndex = this.GetChildCount() - 1;
						return this.GetChild(lastChildIndex);
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Previous:
						// Sibling and directional moves are decided by the ribbon, which treats
						// this object as its lower part. FirstChild and LastChild are answered
						// locally, and every other direction returns null.
						return this.ribbon.Navigate(RibbonAccessibleChildItem.LowerRibbon, navdir);
				}

				return null;
			}

			#endregion Navigate

			#region Parent

			/// <summary>
			/// Gets the parent accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					return this.ribbon.AccessibilityObject;
				}
			}

			#endregion Parent

			#region Role

			/// <summary>
			/// Gets the role of this accessible object, or sets a role for this accessible object.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.PropertyPage;
				}
			}

			#endregion Role

			#region State

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					// Reports Invisible while there is no tab page element, for example on a
					// minimized ribbon whose page is not in view.
					if ( null == this.RibbonTabPageUIElement )
						state |= AccessibleStates.Invisible;

					return state;
				}
			}

			#endregion State

			#region RibbonTabPageUIElement

			private RibbonTabPageUIElement RibbonTabPageUIElement
			{
				get
				{
					// When the ribbon is not minimized, the tab page is part of the ribbon's own
					// element tree. When it is minimized, the tab page element exists only while
					// IsTabPageInView is true, and it is found through the manager by the selected
					// tab. Otherwise the result is null, which makes State report Invisible.
					if (!this.ribbon.IsMinimized)
						return this.ribbon.GetRibbonElement(typeof(RibbonTabPageUIElement)) as RibbonTabPageUIElement;

					if (this.ribbon.IsTabPageInView && null != this.ribbon.ToolbarsManager)
						return this.ribbon.ToolbarsManager.GetUIElement(typeof(RibbonTabPageUIElement), this.ribbon.SelectedTab) as RibbonTabPageUIElement;

					return null;
				}
			}

			#endregion RibbonTabPageUIElement
		}

		#endregion RibbonGroupAreaAccessibleObject

		#region RibbonMetricsFlags enum

		[Flags]
		internal enum RibbonMetricsFlags
		{
			/// <summary>
			/// Members are bit masks meant to be combined. Some names share a value, so a test for
			/// one also matches its aliases.
			/// </summary>
			AppStyling					= 0x00000001,
			ImageSize					= 0x00000004,
			ToolbarManagerAppearanceFont= 0x00000008,
			RibbonGroupToolAppearanceFont = 0x00000010,
			ApplicationMenuVisibility	= 0x00000020,
			ApplicationMenuButtonSize   = 0x00000040,
			TabFontChanged				= 0x00000080,
			StyleChanged				= 0x02000002,
			GroupBorderStyle			= 0x02000103,
			TabStyleChanged				= 0x02000202,
			GroupCaptionAppearance		= 0x00000400,
			RibbonContainerResized      = 0x00000800,
			RibbonMinimizedChanged		= 0x00001000,
			AutoCollapseState			= 0x00000800,
			RibbonCaptionChanged		= 0x00102000,
			QatLocationChanged			= 0x00004000,
			QatSizeChanged				= 0x0208080E,
			DockWithinContainer			= 0x00100000,
			UserPreferenceChanged		= 0x00200000,
			MdiChildMaximizedState		= 0x00400000,
			ContextualTabGroupVisibility= 0x00800000,
			TabVisibility				= 0x01000000,
			RibbonVisibility			= 0x02000000,
			/// <summary>
			/// 0xFFFFFFFF is above int.MaxValue, so unchecked is needed for this int-based enum.
			/// The result is -1, with every bit set, so it overlaps any other member.
			/// </summary>
			AllMetrics					= unchecked ( (int)0xFFFFFFFF ),

			/// <summary>
			/// From here on the members name measurements rather than changes. Each is the mask of
			/// changes that require it to be recalculated, and several simply reuse StyleChanged or
			/// TabStyleChanged. For example, TabItemAreaHeight is ImageSize | TabFontChanged, 0x04
			/// | 0x80 = 0x84.
			/// </summary>
			TabStyle					= StyleChanged,
			MinTabWidth					= StyleChanged,
			DefaultGroupCaptionSize		= 0x0200040F,
			DefaultGroupCaptionHeightWithBorders = 0x0200050F,
			TabItemAreaHeight			= ImageSize | TabFontChanged,

			TabItemAreaHorizontalInset	= TabStyleChanged,
			TabPageVerticalOverlap		= TabStyleChanged,
			TabPageBorderStyle			= TabStyleChanged,
			MaxAvailableTabAreaSize		= 0x01401820,
			TabAreaHeight				= 0x0300179F,
			TabPageHeight				= 0x0200071F,

			QatTopAreaWidthAvailable	= 0x02B8082E,
			FormCaptionButtonStyle		= StyleChanged,

			QatBottomAreaHeight			= 0x0208480E,
			QatBottomAreaWidthAvailable	= 0x02000802,
			QatBottomAreaBorderStyle	= StyleChanged,

			ContextualTabGroupCaptionVisibility = MaxAvailableTabAreaSize | RibbonContainerResized,
			QatCustomizeToolWidth = StyleChanged,
			MinimumTabItemExtent		= 0x03000002,
			DialogBoxLauncherStyle		= StyleChanged,
			DialogBoxLauncherSize		= StyleChanged,
			CaptionAreaHeight			= 0x02F868EE,
			GroupToolAreaHeight			= 0x0000001C,
			RibbonHeight				= 0x02F86FFF,
			CollapsedRibbonGroupButtonStyle = StyleChanged
		}

		#endregion // RibbonMetricsFlags enum

		#region TabManagerChangeType enum

		[Flags]
		internal enum TabManagerChangeType
		{
			/// <summary>
			/// None is zero and serves as the empty combination; the other members are single bits
			/// that can be ORed together.
			/// </summary>
			None				= 0,
			Collection			= 1,
			AllMetrics			= 2,
			Invalidate			= 4,
			Font				= 8
		}

		#endregion // TabManagerChangeType enum		
	}

	#endregion Ribbon Class

	#region RibbonItem Class

	/// <summary>
	/// Ribbon Item
	/// </summary>
	internal partial class RibbonItem
	{
		#region Private Vars

		/// <summary>
		/// A keyboard-navigable ribbon element: an item type plus the object it stands for, such as
		/// a tool, tab, group, ribbon or application menu. The context is weakly held, so this item
		/// never keeps it alive. Once the context is collected, Context returns null and every
		/// member falls through to null or does nothing.
		/// </summary>
		private RibbonItemType						itemType;
		private System.WeakReference				context;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type"></param>
		/// <param name="context"></param>
		internal RibbonItem(RibbonItemType type, object context)
		{
			this.itemType = type;
			this.context  = new WeakReference(context);
		}

		#endregion Constructor

		#region AccessibleObject

		internal AccessibleObject AccessibleObject
		{
			get
			{
				// Each item type expects a particular context type. A context of a different type,
				// or one that has already been collected, gives null.
				switch (this.ItemType)
				{
					case RibbonItemType.TabItemToolbarTool:
					case RibbonItemType.QatTool:
					case RibbonItemType.RibbonTool:
						ToolBase toolBase = this.Context as ToolBase;
						if ( null == toolBase )
							return null;
						return toolBase.AccessibilityObject;

					case RibbonItemType.TabItem:
						ITabItem tabItem = this.Context as ITabItem;
						if ( null == tabItem )
							return null;
						return tabItem.AccessibilityObject;

					case RibbonItemType.ApplicationMenu:
						// The application menu object is reached through the manager, so any
						// context from which GetToolbarsManager can resolve a manager works here.
						UltraToolbarsManager tbMgr = this.GetToolbarsManager();
						if ( null != tbMgr )
							return tbMgr.Ribbon.ApplicationMenu.ApplicationMenuButtonAccessibilityObject;
						break;

					case RibbonItemType.RibbonGroupDialogBoxLauncher:
						RibbonGroup ribbonGroup = this.Context as RibbonGroup;
						if ( null != ribbonGroup )
							return ribbonGroup.DialogBoxLauncherAccessiblilityObject;
						break;

					case RibbonItemType.RibbonGroupDropDownButton:
						RibbonGroup ribbonGroup2 = this.Context as RibbonGroup;
						if ( null != ribbonGroup2 )
							return ribbonGroup2.RibbonGroupButtonAccessiblilityObject;
						break;

					case RibbonItemType.SystemMenu:
						UltraToolbarsManager tbMgr2 = this.GetToolbarsManager();
						if ( null != tbMgr2 && null != tbMgr2.CaptionSystemMenu )
							return tbMgr2.CaptionSystemMenu.AccessibilityObject;
						break;

					default:
						return null;
				}

				return null;
			}
		}

		#endregion AccessibleObject

		#region ItemType

		internal RibbonItemType ItemType
		{
			get { return this.itemType;  }
		}

		#endregion ItemType

		#region Context

		internal object Context
		{
			get 
			{
				if (null == this.context)
					return null;

				return this.context.Target; 
			}
		}

		#endregion Context

		#region Invalidate

		internal void Invalidate()
		{
			// Dispatch checks the runtime type of the context first and ItemType only afterwards.
			// The ApplicationMenu, launcher and drop-down branches therefore run only for contexts
			// that are neither a RibbonTab nor a ToolBase.
			if (this.Context is RibbonTab)
			{
				RibbonTab tab = this.Context as RibbonTab;
				if (null != tab && null != tab.Ribbon)
					tab.Ribbon.TabManager.InvalidateTabItem(this.Context as ITabItem);
			}
			else if (this.Context is ToolBase)
			{
				ToolBase tool = this.Context as ToolBase;
				// A quick customize tool on a toolbar at the Top location is repainted by dirtying
				// the ribbon's caption element instead of the tool's owner elements. The casts
				// require the tool's owning toolbar to be a QuickAccessToolbar; any other type
				// throws InvalidCastException.
				if (tool is QatQuickCustomizeTool && ((QuickAccessToolbar)tool.OwningToolbarInternal).Location == QuickAccessToolbarLocation.Top)
				{
					Ribbon ribbon = ((QuickAccessToolbar)tool.OwningToolbarInternal).Ribbon;
					if (null != ribbon)
						ribbon.DirtyRibbonCaptionElement();
				}
				else if (null != tool)
					tool.DirtyOwnerElements();
			}
			else if (RibbonItemType.ApplicationMenu == this.ItemType)
			{
				Ribbon ribbon = this.Context as Ribbon;
				if (null != ribbon)
					ribbon.InvalidateApplicationMenuButton();
			}
			else if (RibbonItemType.RibbonGroupDialogBoxLauncher == this.ItemType)
			{
				RibbonGroup ribbonGroup = this.Context as RibbonGroup;
				if (null != ribbonGroup)
					ribbonGroup.InvalidateDialogBoxLauncher();
			}
			else if (RibbonItemType.RibbonGroupDropDownButton == this.ItemType)
			{
				RibbonGroup ribbonGroup = this.Context as RibbonGroup;
				if (null != ribbonGroup)
					ribbonGroup.InvalidateElements();
			}
		}

		#endregion Invalidate

		#region Deactivate

		internal void Deactivate()
		{
			this.SetActiveHelper(false);
		}

		#endregion Deactivate

		#region Activate

		internal void Activate()
		{
			this.SetActiveHelper(true);
		}

		#endregion Activate

		#region SetActiveHelper

		private void SetActiveHelper(bool isActive)
		{
			// Deactivation undoes what activation set up. Forced mouse-over on a launcher or
			// drop-down button is cleared, and an open group popup is closed without reopening.
			if (false == isActive)
			{
				if (RibbonItemType.RibbonGroupDialogBoxLauncher == this.ItemType || RibbonItemType.RibbonGroupDropDownButton == this.ItemType)
				{
					RibbonGroup ribbonGroup = this.Context as RibbonGroup;
					if (null != ribbonGroup)
					{
						if (RibbonItemType.RibbonGroupDialogBoxLauncher == this.ItemType)
							ribbonGroup.SetDialogBoxLauncherForceMouseOver(false);
						else
						{
							ribbonGroup.SetDropDownButtonForceMouseOver(false);
							if (ribbonGroup.IsGroupPopupOpen)
								ribbonGroup.GroupMenuAgent.CloseDropDown(false);
						}
					}
				}
				else if (this.Context is ToolBase)
				{
					ToolBase tool = this.Context as ToolBase;
					// The tool's current edit mode state is passed through while it is made
					// inactive.
					if (null != tool && null != tool.ToolbarsManager)
						tool.ToolbarsManager.InternalSetActiveTool(tool, false, tool.IsToolInEditMode, true);
				}
				else if (this.Context is RibbonTab)
				{
					RibbonTab ribbonTab = this.Context as RibbonTab;
					Ribbon ribbon = null != ribbonTab ? ribbonTab.Ribbon : null;

					// On a minimized ribbon with no tab page in view, the tab manager's selected
					// tab is reset to none.
					if (null != ribbon && ribbon.IsMinimized && !ribbon.IsTabPageInView)
						ribbon.InitializeTabManagerSelectedTab(null, true);
				}
			}
			else
			{
				UltraToolbarsManager tbMgr = this.GetToolbarsManager();

				if (this.Context is RibbonTab)
				{
					RibbonTab ribbonTab = this.Context as RibbonTab;
					Ribbon ribbon = null != ribbonTab ? ribbonTab.Ribbon : null;
					if (null != ribbon)
					{
						// On a minimized ribbon with no tab page in view, only the tab manager's
						// selection moves and SelectedTab is left as it is. In every other case
						// the tab becomes SelectedTab.
						if (ribbon.IsMinimized && !ribbon.IsTabPageInView)
							ribbon.InitializeTabManagerSelectedTab(ribbonTab, ribbonTab == ribbon.SelectedTab, false);
						else
						{
							ribbon.SelectedTab = ribbonTab;

							// We want the first ribbon tool on the tab to be active if the ribbon menu is open.
							if (ribbon.IsTabPopupOpen && ribbon.TabMenuAgent.ItemWithFocus == null)
								ribbon.TabMenuAgent.ItemWithFocus = ribbon.SelectedTab.GetFirstActivatableItem(true);
						}

						// A focused tab leaves no active tool.
						tbMgr.InternalSetActiveTool(null, false, false, true);
					}
				}
				else if (this.Context is ToolBase)
				{
					ToolBase tool = this.Context as ToolBase;
					if (null != tool && null != tool.ToolbarsManager)
					{
						// A focused tool becomes the active tool, is brought into view, and enters
						// edit mode when it supports it.
						tool.ToolbarsManager.InternalSetActiveTool(tool, true, false, true);
						tool.BringIntoView();

						if (tool.CanEnterEditMode)
							tool.EnterEditMode(false);
					}
				}
				else
				{
					// Items that are not tools clear the active tool first. Launchers and
					// drop-down buttons then show focus through the forced mouse-over look.
					if ( null != tbMgr )
						tbMgr.InternalSetActiveTool(null, false, false, true);

					if (RibbonItemType.RibbonGroupDialogBoxLauncher == this.ItemType || RibbonItemType.RibbonGroupDropDownButton == this.ItemType)
					{
						RibbonGroup ribbonGroup = this.Context as RibbonGroup;
						if (null != ribbonGroup)
						{
							if (RibbonItemType.RibbonGroupDialogBoxLauncher == this.ItemType)
								ribbonGroup.SetDialogBoxLauncherForceMouseOver(true);
							else
							{
								ribbonGroup.SetDropDownButtonForceMouseOver(true);
								ribbonGroup.BringIntoView();
							}
							tbMgr.NotifyAccessibilityFocusChange();
						}
					}
					else if (RibbonItemType.ApplicationMenu == this.ItemType || RibbonItemType.SystemMenu == this.ItemType)
					{
						tbMgr.NotifyAccessibilityFocusChange();
					}
				}
				// Every activation ends with a focus-change notification, after selection, active
				// tool and mouse-over state have been updated.
				if (null != tbMgr)
					tbMgr.NotifyAccessibilityFocusChange();
			}
		}

		#endregion SetActiveHelper

		#region GetToolbarsManager

		private UltraToolbarsManager GetToolbarsManager()
		{
			// Resolves the manager from each supported context type; an ApplicationMenu is
			// resolved through its Ribbon. Any other type, or a collected context, gives null.
			if (this.Context is RibbonGroup)
			{
				RibbonGroup ribbonGroup = this.Context as RibbonGroup;
				if (null != ribbonGroup)
					return ribbonGroup.ToolbarsManager;
			}
			else if (this.Context is Ribbon)
				return (this.Context as Ribbon).ToolbarsManager;
			else if (this.Context is ToolBase)
			{
				ToolBase tool = this.Context as ToolBase;
				if (null != tool)
					return tool.ToolbarsManager;
			}
			else if (this.Context is RibbonTab)
				return (this.Context as RibbonTab).ToolbarsManager;
			else if (this.Context is ApplicationMenu)
				return (this.Context as ApplicationMenu).Ribbon.ToolbarsManager;

			return null;
		}

		#endregion GetToolbarsManager

		#region GetHashCode

		public override int GetHashCode()
		{
			// Only the item type goes into the hash. This stays consistent with Equals, since
			// equal items always share a type, but all items of one type share a hash value.
			return this.itemType.GetHashCode();
		}
		#endregion GetHashCode

		#region Equals

		public override bool Equals(object obj)
		{
			RibbonItem item = obj as RibbonItem;
			return null != item && item.itemType == this.itemType && object.Equals(this.Context, item.Context);
		}

		#endregion Equals

		#region ToString

		public override string ToString()
		{
			if (null == this.context)
				return this.itemType.ToString();

			return this.itemType.ToString() + " - " + this.context.ToString();
		}

		#endregion ToString
	}

	#endregion RibbonItem Class
}
