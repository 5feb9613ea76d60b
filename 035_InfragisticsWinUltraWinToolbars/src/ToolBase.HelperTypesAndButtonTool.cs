using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinToolbars.Design;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	#region ToolBase Class

	public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, IKeyTipProvider
	{
		#region ResolveAppearancePhaseInfo

		/// <summary>
		/// Represents information about Appearance resolution phases 
		/// </summary>
		protected internal partial struct ResolveAppearancePhaseInfo
		{
			/// <summary>
			/// Gets the MenuSettings instance which owns the appearance being resolved. This property returns null if the 
			/// OwnerSettings do not belong to a <see cref="MenuSettings"/> instance.
			/// </summary>
			public MenuSettings MenuSettings { get { return this.ownerSettings as MenuSettings; } }

			/// <summary>
			/// Gets the ToolbarSettings instance which owns the appearance being resolved. This property returns null if the 
			/// OwnerSettings do not belong to a <see cref="ToolbarSettings"/> instance.
			/// </summary>
			public ToolbarSettings ToolbarSettings { get { return this.ownerSettings as ToolbarSettings; } }

			// Enhancement to allow the AppStyling engine to be used to resolve the 
			// real object backed by the SettingsBase-derived objects
			//
			internal ToolbarSettingsBase ToolbarSettingsBase { get { return this.ownerSettings as ToolbarSettingsBase; } }

			/// <summary>
			/// Gets the SettingsBase object which owns this appearance.
			/// </summary>
			public SettingsBase OwnerSettings { get { return this.ownerSettings; } }

			// Gets the SettingsBase object owner settings owner. For example, if the OwnerSettings
			// belongs to RibbonGroup, then OwnerParentSettings return Ribbon.Tab group's group settings.
			//
			internal SettingsBase OwnerParentSettings
			{
				get
				{
					// Returns null unless the owner is a RibbonGroupSettings belonging to a
					// RibbonGroup whose tab has group settings. A Manager is also required.
					if ( this.Manager != null )
					{
						if ( this.ownerSettings is RibbonGroupSettings
							&& this.ownerSettings.Owner is RibbonGroup )
						{
							RibbonTab tab = this.ownerSettings.Owner.Tab;
							if ( tab != null && tab.HasGroupSettings )
								return tab.GroupSettings;
						}
					}

					return null;
				}
			}

			// Gets the SettingsBase object owner settings owner owner. For example, if the OwnerSettings
			// belongs to RibbonGroup settings in a context tab group, then OwnerGrandParentSettings return context tab group settings.
			//
			internal SettingsBase OwnerGrandparentSettings
			{
				get
				{
					// Like OwnerParentSettings, but it returns the contextual tab group's
					// settings, and only when the tab belongs to such a group that has group
					// settings.
					if ( this.Manager != null )
					{
						if ( this.ownerSettings is RibbonGroupSettings
							&& this.ownerSettings.Owner is RibbonGroup )
						{
							RibbonTab tab = this.ownerSettings.Owner.Tab;
							if ( tab != null && tab.ContextualTabGroup != null && tab.ContextualTabGroup.HasGroupSettings )
								return tab.ContextualTabGroup.GroupSettings;
						}
					}

					return null;
				}
			}

			/// <summary>
			/// Returns the <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager"/> setting instance that owns the OwnerSettings. For example, if the OwnerSettings is <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.ToolbarSettings"/>, then this property will return <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.ToolbarSettings"/> from the same Manager instance. If there is no manager instance or if the object owner settings doesn't have a corresponding setting object in the Manager, then this property will return null.
			/// </summary>
			public SettingsBase ManagerSettings
			{
				get
				{
					SettingsBase settingsBase = null;

					if ( null != this.Manager )
					{
						// Settings types with no counterpart on the manager, or not listed here,
						// yield null. Application menu area settings map to the manager's
						// MenuSettings.
						if ( this.ownerSettings is MenuSettings )
							settingsBase = this.Manager.MenuSettings;

						else if ( this.ownerSettings is ToolbarSettings )
							settingsBase = this.Manager.ToolbarSettings;

						else if ( this.ownerSettings is RibbonGroupSettings )
							settingsBase = this.manager.Ribbon.GroupSettings;

						else if ( this.ownerSettings is QuickAccessToolbarSettings )
							settingsBase = null;

						else if ( this.ownerSettings is RibbonTabItemToolbarSettings )
							settingsBase = null;

						else if ( this.ownerSettings is ApplicationMenuAreaSettings )
							settingsBase = this.Manager.MenuSettings;
						else if ( this.ownerSettings is ApplicationMenuFooterToolbarSettings )
							settingsBase = null;

						else if (this.ownerSettings is MdiParentMainMenuBarSettings)
							settingsBase = null;

						else if ( this.ownerSettings == null )
							settingsBase = null;
					}

					return settingsBase;
				}
			}

			/// <summary>
			/// Gets the <see cref="Infragistics.Win.AppStyling.ResolutionOrderInfo"/> of the orientation type used to resolve the appearance.
			/// </summary>
			public ResolutionOrderInfo ResolutionOrder { get { return this.resolutionOrder; } }

			/// <summary>
			/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> of item for which the appearance is being resolved.
			/// </summary>
			public UIRole UIRole { get { return this.uiRole; } }

			/// <summary>
			/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> of container item which owns the <see cref="ResolveAppearancePhaseInfo.UIRole"/> used to resolve the appearance.
			/// </summary>
			public UIRole OwnerUIRole { get { return this.ownerUIRole; } }

			/// <summary>
			/// Gets a boolean flag indicating whether the appearance being resolved will be used to draw the edit area of the item, usually supplied by <see cref="UIElement.DrawBackColor"/> or <see cref="UIElement.DrawImageBackground"/> methods.
			/// </summary>
			public bool EditArea { get { return this.editArea; } }

			/// <summary>
			/// Gets a boolean flag indicating whether the item which owns the appearance being resolved is in Active state.
			/// </summary>
			public bool DrawAsActive { get { return this.drawAsActive; } }

			/// <summary>
			/// Gets a boolean flag indicating whether the item which owns the appearance being resolved is in Pressed state.
			/// </summary>
			public bool DrawAsPressed { get { return this.drawAsPressed; } }

			/// <summary>
			/// Gets a boolean flag indicating whether the item which owns the appearance being resolved is set to display in Large.
			/// </summary>
			public bool UseLargeImages { get { return this.largeImages; } }

			internal object Context { get { return this.context; } }
		}

		#endregion //ResolveAppearancePhaseInfo

		#region ToolSizeInfo class

		/// <summary>
		/// Used to indicate the resolved size information used by the <see cref="ToolBase"/>. See the derived classes 
		/// (<see cref="RibbonToolSizeInfo"/>).
		/// </summary>
		protected internal abstract partial class ToolSizeInfo
		{
			#region Private Members

			/// <summary>
			/// The three booleans are packed into one byte. Large is 0x07 with Below, Normal is
			/// 0x06 with RightCenter, and ImageOnly is 0x02 with RightCenter.
			/// </summary>
			private const byte UseLargeImagesFlag = 0x01;
			private const byte DisplayImageFlag = 0x02;
			private const byte DisplayTextFlag = 0x04;

			private byte flags;
			private TextPlacement captionPlacement;

			#endregion //Private Members

			#region Constructor

			internal ToolSizeInfo(bool useLargeImages, bool displayImage, bool displayText, TextPlacement captionPlacement)
			{
				if (useLargeImages)
					this.flags |= UseLargeImagesFlag;

				if (displayImage)
					this.flags |= DisplayImageFlag;

				if (displayText)
					this.flags |= DisplayTextFlag;

				this.captionPlacement = captionPlacement;
			}

			#endregion //Constructor

			#region Properties

			/// <summary>
			/// A boolean flag indicating whether large images are displayed for this tool.
			/// </summary>		
			public bool UseLargeImages { get { return (this.flags & UseLargeImagesFlag) != 0; } }

			/// <summary>
			/// A boolean flag indicating whether the image is rendered for this tool.
			/// </summary>	
			public bool DisplayImage { get { return (this.flags & DisplayImageFlag) != 0; } }

			/// <summary>
			/// A boolean flag indicating whether the caption text is rendered for this tool.
			/// </summary>	
			public bool DisplayText { get { return (this.flags & DisplayTextFlag) != 0; } }

			/// <summary>
			/// The placement of the <see cref="ToolBase.CaptionResolved"/> text in relation 
			/// to the <see cref="ToolBase.ImageSizeResolved"/>.
			/// </summary>
			public TextPlacement CaptionPlacement { get { return this.captionPlacement; } }




			#endregion //Properties.

			#region Base Class Overrides

			/// <summary>
			/// Determines whether two objects are practically the same.
			/// </summary>
			/// <param name="obj">The object to compare to this object</param>
			/// <returns>True if the objects are equal; otherwise false.</returns>
			public override bool Equals(object obj)
			{
				// if the objects are the same reference, return true.
				//
				if (object.ReferenceEquals(obj, this))
					return true;

				// Equality compares the packed flags and the caption placement, not the concrete
				// type. Any ToolSizeInfo with the same values equals RibbonToolSizeInfo.Normal.
				ToolSizeInfo other = obj as ToolSizeInfo;

				// if the other object is null, then this is false
				//
				if (other == null)
					return false;

				// check the individual flags
				//
				return other.flags == this.flags &&
					other.captionPlacement == this.captionPlacement;
			}

			/// <summary>
			/// Returns the hash code for this instance.
			/// </summary>
			/// <returns></returns>
			public override int GetHashCode()
			{
				// Hashes the flags alone. This stays consistent with Equals, because equal objects
				// always have equal flags.
				return this.flags;
			}


			#endregion //Base Class Overrides
		}

		#endregion //ToolSizeInfo class

		#region RibbonToolSizeInfo class

		/// <summary>
		/// The ToolSizeInfo object that is used to refer to the parameter 
		/// characteristics used to render a Ribbon Tool
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// In the Infragistics implementation of Ribbon, the following
		/// distinct ToolSizeInfo parameters are needed:
		/// </para>
		/// <para>
		/// <b>Normal: </b>The normal sized button that shows the caption 
		/// to the right of the image. 
		/// - <b><i>UseLargeImages = false</i></b>
		/// - <b><i>DisplayImage = true</i></b>
		/// - <b><i>DisplayText = true</i></b>
		/// - <b><i>CaptionPlacement = TextPlacement.RightCenter</i></b>
		/// </para>
		/// <para>
		/// <b>Large: </b>The large sized button that shows the image to 
		/// the top of the caption.
		/// - <b><i>UseLargeImages = true</i></b>
		/// - <b><i>DisplayImage = true</i></b>
		/// - <b><i>DisplayText = true</i></b>
		/// - <b><i>CaptionPlacement = TextPlacement.Below</i></b>
		/// </para>
		/// <para>
		/// <b>ImageOnly: </b>A tool that is rendered without a caption.
		/// - <b><i>UseLargeImages = false</i></b>
		/// - <b><i>DisplayImage = true</i></b>
		/// - <b><i>DisplayText = false</i></b>
		/// - <b><i>CaptionPlacement = TextPlacement.RightCenter</i></b>
		/// </para>
		/// </remarks>
		protected internal partial class RibbonToolSizeInfo : ToolSizeInfo
		{
			#region Private Members

			private RibbonToolSize toolSize;

			#endregion //Private Members

			#region Static Members

			/// <summary>
			/// The shared instances are compared by value elsewhere, so a new instance with the
			/// same size works the same as these.
			/// </summary>
			private static readonly RibbonToolSizeInfo sizeImageOnly = new RibbonToolSizeInfo(RibbonToolSize.ImageOnly);
			private static readonly RibbonToolSizeInfo sizeNormal = new RibbonToolSizeInfo(RibbonToolSize.Normal);
			private static readonly RibbonToolSizeInfo sizeLarge = new RibbonToolSizeInfo(RibbonToolSize.Large);

			#endregion //Static Members

			#region Constructor

			/// <summary>
			/// The image is always displayed. Text is hidden only for ImageOnly. Large images and a
			/// caption below the image apply only to Large.
			/// </summary>
			internal RibbonToolSizeInfo(RibbonToolSize toolSize) :
				base(toolSize == RibbonToolSize.Large, true, toolSize != RibbonToolSize.ImageOnly, 
				toolSize == RibbonToolSize.Large ? TextPlacement.Below : TextPlacement.RightCenter)
			{
				this.toolSize = toolSize;
			}

			#endregion //Constructor

			#region Properties

			/// <summary>
			/// Gets the relative size of the tool.
			/// </summary>
			public RibbonToolSize ToolSize { get { return this.toolSize; } }




			#endregion //Properties

			#region Static Properties

			/// <summary>
			/// Gets the ToolSizeInfo object to draw the small sized tool with only the image.
			/// </summary>
			public static RibbonToolSizeInfo ImageOnly { get { return sizeImageOnly; } }

			/// <summary>
			/// Gets the ToolSizeInfo object to draw the normal sized small buttons with centered images.
			/// This ToolSize object is used for a variety of buttons from Large buttons drawn when on a small 
			/// sized ribbon group to small sized buttons in the Ribbon QAT and application menu.
			/// </summary>
			public static RibbonToolSizeInfo Normal { get { return sizeNormal; } }

			/// <summary>
			/// Gets the ToolSizeInfo object to draw the large sized button with an 32x32 image.
			/// </summary>
			public static RibbonToolSizeInfo Large { get { return sizeLarge; } }

			#endregion //Static Properties
		}

		#endregion // RibbonToolSizeInfo class

		#region ResolveAppearanceRibbonButtonInfo

		/// <summary>
		/// Describes the state (pushed, mousedown and/or active) of the ribbon button used to 
		/// resolve the appearance.
		/// </summary>
		internal struct ResolveAppearanceRibbonButtonInfo
		{
			private UIElementButtonType buttonType;
			private Infragistics.Win.UIElementButtonState buttonState;

			/// <summary>
			/// The button state is a set of flags. Several of the Is properties below can be true
			/// at once.
			/// </summary>
			internal ResolveAppearanceRibbonButtonInfo(UIElementButtonType buttonType, UIElementButtonState buttonState)
			{
				this.buttonType = buttonType;
				this.buttonState = buttonState;
			}

			/// <summary>
			/// Gets the type of the button.
			/// </summary>
			public UIElementButtonType ButtonType { get { return this.buttonType; } }

			/// <summary>
			/// Gets the state of the button.
			/// </summary>
			public UIElementButtonState ButtonState { get { return this.buttonState; } }

			/// <summary>
			/// Gets a flag indicating whether the button is in the mousedown state.
			/// </summary>
			public bool IsMouseDown { get { return ((int)this.buttonState & (int)UIElementButtonState.MouseDown) == (int)UIElementButtonState.MouseDown; } }

			/// <summary>
			/// Gets a flag indicating whether the button is a state button.
			/// </summary>
			public bool IsStateButton { get { return this.ButtonType != UIElementButtonType.PushButton;  } }

			/// <summary>
			/// Gets a flag indicating whether the button is in the checked state.
			/// </summary>
			public bool IsStateButtonDown { get { return ((int)this.buttonState & (int)UIElementButtonState.StateButtonDown) == (int)UIElementButtonState.StateButtonDown; } }

			/// <summary>
			/// Gets a flag indicating whether the mouse is over the button.
			/// </summary>
			public bool IsMouseOver { get { return ((int)this.buttonState & (int)UIElementButtonState.MouseOver) == (int)UIElementButtonState.MouseOver; } }
		}

		#endregion //ResolveAppearanceRibbonButtonInfo

		#region ToolIndexComparer

		/// <summary>
		/// A single shared instance. The comparer has no state, so one instance serves all sorts.
		/// </summary>
		internal class ToolIndexComparer : IComparer 
		{
			private static IComparer instance;

			static ToolIndexComparer()
			{
				instance = new ToolIndexComparer( );
			}

			private ToolIndexComparer( )
			{
			}

			internal static IComparer Instance
			{
				get { return instance; }
			}

			int IComparer.Compare( object x, object y )
			{
				ToolBase tool1 = x as ToolBase;
				ToolBase tool2 = y as ToolBase;

				if ( object.ReferenceEquals( tool1, tool2 ) )
					return 0;

				if ( null == tool1 )
					return -1;

				if ( null == tool2 )
					return 1 ;

				// Tools sort by descending Index, so higher indexes come first. Nulls and objects
				// that are not ToolBase sort before every tool.
				return tool2.Index <= tool1.Index ? -1 : 1;
			}
		}

		#endregion // ToolIndexComparer

		#region LargeRibbonButtonTextInfoCache

		internal class LargeRibbonButtonTextInfoCache
		{
			private int lineCount;
			private string line1;
			private string line2;

			internal LargeRibbonButtonTextInfoCache(ToolBase tool, Graphics g, Font font, Size dropDownArrowSize)
				: this(tool.CaptionResolved, tool.ImageSizeResolved, g, font, dropDownArrowSize)
			{
			}

			private Size	line1Size = Size.Empty;
			private Size line2Size = Size.Empty;
			private Size totalTextSize = Size.Empty;

			internal LargeRibbonButtonTextInfoCache(string caption, Size imageSize,
				Graphics g, Font font, Size dropDownArrowSize)
			{
				int imageWidth = imageSize.Width;
				CalculateTextInfo(caption, g, font, imageWidth, dropDownArrowSize);
			}

			/// <summary>
			/// Leaves LineCount at 0 with null lines when the caption is null, empty, or only
			/// whitespace and line breaks.
			/// </summary>
			private void CalculateTextInfo(string text, Graphics g, Font font, int minWidth, Size dropDownArrowSize)
			{
				if ( text == null || text.Length == 0 )
				{
					this.Clear();
					return;
				}

				// sanitize the text by replacing all CRLF with SPACE, and removing
				// any leading or trailing spaces.
				//
				text = text.Replace( Environment.NewLine, " "  );
				text = text.Trim();

				// after doing our sanitizing above, if the text is empty, the
				// nothing is opposed to be displayed
				//
				if ( text.Length == 0 )
				{
					this.Clear();
					return;
				}

				SizeF ret = SizeF.Empty;

				bool lineFits = false;
				string[] values = null;

				// first check if the text will fit on one line
				//
				SizeF oneLineBounds = DrawUtility.MeasureString(g, text, font);

				// The image width is the wrap threshold. A caption no wider than the image is
				// never split.
				if ( oneLineBounds.Width <= minWidth )
					lineFits = true;

				if ( lineFits == false)
				{
					// split the text using characters are separators
					//
					values = SplitWithSeparators( text );

					// With no space or dash there is only one piece, so the caption stays on one
					// line even though it is wider than the image.
					if ( values.Length <= 1 )
						lineFits = true;
				}

				SizeF line1Bounds;

				if ( lineFits )
				{
					this.lineCount = 1;
					this.line1 = text;
					this.line2 = null;

					line1Bounds = oneLineBounds;

					this.line1Size = Size.Ceiling( line1Bounds );
					// With one line, Line2Size still holds the measured size of one line of sample
					// text rather than being empty.
					this.line2Size = Size.Ceiling(DrawUtility.MeasureString(g, "Wj", font));

					ret  = line1Bounds;

					// The total height is always measured as two lines, even for a one-line
					// caption, so one-line and two-line large buttons get the same text height.
					SizeF measureSz = DrawUtility.MeasureString( g, "Wj\r\nWj", font );
					ret.Height = measureSz.Height;

					this.totalTextSize = Size.Ceiling(ret);

					return;
				}

				// The second line has room reserved for the drop-down arrow, so its width starts
				// at the arrow width before any text is added.
				int maxTextWidth = dropDownArrowSize.Width ;
				int startIndex = 1;
				int endIndex = values.Length - 1;
					
				string startString = values[0];
				string endString = string.Empty;

				SizeF startStringBounds;

				startStringBounds = DrawUtility.MeasureString(g, startString, font);

				int roundedStartWidth = (int)Math.Ceiling(startStringBounds.Width);

				// The end line starts out holding only the arrow size. If no piece ever moves to
				// it, Line2 stays empty and Line2Size equals the arrow size.
				SizeF endStringBounds = dropDownArrowSize;
				int roundedEndWidth = maxTextWidth;

				for ( int i = (values.Length - 1); i > 0; i-- )
				{
					if ( roundedStartWidth <= roundedEndWidth )
					{
						startString += values[startIndex];

						startStringBounds = DrawUtility.MeasureString(g, startString, font);

						roundedStartWidth = (int)Math.Ceiling(startStringBounds.Width);

						startIndex++;
					}
					else
					{
						// Each end-line measurement adds the arrow width again, so roundedEndWidth
						// always includes the arrow.
						endString = values[endIndex] + endString;

						endStringBounds = DrawUtility.MeasureString(g, endString, font);

						// add a little extra to the end of the end string 
						// to account for the drop down arrow
						//
						endStringBounds.Width += maxTextWidth;

						roundedEndWidth = (int)Math.Ceiling(endStringBounds.Width);

						endIndex--;
					}
				}

				// get the width of the line with the most amount of text
				//
				int maxWidth = Math.Max( roundedStartWidth, roundedEndWidth );

				// The caption is re-measured with wrapping at the wider line's width. When the
				// second line plus arrow is the wider one, the width is forced to that value,
				// because the arrow space is not part of the measured text.
				ret = DrawUtility.MeasureString( g, text, font, maxWidth );

				if ( roundedEndWidth > roundedStartWidth )
					ret.Width= maxWidth;

				// make sure it takes up the minimum width necessary
				//
				if (ret.Width < minWidth)
					ret.Width = minWidth;

				// The result is never narrower than the image, because ret.Width was raised to
				// minWidth above.
				this.lineCount = 2;
				this.line1 = startString;
				this.line2 = endString;
				this.line1Size = Size.Ceiling(startStringBounds);
				this.line2Size = Size.Ceiling(endStringBounds); ;
				this.totalTextSize = Size.Ceiling(ret);
			}

			private void Clear()
			{
				this.lineCount = 0;
				this.line1 = null;
				this.line2 = null;
				this.line1Size = Size.Empty;
				this.line2Size = Size.Empty;
				this.line2Size = Size.Empty;
			}

			/// <summary>
			/// Splits on spaces and dashes. A space becomes its own piece, so it ends up on
			/// whichever line takes it. A dash stays at the end of the piece before it, so a dashed
			/// word breaks after the dash. "Save As-Copy" gives "Save", " ", "As-", "Copy". Two
			/// spaces in a row give an empty piece between them, and a trailing dash gives a final
			/// empty piece.
			/// </summary>
			private static string[] SplitWithSeparators( string text )
			{
				ArrayList list = new ArrayList();

				StringBuilder sb = new StringBuilder();

				char[] chars = text.ToCharArray();

				foreach ( char ch in chars )
				{
					// if the character is a separator, add it and seal the
					// current body of text
					//
					if ( ch == ' ' ) 
					{
						// add the body of text
						//
						list.Add( sb.ToString() );

						// add the separator
						//
						list.Add( ch.ToString() );

						// reset the stringbuilder
						//
						sb.Length = 0;
					}
						// to maintain the dashes on the earlier lines i wanted to have
						// the dash also act as a separator thus it is in here too
						//
					else if ( ch == '-' )
					{
						// The dash is appended before the piece is sealed, so the dash stays on
						// the first line.
						sb.Append( ch );
						list.Add( sb.ToString() );
						sb.Length = 0;
					}
					else
					{
						// otherwise, add it to the string builder
						//
						sb.Append( ch );
					}
				}

				// add the final text
				//
				list.Add( sb.ToString() );

				return list.ToArray( typeof( string ) ) as string[];
			}

			public int LineCount { get { return this.lineCount; } }

			public string Line1 { get { return this.line1; } }

			public string Line2 { get { return this.line2; } }

			public Size Line1Size { get { return this.line1Size; } }

			public Size Line2Size { get { return this.line2Size; } }

			public Size TotalTextSize { get { return this.totalTextSize; } }
		}

		#endregion // LargeRibbonButtonTextInfoCache

		#region ToolCodeDomSerializer

		internal class ToolCodeDomSerializer : CodeDomSerializer
		{
			public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
			{
				// Returns null when no serializer is registered for the base type.
				CodeDomSerializer baseClassSerializer = ( CodeDomSerializer ) manager.GetSerializer(typeof(ToolBase).BaseType, typeof(CodeDomSerializer));
				if (baseClassSerializer == null)
					return null;
				return baseClassSerializer.Deserialize(manager, codeObject);
			}

			public override object Serialize(IDesignerSerializationManager manager, object value)
			{
				// Serialization goes through the serializer registered for ToolBase's base type.
				// Tools get no separate code generation here.
				CodeDomSerializer baseClassSerializer = ( CodeDomSerializer ) manager.GetSerializer(typeof(ToolBase).BaseType, typeof(CodeDomSerializer));

				ToolBase toolBase = value as ToolBase;
				// A value that is not a ToolBase is passed straight through without setting any
				// flag.
				if ( null == toolBase )
					return baseClassSerializer.Serialize( manager, value );

				// The previous flag value is saved and restored in finally, so nested calls and
				// exceptions leave isSerializing as it was.
				bool oldIsSerializing = toolBase.isSerializing;
				toolBase.isSerializing = true;
				object ret = null;

				try
				{
					//since this tool serializer inherits from the base serializer, we just need to call
					//the base serializer - the properties will take care of corrections
					ret = baseClassSerializer.Serialize(manager, value);
				}
				finally
				{
					toolBase.isSerializing = oldIsSerializing;
				}

				return ret;
			}
		}

		#endregion // ToolCodeDomSerializer

		#region AppearanceResolutionPhase enum

		/// <summary>
		/// Represents the phases of the Appearance resolution process.
		/// </summary>
		protected internal enum AppearanceResolutionPhase
		{
			/// <summary>
			/// Initial settings.
			/// </summary>
			Initial = 0,

			/// <summary>
			/// Hot Track setting appearance.
			/// </summary>
			HotTrack = 1,

			/// <summary>
			/// Pressed setting appearance.
			/// </summary>
			Pressed = 2,

			/// <summary>
			/// Tool instance appearance.
			/// </summary>
			Tool = 3,

			/// <summary>
			/// Tool owner appearance.
			/// </summary>
			ToolOwner = 4,

			/// <summary>
			/// Final settings.
			/// </summary>
			Final = 5,
		}

		#endregion //AppearanceResolutionPhase enum

	}

	#endregion ToolBase Class

	#region ButtonTool Class

	/// <summary>
	/// A tool that resembles a button that executes a command when clicked on.
	/// </summary> 
	[TypeConverter(typeof(ButtonTool.ButtonToolConverter))]
	[Serializable]
	public partial class ButtonTool : ToolBase, System.Runtime.Serialization.ISerializable
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of a ButtonTool object. A ToolsCollection must be specified to instantiate 
		/// a tool. This constructor is used when a toolbar is expicitly being stated in the constructor.
		/// </summary>
		/// <param name="key">Specifies the key of the button in the collection.</param>
		public ButtonTool( string key ) : base( key )
		{
		}

		#endregion //Constructor

		#region Serialization Contructor

		/// <summary>
		/// Constructor for ISerializable
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ButtonTool(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called when the object should serialize its state
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		#endregion //Serialization Contructor

		#region Static Methods

		internal static Size CalculateLogicalSizeOfToolInstanceHelper( ToolBase tool )
		{
			// A tool owned directly by the manager keeps DefaultSize. Only its width is replaced,
			// by the text width, and the image size is ignored entirely.
			if ( tool.OwnerIsToolbarsManager )
			{
				// Tool buttons on the dropdown paintings menu (always on the right) 
				// were getting their widths increased and image drawn incorrectly.
				// 
				Size ret = tool.DefaultSize;

				if ( tool.InstanceDisplaysText )
					ret.Width = tool.GetTextSize( ).Width;

				return ret;
			}

			// Image size and display image flag
			//
			bool displayImage = tool.InstanceDisplaysImage;
			Size imageSize = displayImage ? tool.ImageSizeResolved : Size.Empty;

			// Text size and display text flag
			//
			Size textSize = tool.InstanceDisplaysText ? tool.GetTextSize( ) : Size.Empty;

			// Vertical text, swap the width and the height.
			//
			if ( displayImage && tool.IsVertical )
			{
				// On a vertical tool the image's width and height trade places, so the layout
				// below treats it as rotated. The text size is not swapped here.
				int temp = imageSize.Height;
				imageSize.Height = imageSize.Width;
				imageSize.Width = temp;
			}

			// First try to determine the real image size now taking into 
			// account the display style since on ribbon buttons the image 
			// is displayed only when the button is active or mouse over the
			// button.
			//
			if ( tool.OwnerIsRibbonGroup && ! textSize.IsEmpty && ! imageSize.IsEmpty 
				&& ToolBase.RibbonToolSizeInfo.Normal.Equals( tool.CurrentToolSizeInfo ) )
			{
				AppearanceData appData = new AppearanceData( );
				AppearancePropFlags flags = AppearancePropFlags.Image;
				tool.ResolveAppearance( false, ref appData, ref flags, false, false );
				if ( null == appData.Image )
					imageSize.Width = 0;
			}

			return CalculateLogicalSizeOfToolInstanceHelper( imageSize, textSize, 
				tool.CaptionPlacement, tool.DefaultSize );
		}

		/// <summary>
		/// The caption placement chooses the axis along which image and text are added together.
		/// The other axis takes the larger of the two. Example with RightCenter, image 16x16, text
		/// 40x13 and default 23x22: width = max(23, 56) + 2*border + text padding + 2*image
		/// padding, and height = max(22, 16) + 2*image padding + 2*border.
		/// </summary>
		internal static Size CalculateLogicalSizeOfToolInstanceHelper( Size imageSize, Size textSize, 
			TextPlacement captionPlacement, Size defaultSize )
		{
			// Now calculate the width and height of the entire tool. If the
			// captions are displayed below or above the images, then width
			// is max of image and text width.
			//
			int width = 0;
			// Only RightCenter and LeftCenter lay image and text side by side. Every other
			// placement uses the larger width.
			if ( TextPlacement.RightCenter == captionPlacement || TextPlacement.LeftCenter == captionPlacement )
			{
				// Initialize width to default width.
				width = Math.Max( defaultSize.Width, imageSize.Width + textSize.Width )
					+ 2 * ToolBase.DEFAULT_BORDER_WIDTH;
				// Along the stacking axis, padding depends on which parts are present. When both
				// image and text are zero, only the border is added.
				if ( imageSize.Width > 0 && textSize.Width == 0 )
					width += 2 * ToolBase.DEFAULT_IMAGE_PADDING;
				else if ( imageSize.Width == 0 && textSize.Width > 0 )
					width += 2 * ToolBase.DEFAULT_TEXT_PADDING;
				else if ( imageSize.Width > 0 && textSize.Width > 0 )
					width += ToolBase.DEFAULT_TEXT_PADDING + 2 * ToolBase.DEFAULT_IMAGE_PADDING;
			}
			else
			{
				// Initialize width to default width.
				if ( imageSize.Width > textSize.Width )
					width = Math.Max( defaultSize.Width, imageSize.Width )
						+ 2 * ToolBase.DEFAULT_IMAGE_PADDING;
				else
					width = Math.Max( defaultSize.Width, textSize.Width )
						+ 2 * ToolBase.DEFAULT_TEXT_PADDING;

				width += 2 * ToolBase.DEFAULT_BORDER_WIDTH;
			}

			// Similar to width.
			//
			int height = 0;
			// Only Above and Below stack image and text vertically. Every other placement uses the
			// larger height.
			if ( TextPlacement.Above == captionPlacement || TextPlacement.Below == captionPlacement )
			{
				// Initialize height to default height.
				height = Math.Max( defaultSize.Height, imageSize.Height + textSize.Height )
					+ 2 * ToolBase.DEFAULT_BORDER_WIDTH;
				if ( imageSize.Height > 0 && textSize.Height == 0 )
					height += 2 * ToolBase.DEFAULT_IMAGE_PADDING;
				else if ( imageSize.Height == 0 && textSize.Height > 0 )
					height += 2 * ToolBase.DEFAULT_TEXT_PADDING;
				else if ( imageSize.Height > 0 && textSize.Height > 0 )
					height += ToolBase.DEFAULT_TEXT_PADDING + 2 * ToolBase.DEFAULT_IMAGE_PADDING;
			}
			else
			{
				// Initialize height to default height.
				if ( imageSize.Height > textSize.Height )
					height = Math.Max( defaultSize.Height, imageSize.Height )
						+ 2 * ToolBase.DEFAULT_IMAGE_PADDING;
				else
					height = Math.Max( defaultSize.Height, textSize.Height )
						+ 2 * ToolBase.DEFAULT_TEXT_PADDING;

				height += 2 * ToolBase.DEFAULT_BORDER_WIDTH;
			}

			// now return a size that contains the width and height.
			//
			return new Size( width, height );
		}

		#endregion //Static Methods

		#region Base Class Overrides

		#region CalculateLogicalSizeOfToolInstance

		/// <summary>
		/// Calculates the logical size of this tool instance.
		/// </summary>
		/// <returns>The logical size of the tool.</returns>
		protected internal override Size CalculateLogicalSizeOfToolInstance()
		{
			return CalculateLogicalSizeOfToolInstanceHelper( this );
		}

		#endregion //CalculateLogicalSizeOfToolInstance

		#region AccessibleState

		/// <summary>
		/// Gets a flag indicating the current state of an <see cref="Infragistics.Win.UltraWinToolbars.ToolBase"/>.
		/// </summary>
		protected internal override AccessibleStates AccessibleState
		{
			get
			{
				AccessibleStates states = base.AccessibleState;

				// The tool is reported as focusable only when it is both visible and enabled after
				// resolution.
				if ( this.VisibleResolved == true && this.EnabledResolved == true )
					states |= AccessibleStates.Focusable;

				return states;
			}
		}

		#endregion //AccessibleState

		#region ButtonStyle
		internal override Infragistics.Win.UIElementButtonStyle ButtonStyle
		{
			get
			{
				// Without a manager the base style is used. Toolbar styles not listed here fall
				// back to Flat.
				if (this.ToolbarsManager != null)
				{
					switch (this.ToolbarsManager.StyleResolved)
					{
						case ToolbarStyle.OfficeXP:
							return UIElementButtonStyle.OfficeXPToolbarButton;
						case ToolbarStyle.Office2003:
							return UIElementButtonStyle.Office2003ToolbarButton;
						case ToolbarStyle.VisualStudio2005:
							return UIElementButtonStyle.VisualStudio2005Button;
						case ToolbarStyle.Office2007:
							return UIElementButtonStyle.Office2007RibbonButton;
						default:
							return UIElementButtonStyle.Flat;
					}
				}
				else
				{
					return base.ButtonStyle;
				}
			}
		}
		#endregion //ButtonStyle

		#region CanSetDisplayStyle
		/// <summary>
		/// Determines whether the <see cref="ToolBase.DisplayStyle"/> can be changed. This method is overriden in <see cref="PopupMenuTool"/> class and in <see cref="LabelTool"/> 
		/// class.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		protected internal override bool CanSetDisplayStyle
		{
			get { return true; }
		}

		#endregion //CanSetDisplayStyle

		#region Clone
		/// <summary>
		/// Clones the ButtonTool
		/// </summary>
		/// <param name="cloneNewInstance">
		/// Indicates whether to clone a new tool instance.
		/// </param>
		/// <returns></returns>
		protected internal override ToolBase Clone( bool cloneNewInstance ) 
		{
			// The clone is created with the same Key, and all other state comes from
			// InitializeFrom.
			ButtonTool tool = new ButtonTool( this.Key );

			tool.InitializeFrom( this, cloneNewInstance );

			return tool;
		}
		#endregion //Clone

		#region DefaultAccessibleRole
		/// <summary>
		/// Gets the default AccessibleRole for a tool instance.
		/// </summary>
		protected override AccessibleRole DefaultAccessibleRole
		{
			get
			{
				// On a menu or in the application menu area the tool is exposed as a menu item.
				// Everywhere else it is exposed as a push button.
				if ( this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea )
					return AccessibleRole.MenuItem;

				return AccessibleRole.PushButton;
			}
		}

		#endregion //DefaultAccessibleRole

		#region DefaultAction

		/// <summary>
		/// Returns the default action string for the accessibility object.
		/// </summary>
		/// <returns></returns>
		protected override string DefaultAction
		{
			get
			{
				// A disabled tool reports no default action, and DoDefaultAction does nothing for
				// it.
				if (!this.EnabledResolved)
					return null;

				if (this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea)
					return SR.GetString("DefaultAction_Item_On_Menu");

				return SR.GetString("DefaultAction_ButtonTool_On_Toolbar");
			}
		}

		#endregion // DefaultAction

		#region DoDefaultAction
	
		/// <summary>
		/// Executes the default action for the accessibility object.
		/// </summary>
		protected override void DoDefaultAction()
		{
			if (!this.EnabledResolved)
				return;

			// The accessibility action runs the same path as the tool's shortcut key.
			this.OnShortcutKeyPressed();
		}

		#endregion // DoDefaultAction

		#region GetUIElement

		/// <summary>
		/// Creates the necessary UIElements for the specified tool
		/// </summary>
		/// <param name="tool">The tool for which a UIElement will be created. This parameter can not be null.</param>
		/// <param name="parentElement">The parent UIElement instance for the UIElement to create.</param>
		/// <param name="previousElement">A hierarchy context which has previously been used. This gives the UIElement the ability to see if there is another element in the specified context which can be reused.</param>
		/// <param name="drawAsActive">A boolean specifying whether the UI Element should indicate the 'Active' state when displaying the tool.</param>
		/// <param name="drawAsPressed">A boolean specifying whether the UI element should indicate the 'Pressed' (or 'Checked') state when displaying the tool.</param>
		/// <returns>The UIElement instance which has been created.</returns>
		protected override UIElement GetRibbonToolUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
		{
			return this.GetToolUIElement(tool, parentElement, previousElement, drawAsActive, drawAsPressed);
		}

		/// <summary>
		/// Returns the Type of UIElement that represents this tool when on a ribbon group.
		/// </summary>
		/// <returns>The type of UIElement that will be created. This value should not be null and should be derived from UIElement.</returns>
		protected internal override Type GetRibbonToolUIElementType()
		{
			return typeof( ButtonToolUIElement );
		}

		/// <summary>
		/// Creates the necessary UIElements for the specified tool
		/// </summary>
		/// <param name="tool">The tool for which a UIElement will be created. This parameter can not be null.</param>
		/// <param name="parentElement">The parent UIElement instance for the UIElement to create.</param>
		/// <param name="previousElement">A hierarchy context which has previously been used. This gives the UIElement the ability to see if there is another element in the specified context which can be reused.</param>
		/// <param name="drawAsActive">A boolean specifying whether the UI Element should indicate the 'Active' state when displaying the tool.</param>
		/// <param name="drawAsPressed">A boolean specifying whether the UI element should indicate the 'Pressed' (or 'Checked') state when displaying the tool.</param>
		/// <returns>The UIElement instance which has been created.</returns>
		protected override UIElement GetToolbarUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
		{
			// Tools and UIElements aren't 'ToolbarSpecific', rather they are 'OwnerSpecific'
			UltraToolbarBase toolbar = this.OwningToolbarInternal;
			// Only the toolbar path requires an owning toolbar. The ribbon path creates the
			// element without this check.
			if (toolbar == null)
				throw new System.InvalidOperationException(SR.GetString("LE_V2_Exception_1"));

			return this.GetToolUIElement(tool, parentElement, previousElement, drawAsActive, drawAsPressed);
		}

		private UIElement GetToolUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
		{
			return this.GetToolbarButtonUIElement( tool, parentElement, previousElement, drawAsActive, drawAsPressed );
		}

		/// <summary>
		/// Returns the Type of UIElement that represents this tool when on a toolbar.
		/// </summary>
		/// <returns>The type of UIElement that will be created. This value should not be null and should be derived from UIElement.</returns>
		protected internal override Type GetToolbarUIElementType()
		{
			return typeof( ButtonToolUIElement );
		}

		#endregion //GetUIElement

		#region GetImageRect
		/// <summary>
		/// Returns the screen coordinates of the tool's image.
		/// </summary>
		protected internal override Rectangle GetImageRect()
		{
			ButtonToolUIElement element = this.UIElement as ButtonToolUIElement;
			if (element == null)
				return base.GetImageRect();

			// Child elements are verified first, so Image and ImageElement reflect the current
			// layout before they are read.
			element.VerifyChildElements();
			if (element.Image == null)
				return base.GetImageRect();

			// Converts the image element's client rectangle to screen coordinates through the
			// element's control.
			return element.Control.RectangleToScreen(element.ImageAndTextElement.ImageElement.Rect);
		}
		#endregion //GetImageRect

		#region InitializeFrom

		/// <summary>
		/// Copies the property state of the specified tool into this one.
		/// </summary>
		/// <param name="sourceTool">The tools collection from which to copy.</param>
		/// <param name="cloneNewInstance">Determines whether to clone a new tool instance.</param>
		protected internal override void InitializeFrom( ToolBase sourceTool, bool cloneNewInstance )
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}

		#endregion //InitializeFrom

		#region IsVsibleOnRibbonGroup

		/// <summary>
		/// Gets a value indicating whether the tool can be used on a 
		/// Ribbon group
		/// </summary>
		protected internal override bool IsVisibleOnRibbonGroup
		{
			get { return true; }
		}

		#endregion // IsVsibleOnRibbonGroup

		#region OnEnterKeyPressed
		/// <summary>
		/// Called when the Enter key is pressed.
		/// </summary>
		/// <returns></returns>
		protected internal override bool OnEnterKeyPressed()
		{
			// Enter performs a click and always returns true.
			this.OnToolClick();
			return true;
		}
		#endregion //OnEnterKeyPressed

		#region UIRoleOnMenus

		/// <summary>
		/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> instance with which the
		/// tool appearance will be associated with when in <see cref="Infragistics.Win.UltraWinToolbars.ToolsCollection.PopupItems"/>.
		/// </summary>
		/// <seealso cref="ToolBase.UIRoleOnToolbars"/>
		/// <seealso cref="ToolBase.UIRoleOnRibbonGroups"/>
		public override UIRole UIRoleOnMenus
		{
			get { return StyleUtils.GetRole(this.ToolbarsManagerInControl, StyleUtils.Role.MenuItemButton); }
		}

		#endregion //UIRoleOnMenus

		#region UIRoleOnRibbonGroups

		/// <summary>
		/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> instance with which the
		/// tool appearance will be associated with when displayed on a 
		/// <see cref="Infragistics.Win.UltraWinToolbars.RibbonGroup"/>.
		/// </summary>
		/// <seealso cref="ToolBase.UIRoleOnToolbars"/>
		/// <seealso cref="ToolBase.UIRoleOnMenus"/>
		public override UIRole UIRoleOnRibbonGroups
		{
			get 
			{ 
				UltraToolbarsManager manager = this.ToolbarsManagerInControl;
				// Returns no role when the tool is not in a control with a manager.
				return manager == null ? null : StyleUtils.GetRole(manager, StyleUtils.Role.RibbonGroupItemButton); 
			}
		}

		#endregion //UIRoleOnRibbonGroups

		#region UIRoleOnToolbars

		/// <summary>
		/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> instance with which the
		/// tool appearance will be associated with when displayed on a 
		/// <see cref="Infragistics.Win.UltraWinToolbars.UltraToolbar"/> or
		/// <see cref="Infragistics.Win.UltraWinToolbars.TaskPaneToolbar"/>.
		/// </summary>
		/// <seealso cref="ToolBase.UIRoleOnToolbars"/>
		/// <seealso cref="ToolBase.UIRoleOnMenus"/>
		public override UIRole UIRoleOnToolbars
		{
			get 
			{
				StyleUtils.Role role;

				// Task pane navigation takes precedence over the vertical role.
				if (this.OwnerIsToolbarInternal && 
					null != this.OwningToolbarInternal.OwningTaskPaneToolbar)
					role = StyleUtils.Role.ToolbarItemTaskPaneNavigation;
				else if (this.IsVertical)
					role = StyleUtils.Role.ToolbarItemButtonVertical;
				else
					role = StyleUtils.Role.ToolbarItemButton;

				return StyleUtils.GetRole(this.ToolbarsManagerInControl, role);
			}
		}
		

		#endregion //UIRoleOnToolbars

		#endregion //Base Class Methods

		#region ButtonToolConverter

		/// <summary>
		/// Controls the serializer when there is no subtype.
		/// </summary>
		public class ButtonToolConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Returns whether this converter can convert the object to the specified type.
			/// </summary>
			/// <param name="context">Describes the context information of a type.</param>
			/// <param name="destinationType">A System.Type that describes the type you want to convert to.</param>
			/// <returns>True if this converter can perform the conversion; otherwise, false.</returns>
			public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
					return true;

				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Converts the given value object to the specified type, using the specified context and culture information.
			/// </summary>
			/// <param name="context">Describes the context information of a type.</param>
			/// <param name="culture">Specifies the System.Globalization.CultureInfoof language, country or region to convert into.</param>
			/// <param name="value">Contains object to convert to the specified type.</param>
			/// <param name="destinationType">A System.Type that describes the type to convert the object to.</param>
			/// <returns>An Object that represents the converted value. Returns empty string if the value is null.</returns>
			public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				{
					ConstructorInfo constructor = typeof(ButtonTool).GetConstructor(new Type[] { typeof(string) });
					ButtonTool tool = (ButtonTool)value;
					// The designer code recreates the tool as new ButtonTool(key). Because
					// isComplete is false, the remaining properties are written as separate
					// statements.
					return new InstanceDescriptor(constructor, new object[] { tool.Key }, false);
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		#endregion //ButtonToolConverter
	}

	#endregion ButtonTool Class
}
