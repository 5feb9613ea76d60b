using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win.Serializer;


namespace Infragistics.Win
{
	/// <summary>
	/// Represents an Office2007 color table class.
	/// </summary>
	public sealed partial class Office2007ColorTable : MicrosoftColorTable
	{
		#region Public Properties

		/// <summary>
		/// Returns the color that represents border color for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledBorderColor
		{
			// The color is looked up from the table for the current colorScheme on every read, so
			// a caller that holds on to the returned Color keeps the old scheme's value after the
			// scheme changes.
			get { return galleryPreviewButtonDisabledBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color 2 for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledBorderColor2
		{
			// This reads a table of its own, separate from the first border color, so the two
			// borders can differ for each scheme.
			get { return galleryPreviewButtonDisabledBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledForeColor
		{
			// The disabled fore colors come from their own tables rather than from the enabled
			// states' tables, so each scheme sets its disabled text color directly.
			get { return galleryPreviewButtonDisabledForeColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color 2 for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledForeColor2
		{
			// This is a separate lookup from GalleryPreviewButtonDisabledForeColor; nothing here
			// derives one color from the other.
			get { return galleryPreviewButtonDisabledForeColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient dark for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledGradientDark
		{
			// Dark and light come from two independent tables, so nothing in this getter makes the
			// dark entry darker than the light one.
			get { return galleryPreviewButtonDisabledGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient light for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledGradientLight
		{
			get { return galleryPreviewButtonDisabledGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient dark for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledInnerGradientDark
		{
			// The inner gradient uses tables of its own, apart from the outer gradient, so the two
			// can be changed for a scheme one at a time.
			get { return galleryPreviewButtonDisabledInnerGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient light for the disabled gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonDisabledInnerGradientLight
		{
			get { return galleryPreviewButtonDisabledInnerGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedBorderColor
		{
			// The hottracked, pressed and disabled states each have their own set of eight tables.
			// Adding a scheme means filling an entry in every one of them.
			get { return galleryPreviewButtonHotTrackedBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color 2 for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedBorderColor2
		{
			// This is indexed the same way as the first hottracked border table, so both tables
			// need an entry for each scheme that can be selected.
			get { return galleryPreviewButtonHotTrackedBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedForeColor
		{
			get { return galleryPreviewButtonHotTrackedForeColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color 2 for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedForeColor2
		{
			get { return galleryPreviewButtonHotTrackedForeColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient dark for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedGradientDark
		{
			// The getter does no blending or fallback. Whatever the table holds for the active
			// scheme is returned as it is.
			get { return galleryPreviewButtonHotTrackedGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient light for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedGradientLight
		{
			get { return galleryPreviewButtonHotTrackedGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient dark for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedInnerGradientDark
		{
			get { return galleryPreviewButtonHotTrackedInnerGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient light for the hottracked gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonHotTrackedInnerGradientLight
		{
			get { return galleryPreviewButtonHotTrackedInnerGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedBorderColor
		{
			// The pressed colors follow the same eight-table pattern as the hottracked and
			// disabled colors. Keep the three sets in step when adding or renaming a color.
			get { return galleryPreviewButtonPressedBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color 2 for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedBorderColor2
		{
			get { return galleryPreviewButtonPressedBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedForeColor
		{
			get { return galleryPreviewButtonPressedForeColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents fore color 2 for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedForeColor2
		{
			get { return galleryPreviewButtonPressedForeColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient dark for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedGradientDark
		{
			get { return galleryPreviewButtonPressedGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient light for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedGradientLight
		{
			get { return galleryPreviewButtonPressedGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient dark for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedInnerGradientDark
		{
			get { return galleryPreviewButtonPressedInnerGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents inner gradient light for the pressed gallery preview button.
		/// </summary>
		public Color GalleryPreviewButtonPressedInnerGradientLight
		{
			get { return galleryPreviewButtonPressedInnerGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents border color for the Office2007 ribbon application menu.
		/// </summary>
		public Color ApplicationMenuBorderColor
		{
			// The application menu colors are looked up per scheme just like the gallery preview
			// button colors, so a scheme change restyles the menu on its next paint without
			// further work.
			get { return applicationMenuBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents second border color for the Office2007 ribbon application menu.
		/// </summary>
		public Color ApplicationMenuBorderColor2
		{
			// This reads its own table, separate from ApplicationMenuBorderColor.
			get { return applicationMenuBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 ribbon application menu footer.
		/// </summary>
		public Color ApplicationMenuFooterGradientDark
		{
			// Footer and footer tool gradients come from different tables, so the tool's gradient
			// is not taken from the footer's.
			get { return applicationMenuFooterGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 ribbon application menu footer.
		/// </summary>
		public Color ApplicationMenuFooterGradientLight
		{
			get { return applicationMenuFooterGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 ribbon application menu footer tool.
		/// </summary>
		public Color ApplicationMenuFooterToolGradientDark
		{
			get { return applicationMenuFooterToolGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 ribbon application menu footer tool.
		/// </summary>
		public Color ApplicationMenuFooterToolGradientLight
		{
			get { return applicationMenuFooterToolGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 ribbon application menu header.
		/// </summary>
		public Color ApplicationMenuHeaderGradientDark
		{
			get { return applicationMenuHeaderGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 ribbon application menu header.
		/// </summary>
		public Color ApplicationMenuHeaderGradientLight
		{
			get { return applicationMenuHeaderGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents border color for the Office2007 ribbon application menu main area segmented.
		/// </summary>
		public Color ApplicationMenuMainAreaBorderColor
		{
			// Main area border colors have a first and a second table. Both are read with the same
			// colorScheme index.
			get { return applicationMenuMainAreaBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the second color that represents border color for the Office2007 ribbon application menu main area segmented.
		/// </summary>
		public Color ApplicationMenuMainAreaBorderColor2
		{
			get { return applicationMenuMainAreaBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents background color for the left side of the Office2007 ribbon application menu main area.
		/// </summary>
		public Color ApplicationMenuMainAreaLeftBackColor
		{
			// The left and right back colors of the main area are separate lookups, so the two
			// sides can differ for a scheme.
			get { return applicationMenuMainAreaLeftBackColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents background color for the right side of the Office2007 ribbon application menu main area.
		/// </summary>
		public Color ApplicationMenuMainAreaRightBackColor
		{
			get { return applicationMenuMainAreaRightBackColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient dark for the Office2007 ribbon application menu side strip.
		/// </summary>
		public Color ApplicationMenuSideStripGradientDark
		{
			// The side strip gradient is read from its own dark and light tables, like the header
			// and footer gradients.
			get { return applicationMenuSideStripGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents gradient light for the Office2007 ribbon application menu side strip.
		/// </summary>
		public Color ApplicationMenuSideStripGradientLight
		{
			get { return applicationMenuSideStripGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 popup ribbon group button.
		/// </summary>
		public Color PopupRibbonGroupButtonGradientDark
		{
			// The popup ribbon group button has normal, hottracked and pressed sets. Each set has
			// a dark and a light gradient table and two border tables.
			get { return popupRibbonGroupButtonGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 popup ribbon group button.
		/// </summary>
		public Color PopupRibbonGroupButtonGradientLight
		{
			get { return popupRibbonGroupButtonGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient border color for the Office2007 popup ribbon group button.
		/// </summary>
		public Color PopupRibbonGroupButtonBorderColor
		{
			// This is the first of the two border tables for the normal state. The second is read
			// by PopupRibbonGroupButtonBorderColor2.
			get { return popupRibbonGroupButtonBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the second color that represents gradient border color for the Office2007 popup ribbon group button.
		/// </summary>
		public Color PopupRibbonGroupButtonBorderColor2
		{
			get { return popupRibbonGroupButtonBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents the gradient dark for the Office2007 popup ribbon group button in hottracked state.
		/// </summary>
		public Color PopupRibbonGroupButtonHotTrackedGradientDark
		{
			// The hottracked colors are separate from the normal-state tables and are not computed
			// from them.
			get { return popupRibbonGroupButtonHotTrackedGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents the gradient light for the Office2007 popup ribbon group button in hottracked state.
		/// </summary>
		public Color PopupRibbonGroupButtonHotTrackedGradientLight
		{
			get { return popupRibbonGroupButtonHotTrackedGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents the border color for the Office2007 popup ribbon group button in hottracked state.
		/// </summary>
		public Color PopupRibbonGroupButtonHotTrackedBorderColor
		{
			get { return popupRibbonGroupButtonHotTrackedBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the second color that represents the border color for the Office2007 popup ribbon group button in hottracked state.
		/// </summary>
		public Color PopupRibbonGroupButtonHotTrackedBorderColor2
		{
			get { return popupRibbonGroupButtonHotTrackedBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 popup ribbon group button in pressed state.
		/// </summary>
		public Color PopupRibbonGroupButtonPressedGradientDark
		{
			// The pressed-state tables are indexed by the same colorScheme as every other table in
			// this class.
			get { return popupRibbonGroupButtonPressedGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 popup ribbon group button in pressed state.
		/// </summary>
		public Color PopupRibbonGroupButtonPressedGradientLight
		{
			get { return popupRibbonGroupButtonPressedGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents border color for the Office2007 popup ribbon group button in pressed state.
		/// </summary>
		public Color PopupRibbonGroupButtonPressedBorderColor
		{
			get { return popupRibbonGroupButtonPressedBorderColor[colorScheme]; }
		}

		/// <summary>
		/// Returns the second color that represents border color for the Office2007 popup ribbon group button in pressed state.
		/// </summary>
		public Color PopupRibbonGroupButtonPressedBorderColor2
		{
			get { return popupRibbonGroupButtonPressedBorderColor2[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 popup menu scroll item.
		/// </summary>
		public Color PopupMenuScrollItemGradientDark
		{
			// The scroll item has a gradient pair and one border table for each of its two states.
			// Unlike the buttons, it has no second border color.
			get { return popupMenuScrollItemGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 popup menu scroll item.
		/// </summary>
		public Color PopupMenuScrollItemGradientLight
		{
			get { return popupMenuScrollItemGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents the border color for the Office2007 popup menu scroll item.
		/// </summary>
		public Color PopupMenuScrollItemBorder
		{
			get { return popupMenuScrollItemBorder[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient dark for the Office2007 popup menu scroll item in hottracked state.
		/// </summary>
		public Color PopupMenuScrollItemHotTrackedGradientDark
		{
			// The hottracked scroll item colors come from their own tables, apart from the normal
			// scroll item tables.
			get { return popupMenuScrollItemHotTrackedGradientDark[colorScheme]; }
		}

		/// <summary>
		/// Returns the first color that represents gradient light for the Office2007 popup menu scroll item in hottracked state.
		/// </summary>
		public Color PopupMenuScrollItemHotTrackedGradientLight
		{
			get { return popupMenuScrollItemHotTrackedGradientLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the color that represents the border color for the Office2007 popup menu scroll item in hottracked state.
		/// </summary>
		public Color PopupMenuScrollItemHotTrackedBorder
		{
			get { return popupMenuScrollItemHotTrackedBorder[colorScheme]; }
		}

		/// <summary>
		/// Returns the light border color for the Office2007 popup menu segmented.
		/// </summary>
		public Color PopupMenuSegmentedBorderLight
		{
			// The segmented popup menu border uses light and dark tables instead of a first and
			// second color. Each is looked up on its own for the active scheme.
			get { return popupMenuSegmentedBorderLight[colorScheme]; }
		}

		/// <summary>
		/// Returns the dark border color for the Office2007 popup menu segmented.
		/// </summary>
		public Color PopupMenuSegmentedBorderDark
		{
			get { return popupMenuSegmentedBorderDark[colorScheme]; }
		}

		#endregion	// Public Properties
	}
}
