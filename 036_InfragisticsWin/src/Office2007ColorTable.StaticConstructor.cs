/*
 * Fills every color table of Office2007ColorTable once, when the runtime initializes the type, by
 * giving each static field a new three-entry Color array built from Color.FromArgb or
 * Color.Transparent. Each array has three slots, so one index picks the matching entry in all of
 * them; many fields repeat one value in all three slots, while others change from slot to slot. No
 * assignment reads another field, so the order of the color arrays does not affect the result. The
 * last three statements set colors to null, store the None member of UltraColorScheme as an int in
 * colorScheme, and create the colorSchemeChangedSynchLock object. An exception thrown anywhere
 * here, such as FromArgb rejecting a component outside 0 to 255, surfaces as
 * TypeInitializationException and leaves the type unusable for the rest of the application domain.
 */
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Defines the various Colors that are used for this color scheme.
	/// </summary>
	public sealed partial class Office2007ColorTable : MicrosoftColorTable
	{      
		#region Constructor
		/// <summary>
		/// Runs at most once per application domain, on the first access to a static member or the
		/// first instance creation, and the runtime blocks other threads until it finishes, so no
		/// caller can see a half-filled table. Each new Color[] below is a separate array object
		/// shared by every reader of its static field. Writing into one element therefore changes
		/// that color for every caller in the domain, not for a single instance.
		/// </summary>
		static Office2007ColorTable()
		{
			#region Colors
			// The three-argument Color.FromArgb builds an opaque color with alpha 255 from red,
			// green and blue, and each of those must lie between 0 and 255. A component of 256
			// throws ArgumentException, which here fails type initialization as a whole. This
			// array lines up slot by slot with toolbarGradientDark below.
			toolbarGradientLight					= new Color[] {	Color.FromArgb(227,239,255),
																	Color.FromArgb(205,208,213),
																	Color.FromArgb(242,242,242) };

			// Matches toolbarGradientLight index for index, so taking one slot from both arrays
			// yields a consistent pair of endpoints. For slot 0, a linear blend halfway between
			// (227,239,255) and (177,211,255) averages each channel to (202,225,255). For slot 2,
			// the midpoint of (242,242,242) and (153,151,181) is (197.5,196.5,211) before any
			// rounding.
			toolbarGradientDark						= new Color[] {	Color.FromArgb(177,211,255),
																	Color.FromArgb(148,156,166),
																	Color.FromArgb(153,151,181) };

			// Holds the same three values as mainMenuBarGradientDark, so any blend between the two
			// at one slot collapses to a single solid color. Slot 1, (83,83,83), is a grey because
			// its three channels are equal.
			mainMenuBarGradientLight				= new Color[] {Color.FromArgb(191,219,255),
																Color.FromArgb(83,83,83),
																Color.FromArgb(226,226,226)};

			// Its values match mainMenuBarGradientLight exactly, but it is built as a separate
			// array, so changing an element of one field leaves the other untouched.
			mainMenuBarGradientDark					= new Color[] {Color.FromArgb(191,219,255),
																Color.FromArgb(83,83,83),
																Color.FromArgb(226,226,226)};

			// Shares slots 0 and 1 with the main menu bar arrays above and differs only in slot 2,
			// which holds (208,212,221) where those arrays hold (226,226,226). Light and Dark are
			// again identical here.
			dockAreaGradientLight					= new Color[] {Color.FromArgb(191,219,255),
																Color.FromArgb(83,83,83),
																Color.FromArgb(208,212,221)};

			// Equal in value to dockAreaGradientLight and to tabHeaderAreaBackColor further down,
			// yet each of those fields owns its own array instance. Editing an element in one of
			// them has no effect on the others.
			dockAreaGradientDark					= new Color[] {Color.FromArgb(191,219,255),
																Color.FromArgb(83,83,83),
																Color.FromArgb(208,212,221)};

			// Unlike the pairs above, Light and Dark differ in every slot here, so each slot spans
			// a real range. In slot 0 the red channel runs from 215 down to 116 in the Dark array,
			// a span of 99.
			quickCustomizeGradientLight				= new Color[] {Color.FromArgb(215,232,255),
																Color.FromArgb(178,183,191),
																Color.FromArgb(179,178,200)};

			// Every channel of every slot is lower than in quickCustomizeGradientLight. For
			// example, slot 1 falls from (178,183,191) to (81,88,98) and slot 2 from (179,178,200)
			// to (121,119,148).
			quickCustomizeGradientDark				= new Color[] {Color.FromArgb(116,161,220),
																Color.FromArgb(81,88,98),
																Color.FromArgb(121,119,148)};

			// Slot 1, (145,153,164), also appears as slot 1 of popupMenuBorder and of
			// separatorDark. The values coincide, but each remains an element of a different
			// array.
			popupMenuToolOpenGradientLight			= new Color[] {Color.FromArgb(227,239,254),
																Color.FromArgb(145,153,164),
																Color.FromArgb(232,233,241)};

			// A halfway blend between this array and popupMenuToolOpenGradientLight averages slot
			// 0, (227,239,254) and (153,191,240), to (190,215,247).
			popupMenuToolOpenGradientDark			= new Color[] {Color.FromArgb(153,191,240),
																Color.FromArgb(101,110,122),
																Color.FromArgb(177,176,198)};

			// Slot 0, (215,227,234), is identical in menuIconAreaExpandedGradientDark, so that
			// slot does not change from Light to Dark. Slots 1 and 2 do change.
			menuIconAreaExpandedGradientLight		= new Color[] {Color.FromArgb(215,227,234),
																Color.FromArgb(210,213,218),
																Color.FromArgb(215,215,226)};

			// Slot 2 drops furthest from its Light counterpart, from (215,215,226) to
			// (128,126,158): a fall of 87 in red, 89 in green and 68 in blue.
			menuIconAreaExpandedGradientDark		= new Color[] {Color.FromArgb(215,227,234),
																Color.FromArgb(186,192,199),
																Color.FromArgb(128,126,158)};

			// Slots 1 and 2 are both the grey (239,239,239), and only slot 0 differs. The Dark
			// array below repeats these values, so every slot of this pair is flat.
			menuIconAreaGradientLight				= new Color[]{Color.FromArgb(233,238,238),
																Color.FromArgb(239,239,239),
																Color.FromArgb(239,239,239)};

			// Kept as its own array even though every slot equals menuIconAreaGradientLight, so
			// either field can be edited without touching the other.
			menuIconAreaGradientDark				= new Color[]{Color.FromArgb(233,238,238),
																Color.FromArgb(239,239,239),
																Color.FromArgb(239,239,239)};

			// Slot 1, (144,153,163), is one step off popupMenuToolOpenGradientLight's
			// (145,153,164) in red and blue. The two look close but do not compare equal.
			menuExpandButtonGradientLight			= new Color[] {Color.FromArgb(227,238,255),
																Color.FromArgb(144,153,163),
																Color.FromArgb(228,228,238)};

			// Compared with menuExpandButtonGradientLight, slot 0 moves from (227,238,255) to
			// (137,180,237), and a blend halfway between them gives (182,209,246).
			menuExpandButtonGradientDark			= new Color[] {Color.FromArgb(137,180,237),
																Color.FromArgb(100,109,121),
																Color.FromArgb(176,174,197)};

			// A single array with no Light or Dark partner. Slots 0 and 1 hold the grey
			// (246,246,246), and slot 2 alone is (253,250,255).
			menuDroppedBackColor					= new Color[] {Color.FromArgb(246,246,246),
																Color.FromArgb(246,246,246),
																Color.FromArgb(253,250,255)};

			// All three slots hold (255,184,94), so every index returns the same color.
			// highlightMouseDownGradientLight below repeats exactly these values.
			highlightPressedGradientLight			= new Color[] {Color.FromArgb(255,184,94),
																Color.FromArgb(255,184,94),
																Color.FromArgb(255,184,94)};

			// Against the Light array, red drops by only 3, from 255 to 252, while green and blue
			// each drop by 33, from 184 to 151 and from 94 to 61.
			highlightPressedGradientDark			= new Color[] {Color.FromArgb(252,151,61),
																Color.FromArgb(252,151,61),
																Color.FromArgb(252,151,61)};

			// Same values as highlightPressedGradientLight but a separate array, so the mouse-down
			// and pressed colors can be changed independently.
			highlightMouseDownGradientLight			= new Color[] {Color.FromArgb(255,184,94),
																Color.FromArgb(255,184,94),
																Color.FromArgb(255,184,94)};

			// Mirrors highlightPressedGradientDark element for element: (252,151,61) in every
			// slot.
			highlightMouseDownGradientDark			= new Color[] {Color.FromArgb(252,151,61),
																Color.FromArgb(252,151,61),
																Color.FromArgb(252,151,61)};

			// Every slot is (255,245,204). Against the Dark array below only green and blue
			// change, because red is 255 in both.
			highlightNotPressedGradientLight		= new Color[] {Color.FromArgb(255,245,204),
																Color.FromArgb(255,245,204),
																Color.FromArgb(255,245,204)};

			// Blending halfway from the Light array's (255,245,204) to this (255,219,117) gives
			// (255,232,160.5) before any rounding to whole components.
			highlightNotPressedGradientDark			= new Color[] {Color.FromArgb(255,219,117),
																Color.FromArgb(255,219,117),
																Color.FromArgb(255,219,117)};

			// Slot 0 differs from slots 1 and 2 only in blue, 237 against 211, so indexes 1 and 2
			// return an identical color.
			highlightQuickCustomizeGradientLight	= new Color[] {Color.FromArgb(255,248,237),
																Color.FromArgb(255,248,211),
																Color.FromArgb(255,248,211)};

			// One value, (255,193,118), fills every slot. Across the three indexes, only the Light
			// end of this pair varies, and only through slot 0.
			highlightQuickCustomizeGradientDark		= new Color[] {Color.FromArgb(255,193,118),
																Color.FromArgb(255,193,118),
																Color.FromArgb(255,193,118)};

			// Holds the same (255,231,162) in all slots as highlightPopupMenuItem and
			// highlightTaskPaneScrollButton. Each of the three fields owns its own array.
			highlightQuickCustomizeFloating			= new Color[] {Color.FromArgb(255,231,162),
																Color.FromArgb(255,231,162),
																Color.FromArgb(255,231,162)};

			// All slots are equal, so any index yields (255,231,162).
			highlightPopupMenuItem					= new Color[] {Color.FromArgb(255,231,162),
																Color.FromArgb(255,231,162),
																Color.FromArgb(255,231,162)};

			// Every slot holds (255,207,146). With pressedGradientDark's (255,175,73), red stays
			// at 255, and a halfway blend gives (255,191,109.5).
			pressedGradientLight					= new Color[] {Color.FromArgb(255,207,146),
																Color.FromArgb(255,207,146),
																Color.FromArgb(255,207,146)};

			// Green and blue are lower than in pressedGradientLight by 32 and 73, so this array is
			// the darker end of the pressed pair.
			pressedGradientDark						= new Color[] {Color.FromArgb(255,175,73),
																Color.FromArgb(255,175,73),
																Color.FromArgb(255,175,73)};

			// Slots 0 and 1 are (255,171,63), the value that fills every slot of toolBorder, while
			// slot 2 switches to (254,128,62). menuItemCheckmarkHighlight repeats this exact
			// pattern.
			addRemoveHighlight						= new Color[] {Color.FromArgb(255,171,63),
																Color.FromArgb(255,171,63),
																Color.FromArgb(254,128,62)};
				
			// Holds exactly the values of quickCustomizeOpenFloating, slot for slot, in a separate
			// array.
			addRemoveOpenHighlight					= new Color[] {Color.FromArgb(214,232,255),
																Color.FromArgb(221,224,227),
																Color.FromArgb(208,212,217)};

			// Slot 0, (111,157,217), also appears as slot 0 of grabHandleDarkSquare. The other
			// slots of the two arrays differ.
			toolbarUnderline						= new Color[] {Color.FromArgb(111,157,217),
																Color.FromArgb(76,83,92),
																Color.FromArgb(124,124,148)};

			// Related by name to floatingToolbarCaptionText below, whose slots are all
			// (255,255,255).
			floatingToolbarCaption					= new Color[] {Color.FromArgb(55,100,160),
																Color.FromArgb(73,83,92),
																Color.FromArgb(122,121,153)};

			// FromArgb(255,255,255) has the same ARGB value as Color.White but is not a named
			// known color, so an equality comparison between the two returns false even though
			// they draw alike. Comparing ToArgb results tests only the pixel value.
			floatingToolbarCaptionText				= new Color[] {Color.FromArgb(255,255,255),
																Color.FromArgb(255,255,255),
																Color.FromArgb(255,255,255)};

			// Every slot is (255,171,63), the color that opens addRemoveHighlight and
			// menuItemCheckmarkHighlight.
			toolBorder								= new Color[] {Color.FromArgb(255,171,63),
																Color.FromArgb(255,171,63),
																Color.FromArgb(255,171,63)};

			// One color, (251,140,60), fills every slot. The same value fills
			// outlookNavPaneHotSelectedGroupHeaderGradientDark,
			// outlookNavPanePressedGroupHeaderGradientDark and buttonPressedGradientDark.
			toolBorderMouseDown						= new Color[] {Color.FromArgb(251,140,60),
																Color.FromArgb(251,140,60),
																Color.FromArgb(251,140,60)};

			// (252,189,105) is close to menuItemCheckmark's (255,189,105) but differs by 3 in red,
			// so the two never compare equal.
			toolBorderHighlight						= new Color[] {Color.FromArgb(252,189,105),
																Color.FromArgb(252,189,105),
																Color.FromArgb(252,189,105)};

			// Slot 0, (101,147,207), reappears in outlookNavPaneBorder,
			// outlookNavPaneSplitterDarkSquare and explorerBarBorderColor. Slot 2, (124,124,148),
			// repeats toolbarUnderline's slot 2.
			popupMenuBorder							= new Color[]{Color.FromArgb(101,147,207),
																Color.FromArgb(145,153,164),
																Color.FromArgb(124,124,148)};

			// Slot 1, (55,60,67), is the darkest entry of this array and matches slot 1 of
			// outlookNavPaneCurrentGroupHeaderForecolor.
			grabHandleDarkSquare					= new Color[]{Color.FromArgb(111,157,217),
																Color.FromArgb(55,60,67),
																Color.FromArgb(84,84,117)};

			// Slots 0 and 2 are pure white and slot 1 is (221,224,227). separatorDark below
			// supplies the matching entry at each index.
			separatorLight							= new Color[]{Color.FromArgb(255,255,255),
																Color.FromArgb(221,224,227),
																Color.FromArgb(255,255,255)};

			// In slots 1 and 2 every channel is lower than in separatorLight, for example slot 2
			// falls from (255,255,255) to (110,109,143). In slot 0, blue stays at 255 while red
			// and green fall to 154 and 198.
			separatorDark							= new Color[]{Color.FromArgb(154,198,255),
																Color.FromArgb(145,153,164),
																Color.FromArgb(110,109,143)};

			// The three corner shadow arrays step from Light through Medium to Dark. In slot 1 the
			// grey level goes from (143,145,148) to (135,138,141) to (80,83,88).
			toolbarCornerShadowLight				= new Color[]{Color.FromArgb(209,229,255),
																Color.FromArgb(143,145,148),
																Color.FromArgb(229,229,239)};

			// Slot 0 equals toolbarCornerShadowLight's slot 0, so at that index only two distinct
			// shadow shades exist rather than three.
			toolbarCornerShadowMedium				= new Color[]{Color.FromArgb(209,229,255),
																Color.FromArgb(135,138,141),
																Color.FromArgb(215,214,227)};

			// Slot 2 here, (118,116,146), is darker in every channel than Medium's (215,214,227),
			// which is in turn darker than Light's (229,229,239).
			toolbarCornerShadowDark					= new Color[]{Color.FromArgb(115,188,236),
																Color.FromArgb(80,83,88),
																Color.FromArgb(118,116,146)};

			// All slots are (255,216,147). quickCustomizeOpenGradientDark below likewise repeats a
			// single value.
			quickCustomizeOpenGradientLight			= new Color[]{Color.FromArgb(255,216,147),
																Color.FromArgb(255,216,147),
																Color.FromArgb(255,216,147)};

			// Halfway between the Light array's (255,216,147) and this (254,143,76) lies
			// (254.5,179.5,111.5) before rounding.
			quickCustomizeOpenGradientDark			= new Color[]{Color.FromArgb(254,143,76),
																Color.FromArgb(254,143,76),
																Color.FromArgb(254,143,76)};

			// Matches addRemoveOpenHighlight value for value. The two fields do not share an
			// array, so editing one leaves the other as it was.
			quickCustomizeOpenFloating				= new Color[]{Color.FromArgb(214,232,255),
																Color.FromArgb(221,224,227),
																Color.FromArgb(208,212,217)};

			// Slots 0 and 1 are (255,189,105) and slot 2 is (255,192,111), a shift of 3 in green
			// and 6 in blue.
			menuItemCheckmark						= new Color[]{Color.FromArgb(255,189,105),
																Color.FromArgb(255,189,105),
																Color.FromArgb(255,192,111)};

			// Copies the exact values of addRemoveHighlight into a new array.
			menuItemCheckmarkHighlight				= new Color[]{Color.FromArgb(255,171,63),
																Color.FromArgb(255,171,63),
																Color.FromArgb(254,128,62)};

			// Slots 1 and 2 hold the same (186,191,197), and only slot 0 differs.
			tearawayStrip							= new Color[]{Color.FromArgb(154,198,255),
																Color.FromArgb(186,191,197),
																Color.FromArgb(186,191,197)};

			// Slot 1 is the (83,83,83) grey also used at that index by the main menu bar, dock
			// area and tab header arrays.
			floatingControlContainerToolbar					= new Color[]{Color.FromArgb(194,220,255),
																Color.FromArgb(83,83,83),
																Color.FromArgb(125,125,128)};

			// Holds the same three values as explorerBarBorderColor. Each field keeps its own
			// array.
			outlookNavPaneBorder					= new Color[]{Color.FromArgb(101,147,207),
																Color.FromArgb(76,83,92),
																Color.FromArgb(111,112,116)};

			// Begins the current group header set: this Light array, the Dark array and
			// outlookNavPaneCurrentGroupHeaderForecolor, all indexed by the same three slots.
			outlookNavPaneCurrentGroupHeaderGradientLight	= new Color[]{Color.FromArgb(227,239,255),
																		Color.FromArgb(240,241,242),
																		Color.FromArgb(246,247,248)};

			// Slot 0 runs from (227,239,255) in Light to (175,210,255) here. Blue stays at 255, so
			// only red and green change across that slot.
			outlookNavPaneCurrentGroupHeaderGradientDark	= new Color[]{Color.FromArgb(175,210,255),
																		Color.FromArgb(189,194,201),
																		Color.FromArgb(218,223,230)};

			// outlookNavPaneItemWithNoImageForeColor further down repeats this array exactly:
			// (8,55,114), (55,60,67) and (21,66,139).
			outlookNavPaneCurrentGroupHeaderForecolor		= new Color[]{Color.FromArgb(8,55,114),
																		Color.FromArgb(55,60,67),
																		Color.FromArgb(21,66,139)};

			// The selected header Light value, (254,225,123) in every slot, is the same one
			// outlookNavPaneSelectedOverflowButtonGradientLight uses.
			outlookNavPaneSelectedGroupHeaderGradientLight	= new Color[]{Color.FromArgb(254,225,123),
																		Color.FromArgb(254,225,123),
																		Color.FromArgb(254,225,123)};

			// (255,171,63) again, matching toolBorder and
			// outlookNavPaneSelectedOverflowButtonGradientDark.
			outlookNavPaneSelectedGroupHeaderGradientDark	= new Color[]{Color.FromArgb(255,171,63),
																		Color.FromArgb(255,171,63),
																		Color.FromArgb(255,171,63)};

			// Pure black in every slot. FromArgb(0,0,0) is opaque, because the three-argument
			// overload sets alpha to 255, unlike Color.Transparent, whose alpha is 0.
			outlookNavPaneSelectedGroupHeaderForecolor		= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			// The hot-and-selected arrays keep one color across all slots: (255,211,101) here and
			// (251,140,60) in the Dark array below.
			outlookNavPaneHotSelectedGroupHeaderGradientLight	= new Color[]{Color.FromArgb(255,211,101),
																		Color.FromArgb(255,211,101),
																		Color.FromArgb(255,211,101)};

			outlookNavPaneHotSelectedGroupHeaderGradientDark	= new Color[]{Color.FromArgb(251,140,60),
																		Color.FromArgb(251,140,60),
																		Color.FromArgb(251,140,60)};

			// The hot-selected and selected forecolors are black in every slot, while the hot and
			// pressed forecolors below use (32,77,137) at slot 0.
			outlookNavPaneHotSelectedGroupHeaderForecolor		= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			// Equal in every slot to outlookNavPaneHotOverflowButtonGradientLight.
			outlookNavPaneHotGroupHeaderGradientLight			= new Color[]{Color.FromArgb(255,230,159),
																		Color.FromArgb(255,230,159),
																		Color.FromArgb(255,230,159)};

			// (255,215,103) in every slot, which outlookNavPaneHotOverflowButtonGradientDark also
			// uses.
			outlookNavPaneHotGroupHeaderGradientDark			= new Color[]{Color.FromArgb(255,215,103),
																		Color.FromArgb(255,215,103),
																		Color.FromArgb(255,215,103)};

			// Slots 1 and 2 are both (55,60,67), and only slot 0 differs.
			outlookNavPaneHotGroupHeaderForecolor				= new Color[]{Color.FromArgb(32,77,137),
																		Color.FromArgb(55,60,67),
																		Color.FromArgb(55,60,67)};

			// The pressed header Light value (255,187,103) differs from
			// outlookNavPanePressedOverflowButtonGradientLight's (255,186,103) by one in green, so
			// header and overflow button do not share an exact pressed color.
			outlookNavPanePressedGroupHeaderGradientLight		= new Color[]{Color.FromArgb(255,187,103),
																		Color.FromArgb(255,187,103),
																		Color.FromArgb(255,187,103)};

			outlookNavPanePressedGroupHeaderGradientDark		= new Color[]{Color.FromArgb(251,140,60),
																		Color.FromArgb(251,140,60),
																		Color.FromArgb(251,140,60)};

			// Repeats outlookNavPaneGroupHeaderForecolor slot for slot: (32,77,137), (55,60,67)
			// and (76,83,92).
			outlookNavPanePressedGroupHeaderForecolor			= new Color[]{Color.FromArgb(32,77,137),
																		Color.FromArgb(55,60,67),
																		Color.FromArgb(76,83,92)};

			// The resting group header. No channel in any slot is darker than in
			// outlookNavPaneGroupHeaderGradientDark; for example slot 1 is (220,223,226) against
			// (199,203,209). In slot 0, blue is 255 in both.
			outlookNavPaneGroupHeaderGradientLight			= new Color[]{Color.FromArgb(193,220,255),
																		Color.FromArgb(220,223,226),
																		Color.FromArgb(212,216,226)};

			outlookNavPaneGroupHeaderGradientDark			= new Color[]{Color.FromArgb(173,209,255),
																		Color.FromArgb(199,203,209),
																		Color.FromArgb(197,199,209)};

			outlookNavPaneGroupHeaderForecolor				= new Color[]{Color.FromArgb(32,77,137),
																		Color.FromArgb(55,60,67),
																		Color.FromArgb(76,83,92)};

			// Slots 0 and 1 repeat the current group header Light values, (227,239,255) and
			// (240,241,242), while slot 2 is (168,167,191).
			outlookNavPaneSplitterGradientLight				= new Color[]{Color.FromArgb(227,239,255),
																		Color.FromArgb(240,241,242),
																		Color.FromArgb(168,167,191)};

			// Slot 2, (119,118,151), is the darkest entry of the splitter gradient pair.
			outlookNavPaneSplitterGradientDark				= new Color[]{Color.FromArgb(182,214,255),
																		Color.FromArgb(196,200,206),
																		Color.FromArgb(119,118,151)};

			// Slots 0 and 1 share (101,147,207), and slot 2 is the grey (124,124,124).
			outlookNavPaneSplitterDarkSquare				= new Color[]{Color.FromArgb(101,147,207),
																		Color.FromArgb(101,147,207),
																		Color.FromArgb(124,124,124)};

			// One value, (249,249,251), serves all three slots.
			outlookNavPaneSplitterLightSquare				= new Color[]{Color.FromArgb(249,249,251),
																		Color.FromArgb(249,249,251),
																		Color.FromArgb(249,249,251)};

			// Slots 0 and 1 repeat (173,209,255), the same as slot 0 of
			// outlookNavPaneGroupHeaderGradientDark. Slot 2 is the grey (204,204,204).
			outlookNavPaneSplitterMiddleSquare				= new Color[]{Color.FromArgb(173,209,255),
																		Color.FromArgb(173,209,255),
																		Color.FromArgb(204,204,204)};



			// Fully opaque in every slot, in contrast to outlookNavPaneOverflowButtonBackcolor
			// below, which fills its slots with Color.Transparent.
			outlookNavPaneItemAreaBackcolor = new Color[]{	Color.FromArgb(255,255,255), // white
				Color.FromArgb(255,255,255), // white
				Color.FromArgb(255,255,255)};// white

			// Same values as outlookNavPaneSelectedGroupHeaderGradientLight. The overflow button
			// and group header keep separate arrays, so either can change alone.
			outlookNavPaneSelectedOverflowButtonGradientLight = new Color[]{Color.FromArgb(254,225,123),
																		Color.FromArgb(254,225,123),
																		Color.FromArgb(254,225,123)};


			// Matches outlookNavPaneSelectedGroupHeaderGradientDark value for value.
			outlookNavPaneSelectedOverflowButtonGradientDark = new Color[]{Color.FromArgb(255,171,63),
																		Color.FromArgb(255,171,63),
																		Color.FromArgb(255,171,63)};


			// Equal in every slot to the hot group header Light array, (255,230,159).
			outlookNavPaneHotOverflowButtonGradientLight = new Color[]{Color.FromArgb(255,230,159),
																Color.FromArgb(255,230,159),
																Color.FromArgb(255,230,159)};

			outlookNavPaneHotOverflowButtonGradientDark = new Color[]{Color.FromArgb(255,215,103),
				Color.FromArgb(255,215,103),
																	  Color.FromArgb(255,215,103)};


			// Slots 0 and 2 are (255,186,103), and only slot 1 differs, at (247,218,124).
			outlookNavPanePressedOverflowButtonGradientLight = new Color[]{Color.FromArgb(255,186,103),
				Color.FromArgb(247,218,124),
																	Color.FromArgb(255,186,103)};


			// Follows the Light array's layout: slots 0 and 2 share (251,140,60), while slot 1 is
			// (255,215,103), the value of the hot overflow Dark array.
			outlookNavPanePressedOverflowButtonGradientDark = new Color[]{Color.FromArgb(251,140,60),
				Color.FromArgb(255,215,103),
																	  Color.FromArgb(251,140,60)};


			// Color.Transparent is the named known color with alpha 0 and red, green and blue all
			// 255, so ordinary source-over blending leaves the background unchanged. It does not
			// compare equal to FromArgb(0,255,255,255), because only one of the two is a known
			// color.
			outlookNavPaneOverflowButtonBackcolor = new Color[]{Color.Transparent,
																	Color.Transparent,
																	Color.Transparent};


			// Begins the label item set: this Light array, the Dark array below, then the item
			// foreground and the hot label pair.
			outlookNavPaneLabelItemGradientLight			= new Color[]{Color.FromArgb(227,239,255),
																		Color.FromArgb(240,241,242),
																		Color.FromArgb(242,244,244)};

			// Slot 0 moves from (227,239,255) in Light to (214,232,255) here, a change of 13 in
			// red and 7 in green, with blue fixed at 255.
			outlookNavPaneLabelItemGradientDark				= new Color[]{Color.FromArgb(214,232,255),
																		Color.FromArgb(221,224,227),
																		Color.FromArgb(213,219,231)};

			// Copies outlookNavPaneCurrentGroupHeaderForecolor exactly, in a new array.
			outlookNavPaneItemWithNoImageForeColor			= new Color[]{Color.FromArgb(8,55,114),
																		Color.FromArgb(55,60,67),
																		Color.FromArgb(21,66,139)};

			// Slots 0 and 1 are pure white, and slot 2 is (254,254,254), one step lower in each
			// channel.
			outlookNavPaneHotLabelItemGradientLight			= new Color[]{Color.FromArgb(255,255,255),
																		Color.FromArgb(255,255,255),
																		Color.FromArgb(254,254,254)};

			outlookNavPaneHotLabelItemGradientDark			= new Color[]{Color.FromArgb(227,239,255),
																		Color.FromArgb(232,234,236),
																		Color.FromArgb(231,234,238)};

			// Slots 1 and 2 are the grey (235,235,235), which taskPaneContentArea also uses in
			// those slots.
			taskPaneScrollButton							= new Color[]{Color.FromArgb(169,199,240),
																		Color.FromArgb(235,235,235),
																		Color.FromArgb(235,235,235)};

			// Slots 1 and 2 hold the grey (172,172,172), and slot 0 is (127,157,185).
			taskPaneScrollButtonBorder						= new Color[]{Color.FromArgb(127,157,185),
																		Color.FromArgb(172,172,172),
																		Color.FromArgb(172,172,172)};

			highlightTaskPaneScrollButton					= new Color[]{Color.FromArgb(255,231,162),
																		Color.FromArgb(255,231,162),
																		Color.FromArgb(255,231,162)};

			// (255,189,105) in every slot, the value of menuItemCheckmark slots 0 and 1.
			highlightTaskPaneScrollButtonBorder				= new Color[]{Color.FromArgb(255,189,105),
																		Color.FromArgb(255,189,105),
																		Color.FromArgb(255,189,105)};

			// (213,228,242) fills every slot, and taskPaneContentArea uses it too, at slot 0.
			taskPaneBorder									= new Color[]{Color.FromArgb(213,228,242),
																		Color.FromArgb(213,228,242),
																		Color.FromArgb(213,228,242)};

			taskPaneContentArea								= new Color[]{Color.FromArgb(213,228,242),
																		Color.FromArgb(235,235,235),
																		Color.FromArgb(235,235,235)};

			// Slots 1 and 2 are greys, (50,50,50) and (125,125,125). In slot 1 the dark separator
			// below sits 20 lower and the light one 30 higher. In slot 2 both separators sit 25
			// away, at 100 and 150.
			taskPaneNavigationArea							= new Color[]{Color.FromArgb(74,122,201),
																		Color.FromArgb(50,50,50),
																		Color.FromArgb(125,125,125)};

			taskPaneNavigationToolSeparatorDark				= new Color[]{Color.FromArgb(123,164,224),
																		Color.FromArgb(30,30,30),
																		Color.FromArgb(100,100,100)};

			taskPaneNavigationToolSeparatorLight			= new Color[]{Color.FromArgb(203,225,252),
																		Color.FromArgb(80,80,80),
																		Color.FromArgb(150,150,150)};

			// Slots 1 and 2 are (255,203,130), and slot 0 is (255,213,140), 10 higher in green and
			// blue.
			taskPaneActiveCaptionLight						= new Color[]{Color.FromArgb(255,213,140),
																		Color.FromArgb(255,203,130),
																		Color.FromArgb(255,203,130)};

			// Slot 0 is (255,173,85), and slots 1 and 2 reuse (251,140,60).
			taskPaneActiveCaptionDark						= new Color[]{Color.FromArgb(255,173,85),
																		Color.FromArgb(251,140,60),
																		Color.FromArgb(251,140,60)};

			// No channel here is higher than in the not-pressed array below. Slot 0 goes from
			// (255,223,154) to (255,203,136). Slots 1 and 2 go from (235,203,134) to (215,163,96),
			// down 20, 40 and 38.
			highlightPressedTaskPaneNavigationAreaButton	= new Color[]{Color.FromArgb(255,203,136),
																		Color.FromArgb(215,163,96),
																		Color.FromArgb(215,163,96)};

			highlightNotPressedTaskPaneNavigationAreaButton	= new Color[]{Color.FromArgb(255,223,154),
																		Color.FromArgb(235,203,134),
																		Color.FromArgb(235,203,134)};

			// Slots 0 and 2 are (141,141,141), the grey of toolDisabledForecolor, and slot 1 is
			// the lighter (172,172,172).
			mainMenuToolDisabledForecolor					= new Color[]{Color.FromArgb(141,141,141),
																		Color.FromArgb(172,172,172),
																		Color.FromArgb(141,141,141)};

			// Black in slots 0 and 2 but white in slot 1, so the chosen index selects between
			// opposite foregrounds.
			mainMenuToolForecolor							= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(255,255,255),
																		Color.FromArgb(0,0,0)};

			// From here through toolHighlightPressedForecolor, every array is pure black in all
			// slots except toolDisabledForecolor, which is (141,141,141) throughout.
			mainMenuToolHighlightForecolor					= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			mainMenuToolHighlightPressedForecolor			= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			popupMenuToolOpenForecolor						= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			toolDisabledForecolor							= new Color[]{Color.FromArgb(141,141,141),
																		Color.FromArgb(141,141,141),
																		Color.FromArgb(141,141,141)};

			toolForecolor									= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			toolHighlightForecolor							= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			toolHighlightPressedForecolor					= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			// (118,118,118) fills every slot.
			toolTipBorder									= new Color[]{Color.FromArgb(118,118,118),
																		Color.FromArgb(118,118,118),
																		Color.FromArgb(118,118,118)};

			// Slots 0 and 1 are pure white, and slot 2 is (253,253,254).
			toolTipGradientLight							= new Color[]{Color.FromArgb(255,255,255),
																		Color.FromArgb(255,255,255),
																		Color.FromArgb(253,253,254)};

			// Measured from the white Light end, slot 0 changes most, to (201,217,239): 54 in red,
			// 38 in green and 16 in blue.
			toolTipGradientDark								= new Color[]{Color.FromArgb(201,217,239),
																		Color.FromArgb(228,228,240),
																		Color.FromArgb(230,230,241)};

			toolTipForecolor								= new Color[]{Color.FromArgb(76,76,76),
																		Color.FromArgb(76,76,76),
																		Color.FromArgb(76,76,76)};

			editorBorder									= new Color[]{Color.FromArgb(171,193,222),
																		Color.FromArgb(137,137,137),
																		Color.FromArgb(169,177,184)};

			// Slot 0 is (234,242,251). editorActiveBackColor below is pure white in every slot,
			// and editorBackColorDisabled is (239,239,239) throughout.
			editorBackColor									= new Color[]{Color.FromArgb(234,242,251),
																		Color.FromArgb(232,232,232),
																		Color.FromArgb(232,234,236)};

			editorBackColorDisabled							= new Color[]{Color.FromArgb(239,239,239),
																		Color.FromArgb(239,239,239),
																		Color.FromArgb(239,239,239)};

			editorActiveBackColor							= new Color[]{Color.FromArgb(255,255,255),
																		Color.FromArgb(255,255,255),
																		Color.FromArgb(255,255,255)};

			editorForeColor									= new Color[]{Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0),
																		Color.FromArgb(0,0,0)};

			// Slot 0, (172,168,153), differs from the (141,141,141) grey in slots 1 and 2.
			editorForeColorDisabled							= new Color[]{Color.FromArgb(172,168,153),
																		Color.FromArgb(141,141,141),
																		Color.FromArgb(141,141,141)};

			// (219,206,153) fills every slot. galleryPreviewButtonHotTrackedBorderColor uses it at
			// slot 0 only.
			editorButtonActiveBorder						= new Color[]{Color.FromArgb(219,206,153),
																		Color.FromArgb(219,206,153),
																		Color.FromArgb(219,206,153)};
																			
			editorButtonPressedBorder						= new Color[]{Color.FromArgb(166,155,107),
																		Color.FromArgb(166,155,107),
																		Color.FromArgb(166,155,107)};

			// Slots 1 and 2 are equal here and in editorButtonGradientDark, so the editor button
			// has only two distinct pairs of endpoints across the three slots.
			editorButtonGradientLight						= new Color[]{Color.FromArgb(232,241,253),
																		Color.FromArgb(239,242,246),
																		Color.FromArgb(239,242,246)};

			editorButtonGradientDark						= new Color[]{Color.FromArgb(207,223,243),
																		Color.FromArgb(218,224,231),
																		Color.FromArgb(218,224,231)};

			// Slot 0 is (255,252,220), and slots 1 and 2 are (255,252,226), 6 apart in blue.
			editorButtonActiveGradientLight					= new Color[]{Color.FromArgb(255,252,220),
																		Color.FromArgb(255,252,226),
																		Color.FromArgb(255,252,226)};

			editorButtonActiveGradientDark					= new Color[]{Color.FromArgb(255,217,117),
																		Color.FromArgb(255,217,117),
																		Color.FromArgb(255,217,117)};

			// Pressed Light is (224,212,178) in every slot, and pressed Dark is (255,168,56).
			// Green and blue fall by 44 and 122, while red rises by 31.
			editorButtonPressedGradientLight				= new Color[]{Color.FromArgb(224,212,178),
																		Color.FromArgb(224,212,178),
																		Color.FromArgb(224,212,178)};

			editorButtonPressedGradientDark					= new Color[]{Color.FromArgb(255,168,56),
																		Color.FromArgb(255,168,56),
																		Color.FromArgb(255,168,56)};

			// Slot 2 is (232,234,236) in all four spin button arrays, so at that index neither
			// spin button changes between Light and Dark. editorBackColor also holds that value at
			// slot 2.
			editorSpinUpButtonGradientLight					= new Color[]{Color.FromArgb(229,240,255),
																		Color.FromArgb(237,241,246),
																		Color.FromArgb(232,234,236)};

			editorSpinUpButtonGradientDark					= new Color[]{Color.FromArgb(217,231,249),
																		Color.FromArgb(227,232,238),
																		Color.FromArgb(232,234,236)};

			editorSpinDownButtonGradientLight				= new Color[]{Color.FromArgb(231,241,253),
																		Color.FromArgb(238,242,246),
																		Color.FromArgb(232,234,236)};

			editorSpinDownButtonGradientDark				= new Color[]{Color.FromArgb(207,223,243),
																		Color.FromArgb(218,224,231),
																		Color.FromArgb(232,234,236)};

			// Slots 1 and 2 are the grey (124,124,124).
			editorDropDownButtonArrow						= new Color[]{Color.FromArgb(86,125,177),
																		Color.FromArgb(124,124,124),
																		Color.FromArgb(124,124,124)};

			// The spin arrow and the active arrow share slots 1 and 2, (70,70,70) and (76,83,92),
			// and differ only in slot 0.
			editorSpinButtonArrow							= new Color[]{Color.FromArgb(21,66,139),
																		Color.FromArgb(70,70,70),
																		Color.FromArgb(76,83,92)};

			editorSpinButtonActiveArrow						= new Color[]{Color.FromArgb(0,21,110),
																		Color.FromArgb(70,70,70),
																		Color.FromArgb(76,83,92)};

			// Color.Transparent in every slot, as in outlookNavPaneOverflowButtonBackcolor.
			buttonBackColor									= new Color[]{Color.Transparent,
																		Color.Transparent,
																		Color.Transparent};

			// Slot 1, (67,66,65), is the same value applicationMenuBorderColor uses at slot 1.
			buttonBorderColor								= new Color[]{Color.FromArgb(119,147,185),
																		Color.FromArgb(67,66,65),
																		Color.FromArgb(157,158,159)};

			// Exactly the values of editorSpinButtonArrow, in a separate array.
			buttonForeColor									= new Color[]{Color.FromArgb(21,66,139),
																		Color.FromArgb(70,70,70),
																		Color.FromArgb(76,83,92)};

			buttonForeColorDisabled							= new Color[]{Color.FromArgb(141,141,141),
																		Color.FromArgb(141,141,141),
																		Color.FromArgb(141,141,141)};

			// Exactly the values of editorSpinButtonActiveArrow.
			buttonForeColorHighlight						= new Color[]{Color.FromArgb(0,21,110),
																		Color.FromArgb(70,70,70),
																		Color.FromArgb(76,83,92)};

			// The button highlight Dark (255,215,80) and Light (255,231,148) each hold one value,
			// and a halfway blend between them is (255,223,114).
			buttonHighlightGradientDark						= new Color[]{Color.FromArgb(255,215,80),
																		Color.FromArgb(255,215,80),
																		Color.FromArgb(255,215,80)};

			buttonHighlightGradientLight					= new Color[]{Color.FromArgb(255,231,148),
																		Color.FromArgb(255,231,148),
																		Color.FromArgb(255,231,148)};

			// The highlight border Dark (192,167,118) and Light (211,206,185) are likewise
			// constant across slots.
			buttonHighlightBorderGradientDark				= new Color[]{Color.FromArgb(192,167,118),
																		Color.FromArgb(192,167,118),
																		Color.FromArgb(192,167,118)};

			buttonHighlightBorderGradientLight				= new Color[]{Color.FromArgb(211,206,185),
																		Color.FromArgb(211,206,185),
																		Color.FromArgb(211,206,185)};

			// The pressed set keeps one value per array across all slots: Dark (251,140,60) and
			// Light (254,188,96).
			buttonPressedGradientDark		= new Color[]{Color.FromArgb(251,140,60),
																Color.FromArgb(251,140,60),
																Color.FromArgb(251,140,60)};

			buttonPressedGradientLight		= new Color[]{Color.FromArgb(254,188,96),
																Color.FromArgb(254,188,96),
																Color.FromArgb(254,188,96)};

			// The border Dark (139,118,84) reappears in pagerButtonPressedBorderColor.
			buttonPressedBorderGradientDark	= new Color[]{Color.FromArgb(139,118,84),
																Color.FromArgb(139,118,84),
																Color.FromArgb(139,118,84)};

			// (196,185,168) differs from pagerButtonPressedBorderColor2's (195,185,167) by one in
			// red and in blue, so the two do not compare equal.
			buttonPressedBorderGradientLight = new Color[]{Color.FromArgb(196,185,168),
																Color.FromArgb(196,185,168),
																Color.FromArgb(196,185,168)};

			// Slot 0 is (248,171,72), and slots 1 and 2 are (248,145,44).
			buttonCheckedGradientDark		= new Color[]{Color.FromArgb(248,171,72),
																Color.FromArgb(248,145,44),
																Color.FromArgb(248,145,44)};

			// Slot 0 is (252,226,152), and slots 1 and 2 are (252,230,155).
			buttonCheckedGradientLight		= new Color[]{Color.FromArgb(252,226,152),
																Color.FromArgb(252,230,155),
																Color.FromArgb(252,230,155)};

			// (142,129,101) fills every slot, matching buttonHighlightCheckedBorderGradientDark.
			buttonCheckedBorderGradientDark = new Color[]{Color.FromArgb(142,129,101),
																Color.FromArgb(142,129,101),
																Color.FromArgb(142,129,101)};

			buttonCheckedBorderGradientLight = new Color[]{Color.FromArgb(198,192,178),
															Color.FromArgb(198,192,178),
															Color.FromArgb(198,192,178)};

			// Highlight-checked Dark (223,120,46) and Light (244,190,92) differ by 21, 70 and 46
			// in red, green and blue.
			buttonHighlightCheckedGradientDark		= new Color[]{Color.FromArgb(223,120,46),
															Color.FromArgb(223,120,46),
															Color.FromArgb(223,120,46)};

			buttonHighlightCheckedGradientLight		= new Color[]{Color.FromArgb(244,190,92),
															Color.FromArgb(244,190,92),
															Color.FromArgb(244,190,92)};

			buttonHighlightCheckedBorderGradientDark= new Color[]{Color.FromArgb(142,129,101),
															Color.FromArgb(142,129,101),
															Color.FromArgb(142,129,101)};

			buttonHighlightCheckedBorderGradientLight = new Color[]{Color.FromArgb(177,163,137),
															Color.FromArgb(177,163,137),
															Color.FromArgb(177,163,137)};

			// (242,146,54) differs from popupGalleryItemImageHighlightBorderColor's (242,149,54)
			// by 3 in green, and colorBoxHotTrackedBorder1's (242,148,54) lies between them.
			contextMenuImageBorderColor = new Color[]{Color.FromArgb(242,146,54),
															Color.FromArgb(242,146,54),
															Color.FromArgb(242,146,54)};

			// Slot 0 goes from Light (214,238,252) to this Dark (186,209,240), and halfway is
			// (200,223.5,246).
			ribbonGroupButtonGradientDark		= new Color[]{Color.FromArgb(186,209,240),
															Color.FromArgb(185,192,201),
															Color.FromArgb(197,203,212)};

			ribbonGroupButtonGradientLight		= new Color[]{Color.FromArgb(214,238,252),
															Color.FromArgb(235,235,235),
															Color.FromArgb(234,235,235)}; 

			// Each ribbon group button state has two border arrays, BorderColor and BorderColor2,
			// aligned by slot. For the resting state, slot 1 goes from (182,183,183) here to
			// (112,112,112) in the second border.
			ribbonGroupButtonBorderColor		= new Color[]{Color.FromArgb(165,191,213),
															Color.FromArgb(182,183,183),
															Color.FromArgb(183,183,183)};

			ribbonGroupButtonBorderColor2		= new Color[]{Color.FromArgb(148,185,213),
															Color.FromArgb(112,112,112),
															Color.FromArgb(148,150,150)};

			// Slot 2 of the hot-tracked Dark array, (234,235,235), equals slot 2 of
			// ribbonGroupButtonGradientLight.
			ribbonGroupButtonHotTrackedGradientDark = new Color[]{Color.FromArgb(216,227,241),
															Color.FromArgb(203,210,221),
															Color.FromArgb(234,235,235)};

			ribbonGroupButtonHotTrackedGradientLight = new Color[]{ Color.FromArgb(214,237,253),
															Color.FromArgb(235,235,235),
															Color.FromArgb(238,241,245)};

			ribbonGroupButtonHotTrackedBorderColor	= new Color[]{Color.FromArgb(186,205,225),
															Color.FromArgb(188,193,214),
															Color.FromArgb(188,193,213)};

			ribbonGroupButtonHotTrackedBorderColor2	= new Color[]{Color.FromArgb(177,230,235),
															Color.FromArgb(116,141,187),
															Color.FromArgb(142,178,179) };

			// The pressed Dark array is darker at slot 0 than the resting Dark array:
			// (118,153,200) against (186,209,240).
			ribbonGroupButtonPressedGradientDark	= new Color[]{Color.FromArgb(118,153,200),
															Color.FromArgb(158,163,172),
															Color.FromArgb(176,182,192)};

			ribbonGroupButtonPressedGradientLight	= new Color[]{Color.FromArgb(188,219,253),
															Color.FromArgb(214,217,218),
															Color.FromArgb(221,226,226)};

			// Slot 1, (124,124,124), and slot 2, (125,125,125), are greys one step apart.
			ribbonGroupButtonPressedBorderColor		= new Color[]{Color.FromArgb(144,151,160),
															Color.FromArgb(124,124,124),
															Color.FromArgb(125,125,125)};

			ribbonGroupButtonPressedBorderColor2	= new Color[]{Color.FromArgb(177,198,216),
															Color.FromArgb(221,223,223),
															Color.FromArgb(186,186,186)};

			// In slot 2 the button group runs from Dark (231,234,238) to Light (244,245,247).
			buttonGroupGradientDark					= new Color[]{Color.FromArgb(188,208,233),
															Color.FromArgb(206,213,215),
															Color.FromArgb(231,234,238)};

			buttonGroupGradientLight				= new Color[]{Color.FromArgb(208,225,247),
															Color.FromArgb(224,229,231),
															Color.FromArgb(244,245,247)};

			// The two border arrays are aligned by slot. In slot 0 the second border,
			// (156,185,220), is lighter in every channel than the first, (117,150,191).
			buttonGroupBorderColor					= new Color[]{Color.FromArgb(117,150,191),
															Color.FromArgb(145,156,159),
															Color.FromArgb(159,160,161)};

			buttonGroupBorderColor2					= new Color[]{Color.FromArgb(156,185,220),
															Color.FromArgb(181,191,194),
															Color.FromArgb(197,198,199)};

			// In the caption button arrays slot 1 is far darker than slots 0 and 2; here it is
			// (91,105,123) against (210,228,254) and (222,230,242).
			ribbonCaptionButtonHotTrackedGradientDark = new Color[]{Color.FromArgb(210,228,254),
															Color.FromArgb(91,105,123),
															Color.FromArgb(222,230,242)};

			ribbonCaptionButtonHotTrackedGradientLight = new Color[]{Color.FromArgb(209,226,251),
															Color.FromArgb(151,170,186),
															Color.FromArgb(219,227,239)};

			ribbonCaptionButtonHotTrackedBorderColor = new Color[]{Color.FromArgb(168,200,243),
															Color.FromArgb(88,98,110),
															Color.FromArgb(200,205,212)};

			ribbonCaptionButtonHotTrackedBorderColor2 = new Color[]{Color.FromArgb(164,193,232),
															Color.FromArgb(91,97,104),
															Color.FromArgb(179,189,203)};

			// Slot 1 is pure black, and the pressed Light array below puts (7,9,11) in the same
			// slot, so that slot spans at most 11 per channel.
			ribbonCaptionButtonPressedGradientDark	= new Color[]{Color.FromArgb(132,178,233),
															Color.FromArgb(0,0,0),
															Color.FromArgb(125,131,140)};

			ribbonCaptionButtonPressedGradientLight	= new Color[]{Color.FromArgb(175,214,247),
															Color.FromArgb(7,9,11),
															Color.FromArgb(188,197,205)};

			ribbonCaptionButtonPressedBorderColor	= new Color[]{Color.FromArgb(161,191,228),
															Color.FromArgb(22,23,27),
															Color.FromArgb(151,156,160)};

			ribbonCaptionButtonPressedBorderColor2	= new Color[]{Color.FromArgb(176,200,231),
															Color.FromArgb(25,25,25),
															Color.FromArgb(173,178,184)};

			// The pager button arrays run BorderColor2, BorderColor, GradientLight and
			// GradientDark, first for the pressed state, then hot-tracked, then resting.
			pagerButtonPressedBorderColor2			= new Color[]{Color.FromArgb(195,185,167),
															Color.FromArgb(195,185,167),
															Color.FromArgb(195,185,167)};

			pagerButtonPressedBorderColor			= new Color[]{Color.FromArgb(139,118,84),
															Color.FromArgb(139,118,84),
															Color.FromArgb(139,118,84)};

			// From this (255,206,131) to the Dark array's (254,161,64), the channels fall by 1, 45
			// and 67.
			pagerButtonPressedGradientLight			= new Color[]{Color.FromArgb(255,206,131),
															Color.FromArgb(255,206,131),
															Color.FromArgb(255,206,131)};

			pagerButtonPressedGradientDark			= new Color[]{Color.FromArgb(254,161,64),
															Color.FromArgb(254,161,64),
															Color.FromArgb(254,161,64)};

			// Slot 0, (140,161,189), also opens pagerButtonBorderColor2.
			pagerButtonHotTrackedBorderColor2		= new Color[]{Color.FromArgb(140,161,189),
															Color.FromArgb(148,152,158),
															Color.FromArgb(148,152,158)};

			pagerButtonHotTrackedBorderColor		= new Color[]{Color.FromArgb(141,178,227),
															Color.FromArgb(155,163,173),
															Color.FromArgb(163,169,178)};

			pagerButtonHotTrackedGradientLight		= new Color[]{Color.FromArgb(255,232,157),
															Color.FromArgb(255,233,164),
															Color.FromArgb(255,233,164)};

			// Slots 0, 1 and 2 are (255,216,106), (255,215,106) and (255,215,97): close, but no
			// two are equal.
			pagerButtonHotTrackedGradientDark		= new Color[]{Color.FromArgb(255,216,106),
															Color.FromArgb(255,215,106),
															Color.FromArgb(255,215,97)};

			pagerButtonBorderColor2					= new Color[]{Color.FromArgb(140,161,189),
															Color.FromArgb(118,123,130),
															Color.FromArgb(118,123,130)};

			// Slot 0, (141,178,227), equals slot 0 of tabBorderColor, groupBoxBorderColorDark and
			// pagerButtonHotTrackedBorderColor.
			pagerButtonBorderColor					= new Color[]{Color.FromArgb(141,178,227),
															Color.FromArgb(126,136,148),
															Color.FromArgb(126,136,148)};

			pagerButtonGradientLight				= new Color[]{Color.FromArgb(232,242,255),
															Color.FromArgb(229,232,236),
															Color.FromArgb(229,232,236)};

			pagerButtonGradientDark					= new Color[]{Color.FromArgb(199,216,237),
															Color.FromArgb(188,194,200),
															Color.FromArgb(188,194,200)};

			// (197,197,197) is the grey that also fills popupGalleryGroupHeaderBorderColor2 and
			// applicationMenuMainAreaBorderColor.
			colorBoxBorder							= new Color[]{Color.FromArgb(197,197,197),
															Color.FromArgb(197,197,197),
															Color.FromArgb(197,197,197)};

			// Hot-tracked and selected each use two border arrays. Both second borders are
			// (255,226,148), so the two states differ only in the first border: (242,148,54)
			// against (239,72,16).
			colorBoxHotTrackedBorder1				= new Color[]{Color.FromArgb(242,148,54),
			Color.FromArgb(242,148,54),
																Color.FromArgb(242,148,54)};

			colorBoxHotTrackedBorder2				= new Color[]{Color.FromArgb(255, 226, 148),
																Color.FromArgb(255, 226, 148),
																Color.FromArgb(255, 226, 148)};

			colorBoxSelectedBorder1					= new Color[]{Color.FromArgb(239,72,16),
																Color.FromArgb(239,72,16),
																Color.FromArgb(239,72,16)};

			colorBoxSelectedBorder2					= new Color[]{Color.FromArgb(255,226,148),
																Color.FromArgb(255,226,148),
																Color.FromArgb(255,226,148)};

			// Each scrollbar thumb state has a BackColor and a BackColor2. For the resting
			// vertical thumb, slots 1 and 2 share (218,219,221) here and (193,193,197) in the
			// second array.
			scrollbarThumbVerticalBackColor						= new Color[]{Color.FromArgb(200,212,225),
																				Color.FromArgb(218,219,221),
																				Color.FromArgb(218,219,221) };

			scrollbarThumbVerticalBackColor2					= new Color[]{Color.FromArgb(182,196,216),
																				Color.FromArgb(193,193,197),
																				Color.FromArgb(193,193,197) };

			// The highlight and pressed vertical thumb arrays also keep slots 1 and 2 equal. Here
			// slot 1 is (169,219,246) against slot 0's (170,203,246).
			scrollbarThumbVerticalHighlightBackColor			= new Color[]{Color.FromArgb(170,203,246),
																				Color.FromArgb(169,219,246),
																				Color.FromArgb(169,219,246)};

			scrollbarThumbVerticalHighlightBackColor2			= new Color[]{Color.FromArgb(211,228,250),
																				Color.FromArgb(148,192,216),
																				Color.FromArgb(148,192,216)};

			scrollbarThumbVerticalPressedBackColor				= new Color[]{Color.FromArgb(110,166,240),
																				Color.FromArgb(111,202,240),
																				Color.FromArgb(111,202,240)};

			scrollbarThumbVerticalPressedBackColor2				= new Color[]{Color.FromArgb(180,209,247),
																				Color.FromArgb(98,177,211),
																				Color.FromArgb(98,177,211)};

			// Opaque in every slot, whereas scrollbarTrackVerticalBackColor2 below uses
			// Color.Transparent at slot 2.
			scrollbarTrackVerticalBackColor						= new Color[]{Color.FromArgb(115,149,192),
																				Color.FromArgb(64, 64, 64),		//black
																				Color.FromArgb(180, 183, 191)};	//medium gray

			// Slot 2 is Color.Transparent while slots 0 and 1 are opaque, so a blend from slot 2
			// of the array above to this slot runs from alpha 255 to alpha 0.
			scrollbarTrackVerticalBackColor2					= new Color[]{Color.FromArgb(141,170,206),
																				Color.FromArgb(71, 71, 71),		//darker gray
																				Color.Transparent};


			// Slots 1 and 2 are (226,226,228), the same values
			// outlookScrollbarThumbHorizontalGradientLight holds in those slots.
			scrollbarThumbHorizontalBackColor					= new Color[]{Color.FromArgb(198,210,224),
																				Color.FromArgb(226,226,228),
																				Color.FromArgb(226,226,228)};

			scrollbarThumbHorizontalBackColor2					= new Color[]{Color.FromArgb(157,175,196),
																				Color.FromArgb(200,201,204),
																				Color.FromArgb(200,201,204)};

			// Slot 1, (177,222,247), differs from slot 2, (169,219,246), unlike the vertical
			// highlight array, where slots 1 and 2 match.
			scrollbarThumbHorizontalHighlightBackColor			= new Color[]{Color.FromArgb(170,203,246),
																				Color.FromArgb(177,222,247),
																				Color.FromArgb(169,219,246)};

			scrollbarThumbHorizontalHighlightBackColor2			= new Color[]{Color.FromArgb(157,188,228),
																				Color.FromArgb(148,192,216),
																				Color.FromArgb(148,192,216)};

			// Holds the same three values as scrollbarThumbVerticalPressedBackColor.
			scrollbarThumbHorizontalPressedBackColor			= new Color[]{Color.FromArgb(110,166,240),
																				Color.FromArgb(111,202,240),
																				Color.FromArgb(111,202,240)};

			scrollbarThumbHorizontalPressedBackColor2			= new Color[]{Color.FromArgb(102,154,222),
																				Color.FromArgb(98,177,211),
																				Color.FromArgb(98,177,211)};

			scrollbarTrackHorizontalBackColor					= new Color[]{Color.FromArgb(115,146,186),
																				Color.FromArgb(61,61,61),		// black
																				Color.FromArgb(162, 165, 169)};	//lightgray

			// Slot 0 is Color.Transparent here, the reverse of the vertical pair, where the second
			// array carries it at slot 2.
			scrollbarTrackHorizontalBackColor2					= new Color[]{Color.Transparent,
																				Color.FromArgb(64,64,64),		//gray
																				Color.FromArgb(136, 139, 143)};

			scrollbarButtonPressedBorderColor					= new Color[]{Color.FromArgb(23,73,138),
																				Color.FromArgb(24,89,138),
																				Color.FromArgb(60,127,177)};

			scrollbarButtonHighlightBorderColor					= new Color[]{Color.FromArgb(88,104,145),
																				Color.FromArgb(60,127,177),
																				Color.FromArgb(106,108,111)};

			// Slot 1, (98,98,98), is a grey; slots 0 and 2 are not.
			scrollbarBorderColor								= new Color[]{Color.FromArgb(178,208,246),
																				Color.FromArgb(98,98,98),
																				Color.FromArgb(157,159,166)};

			// Slot 1 is Color.Transparent, so at that index the thumb border has alpha 0, while
			// slots 0 and 2 are opaque.
			scrollbarThumbBorderColor							= new Color[]{Color.FromArgb(85,103,142),
																				Color.Transparent,
																				Color.FromArgb(110, 111, 115)};
	
			// Slot 2, (55,117,162), recurs as slots 1 and 2 of
			// outlookScrollbarThumbHotTrackBorderColor.
			scrollbarThumbHotTrackBorderColor					= new Color[]{Color.FromArgb(60,110,176),
																				Color.FromArgb(60,127,177),
																				Color.FromArgb(55,117,162)};

			outlookScrollbarButtonForeColor						= new Color[]{Color.FromArgb(77,88,116),
																				Color.FromArgb(77,88,116),
																				Color.FromArgb(68,81,113)};

			// (235,237,239) fills every slot.
			outlookScrollbarBorderColor							= new Color[]{Color.FromArgb(235,237,239),
																				Color.FromArgb(235,237,239),
																				Color.FromArgb(235,237,239)};

			// Slot 2, (24,89,138), matches slot 1 of scrollbarButtonPressedBorderColor.
			outlookScrollbarButtonHotTrackBorderColor			= new Color[]{Color.FromArgb(102,113,127),
																				Color.FromArgb(55,117,162),
																				Color.FromArgb(24,89,138)};

			// Semi-highlight, highlight and pressed each pair a Dark and a Light array. In slot 1
			// the semi-highlight pair, (193,193,197) and (218,219,221), repeats the resting
			// vertical thumb colors.
			outlookScrollbarButtonSemiHighlightGradientDark		= new Color[]{Color.FromArgb(207,225,248),
																				Color.FromArgb(193,193,197),
																				Color.FromArgb(193,193,197)};

			outlookScrollbarButtonSemiHighlightGradientLight	= new Color[]{Color.FromArgb(223,236,252),
																				Color.FromArgb(218,219,221),
																				Color.FromArgb(214,214,217)};

			// Slot 1 takes its Dark value from scrollbarThumbVerticalHighlightBackColor2,
			// (148,192,216), and its Light value from scrollbarThumbVerticalHighlightBackColor,
			// (169,219,246).
			outlookScrollbarButtonHighlightGradientDark			= new Color[]{Color.FromArgb(186,208,235),
																				Color.FromArgb(148,192,216),
																				Color.FromArgb(149,193,217)};

			outlookScrollbarButtonHighlightGradientLight		= new Color[]{Color.FromArgb(205,222,243),
																				Color.FromArgb(169,219,246),
																				Color.FromArgb(165,214,240)};

			// Slot 1, (98,178,212), differs by one in green and in blue from slot 2, (98,177,211).
			outlookScrollbarButtonPressedGradientDark			= new Color[]{Color.FromArgb(195,202,210),
																				Color.FromArgb(98,178,212),
																				Color.FromArgb(98,177,211)};

			outlookScrollbarButtonPressedGradientLight			= new Color[]{Color.FromArgb(215,220,225),
																				Color.FromArgb(111,202,240),
																				Color.FromArgb(111,202,240)};

			// Slots 1 and 2 are the grey (164,164,164).
			outlookScrollbarThumbBorderColor					= new Color[]{Color.FromArgb(96,111,148),
																				Color.FromArgb(164,164,164),
																				Color.FromArgb(164,164,164)};

			outlookScrollbarThumbHotTrackBorderColor			= new Color[]{Color.FromArgb(60,110,176),
																				Color.FromArgb(55,117,162),
																				Color.FromArgb(55,117,162)};

			outlookScrollbarThumbHorizontalGradientDark			= new Color[]{Color.FromArgb(165,180,198),
																				Color.FromArgb(200,201,204),
																				Color.FromArgb(200,201,204)};

			outlookScrollbarThumbHorizontalGradientLight		= new Color[]{Color.FromArgb(207,216,227),
																				Color.FromArgb(226,226,228),
																				Color.FromArgb(226,226,228)};

			outlookScrollbarThumbHorizontalHotTrackGradientDark	= new Color[]{Color.FromArgb(157,188,228),
																				Color.FromArgb(148,192,216),
																				Color.FromArgb(148,192,216)};

			outlookScrollbarThumbHorizontalHotTrackGradientLight= new Color[]{Color.FromArgb(170,203,246),
																				Color.FromArgb(177,222,247),
																				Color.FromArgb(169,219,246)};

			// The pressed horizontal Dark value in slots 1 and 2, (98,179,213), is two higher in
			// green and blue than the (98,177,211) of the plain scrollbar pressed thumb.
			outlookScrollbarThumbHorizontalPressedGradientDark	= new Color[]{Color.FromArgb(100,151,218),
																				Color.FromArgb(98,179,213),
																				Color.FromArgb(98,179,213)};

			outlookScrollbarThumbHorizontalPressedGradientLight	= new Color[]{Color.FromArgb(107,162,234),
																				Color.FromArgb(124,207,241),
																				Color.FromArgb(124,207,241)};

			// Slot 2 is (240,240,240) in both the Dark and Light track arrays, so that slot has no
			// gradient; slots 0 and 1 step from 238 to 242.
			outlookScrollbarTrackGradientDark					= new Color[]{Color.FromArgb(238,238,238),
																				Color.FromArgb(238,238,238),
																				Color.FromArgb(240, 240, 240)}; // White ish, Enriched Gray

			outlookScrollbarTrackGradientLight					= new Color[]{Color.FromArgb(242, 242, 242),
																				Color.FromArgb(242, 242, 242),
																				Color.FromArgb(240, 240, 240)}; //ReallyLightGray, Enriched Gray

			// The pressed track is grey in every slot, from 204 in Dark to 219 in Light, a
			// difference of 15 per channel.
			outlookScrollbarTrackPressedGradientDark			= new Color[]{Color.FromArgb(204, 204, 204),
																				Color.FromArgb(204, 204, 204),
																				Color.FromArgb(204, 204, 204)}; // Dark Gray

			outlookScrollbarTrackPressedGradientLight			= new Color[]{Color.FromArgb(219, 219, 219),
																				Color.FromArgb(219, 219, 219),
																				Color.FromArgb(219, 219, 219)}; //Medium Gray

			outlookScrollbarThumbVerticalGradientDark			= new Color[]{Color.FromArgb(190,202,219),
																				Color.FromArgb(196,197,201),
																				Color.FromArgb(193,193,197)};

			outlookScrollbarThumbVerticalGradientLight			= new Color[]{Color.FromArgb(209,218,228),
																				Color.FromArgb(228,228,230),
																				Color.FromArgb(218,219,221)};

			outlookScrollbarThumbVerticalHotTrackGradientDark	= new Color[]{Color.FromArgb(170,201,246),
																				Color.FromArgb(157,204,229),
																				Color.FromArgb(148,192,216)};

			outlookScrollbarThumbVerticalHotTrackGradientLight	= new Color[]{Color.FromArgb(211,228,250),
																				Color.FromArgb(190,228,248),
																				Color.FromArgb(169,219,246)};

			// Slot 2 here, (98,177,211), and in the Light array below, (111,202,240), match the
			// scrollbar pressed thumb arrays at that slot.
			outlookScrollbarThumbVerticalPressedGradientDark	= new Color[]{Color.FromArgb(110,166,240),
																				Color.FromArgb(103,188,223),
																				Color.FromArgb(98,177,211)};

			outlookScrollbarThumbVerticalPressedGradientLight	= new Color[]{Color.FromArgb(180,209,247),
																				Color.FromArgb(146,215,244),
																				Color.FromArgb(111,202,240)};


			// (27,46,125) fills every slot. contextMenuForeColor below uses it only at slot 0.
			contextMenuGlyphColor								= new Color[] {Color.FromArgb(27,46,125),
																			   Color.FromArgb(27,46,125),
																			   Color.FromArgb(27,46,125)};

			// Slot 1 is pure black, and slot 2 is (76,83,92).
			contextMenuForeColor								= new Color[] {Color.FromArgb(27,46,125),
																			   Color.FromArgb(0,0,0),
																			   Color.FromArgb(76,83,92)};

			// (255,227,149) fills every slot, the same as popupGalleryItemImageHighlightBackColor.
			contextMenuImageAreaBackColor						= new Color[] {Color.FromArgb(255,227,149),
																			   Color.FromArgb(255,227,149),
																			   Color.FromArgb(255,227,149)};

			// In slot 1 the status bar Dark (48,48,48) and Light (76,76,76) are greys, and
			// statusBarForeColor puts white in that slot.
			statusBarGradientDark								= new Color[]{Color.FromArgb(179,208,245),
																			   Color.FromArgb(48,48,48),
																			   Color.FromArgb(165, 171, 175)};

			statusBarGradientLight								= new Color[]{Color.FromArgb(221,236,255),
																			   Color.FromArgb(76,76,76),
																			   Color.FromArgb(174,180,186)};

			statusBarForeColor									= new Color[] {Color.FromArgb(41,32,122),
				Color.FromArgb(255,255,255),
				Color.FromArgb(35,38,42) };

			// Related by name to statusBarGrabHandleLightSquare further down, which is white at
			// alpha 100, about 39 percent opacity.
			statusBarGrabHandleDarkSquare						= new Color[]{Color.FromArgb(69,93,128),
																			   Color.FromArgb(37,37,37),
																			   Color.FromArgb(112,118,126)};

			// Slots 1 and 2, (65,65,65) and (172,175,183), equal those of
			// ribbonCaptionAreaBottomOuterBorder.
			statusBarBorderColor								= new Color[]{Color.FromArgb(86,125,176),
																			   Color.FromArgb(65,65,65),
																			   Color.FromArgb(172,175,183)};

			// Slot 0 of the selected tab runs from Light (240,246,254) to Dark (226,235,247), a
			// change of 14, 11 and 7.
			tabSelectedGradientDark								= new Color[]{Color.FromArgb(226,235,247),
																			   Color.FromArgb(208,212,218),
																			   Color.FromArgb(229,234,241)};

			tabSelectedGradientLight							= new Color[]{Color.FromArgb(240,246,254),
																			   Color.FromArgb(238,239,240),
																			   Color.FromArgb(245,245,247)};

			// Slots 1 and 2 share (190,190,190).
			tabBorderColor										= new Color[]{Color.FromArgb(141,178,227),
																			   Color.FromArgb(190,190,190),
																			   Color.FromArgb(190,190,190)};

			// (254,209,94) fills every slot.
			tabGlowBorderColor									= new Color[]{Color.FromArgb(254,209,94),
																			   Color.FromArgb(254,209,94),
																			   Color.FromArgb(254,209,94)};

			// The selected and non-selected foregrounds agree in slots 0 and 2 but differ in slot
			// 1: black for selected, white for non-selected.
			tabSelectedForeColor								= new Color[]{Color.FromArgb(21,66,139),
																			   Color.FromArgb(0,0,0),
																			   Color.FromArgb(76,83,92)};

			tabNonSelectedForeColor								= new Color[]{Color.FromArgb(21,66,139),
																			   Color.FromArgb(255,255,255),
																			   Color.FromArgb(76,83,92)};

			// Slot 1, (245,202,50), stands well apart from slots 0 and 2.
			tabNonSelectedHotTrackedGlowColor					= new Color[]{Color.FromArgb(200,224,254),
																			   Color.FromArgb(245,202,50),
																			   Color.FromArgb(211,215,223)};

			tabHeaderAreaBackColor								= new Color[]{Color.FromArgb(191,219,255),
																			   Color.FromArgb(83,83,83),
																			   Color.FromArgb(208,212,221)};

			// For the hot-tracked back color pair, slot 1 goes from (155,153,149) here to the
			// (83,83,83) grey in the second array.
			tabNonSelectedHotTrackedBackColor					= new Color[]{Color.FromArgb(200,224,254),
																			   Color.FromArgb(155,153,149),
																			   Color.FromArgb(218,212,199)};

			tabNonSelectedHotTrackedBackColor2					= new Color[]{Color.FromArgb(226,209,158),
																			   Color.FromArgb(83,  83,  83),
																			   Color.FromArgb(233,206,141)};

			// Three close values, (209,251,255), (199,250,254) and (198,250,255), so the slots
			// differ by at most 11 in red.
			tabSelectedInnerBorderColor = new Color[]{Color.FromArgb(209, 251, 255),
				Color.FromArgb(199, 250, 254),
																	Color.FromArgb(198, 250, 255) };



			tabSelectedInnerBorderColorLight = new Color[]{Color.FromArgb(247, 250, 255),
				Color.FromArgb(249, 249, 249),
																    Color.FromArgb(247, 248, 249) };


			tabNonSelectedHotTrackedBorderColor					= new Color[]{Color.FromArgb(153,187,232),
																			   Color.FromArgb(155,153,150),
																			   Color.FromArgb(189,190,193)};

			// Active and inactive captions each pair a Light and a Dark array. Slot 1 is grey in
			// all four: 211 and 150 for active, 195 and 126 for inactive.
			dockManagerCaptionActiveGradientLight				= new Color[]{Color.FromArgb(189,214,245),
																			   Color.FromArgb(211,211,211),
																			   Color.FromArgb(222,226,238)};
			
			dockManagerCaptionActiveGradientDark				= new Color[]{Color.FromArgb(165,198,247),
																			   Color.FromArgb(150, 150, 150),
																			   Color.FromArgb(206,213,222)};

			dockManagerCaptionInactiveGradientLight				= new Color[]{Color.FromArgb(150,184,236),
																			   Color.FromArgb(195,195,195),
																			   Color.FromArgb(219,220,222)};

			dockManagerCaptionInactiveGradientDark				= new Color[]{Color.FromArgb(146,176,214),
																			   Color.FromArgb(126,126,126),
																			   Color.FromArgb(185,193,202)};

			// Slots 1 and 2, (174,176,180) and (133,133,133), match ribbonGroupBorderColor and
			// ribbonGroupHotTrackedBorderColor in those slots.
			groupBoxBorderColorDark								= new Color[]{Color.FromArgb(141,178,227),
																			   Color.FromArgb(174,176,180),
																			   Color.FromArgb(133,133,133)};

			// Slot 2, (189,191,193), also sits at slot 2 of ribbonGroupBorderColor2 and
			// ribbonGroupHotTrackedBorderColor2.
			groupBoxBorderColorLight							= new Color[]{Color.FromArgb(180,198,214),
																			   Color.FromArgb(190,190,190),
																			   Color.FromArgb(189,191,193)};

			// Slots 1 and 2 equal those of ribbonTabAreaBackColorGradientDark, while slot 0
			// differs by 2 in red and 1 in green.
			groupBoxContentAreaGradientDark						= new Color[]{Color.FromArgb(199,216,237),
																			   Color.FromArgb(180,187,197),
																			   Color.FromArgb(213,219,231)};

			groupBoxContentAreaGradientLight					= new Color[]{Color.FromArgb(216,232,245),
																			   Color.FromArgb(229,235,235),
																			   Color.FromArgb(238,244,244)};

			groupBoxHeaderAreaGradientDark						= new Color[]{Color.FromArgb(192,216,239),
																			   Color.FromArgb(158,160,160),
																			   Color.FromArgb(195,199,209)};
			
			groupBoxHeaderAreaGradientLight						= new Color[]{Color.FromArgb(194,217,241),
																			   Color.FromArgb(182,184,184),
																			   Color.FromArgb(223,227,239)};
			
			// Hot tracking darkens slot 1 of the header Dark value from the resting (158,160,160)
			// to (109,110,110).
			groupBoxHotTrackedHeaderAreaGradientDark			= new Color[]{Color.FromArgb(200,224,255),
																			   Color.FromArgb(109,110,110),
																			   Color.FromArgb(179,185,199)};

			groupBoxHotTrackedHeaderAreaGradientLight			= new Color[]{Color.FromArgb(214,237,255),
																			   Color.FromArgb(170,171,171),
																			   Color.FromArgb(222,226,238)};

			ribbonGroupHotTrackedBorderColor					= new Color[]{Color.FromArgb(173,199,222),
																			   Color.FromArgb(174,176,180),
																			   Color.FromArgb(133,133,133)};

			ribbonGroupHotTrackedBorderColor2					= new Color[]{Color.FromArgb(126,173,211),
																			   Color.FromArgb(129,129,129),
																			   Color.FromArgb(189,191,193)};

			ribbonGroupBorderColor								= new Color[]{Color.FromArgb(197,210,223),
																			   Color.FromArgb(174,176,180),
																			   Color.FromArgb(133,133,133)};
			// Slot 1, (132,132,132), differs from the hot-tracked second border's (129,129,129) by
			// 3 per channel.
			ribbonGroupBorderColor2								= new Color[]{Color.FromArgb(158,191,219),
					Color.FromArgb(132,132,132),
																		Color.FromArgb(189,191,193) };

			// The hot-tracked content area runs from Light (220,232,248) to Dark (220,234,251) in
			// slot 0, so the Dark end is the lighter one in green and blue.
			ribbonGroupHotTrackedContentAreaGradientDark		= new Color[]{Color.FromArgb(220,234,251),
																			   Color.FromArgb(227,229,233),
																			   Color.FromArgb(238,240,245)};

			ribbonGroupHotTrackedContentAreaGradientLight		= new Color[]{Color.FromArgb(220,232,248),
																			   Color.FromArgb(244,246,246),
																			   Color.FromArgb(248,249,249)};

			ribbonTabAreaBackColorGradientDark					= new Color[]{Color.FromArgb(201,217,237),
																			   Color.FromArgb(180,187,197),
																			   Color.FromArgb(213,219,231)};

			ribbonTabAreaBackColorGradientLight					= new Color[]{Color.FromArgb(231,242,255),
																			   Color.FromArgb(230,240,241),
																			   Color.FromArgb(240,250,251)};

			// In slot 1 the caption area runs from Dark (47,48,48) to Light (62,62,62), and
			// ribbonCaptionAreaForeColor sets white in that slot.
			ribbonCaptionAreaBackColorGradientDark				= new Color[]{Color.FromArgb(202,222,247),
																			   Color.FromArgb(47,48,48),
																			   Color.FromArgb(186,193,202)};

			ribbonCaptionAreaBackColorGradientLight				= new Color[]{Color.FromArgb(228,239,253),
																			   Color.FromArgb(62,62,62),
																			   Color.FromArgb(233,238,247)};

			ribbonCaptionAreaForeColor							= new Color[]{Color.FromArgb(105,112,121),
																			   Color.FromArgb(255,255,255),
																			   Color.FromArgb(92,98,106)	};

			// The inner and outer bottom borders line up by slot. In slot 1 they are greys 74 and
			// 65.
			ribbonCaptionAreaBottomInnerBorder					= new Color[]{Color.FromArgb(176,207,247),
																			   Color.FromArgb(74,74,74),
																			   Color.FromArgb(233,238,247)};

			ribbonCaptionAreaBottomOuterBorder					= new Color[]{Color.FromArgb(213,227,245),
																			   Color.FromArgb(65,65,65),
																			   Color.FromArgb(172,175,183)};

			// The quick access toolbar has a bottom pair and a top pair of gradient arrays. In
			// slot 1 the bottom pair is (133,135,137) to (141,144,147), and the top pair is
			// (68,68,68) to (109,110,110).
			ribbonQATBottomBackColorGradientDark				= new Color[]{Color.FromArgb(170,197,234),
																			   Color.FromArgb(133,135,137),
																			   Color.FromArgb(214,219,227)};

			ribbonQATBottomBackColorGradientLight				= new Color[]{Color.FromArgb(178,205,237),
																			   Color.FromArgb(141,144,147),
																			   Color.FromArgb(217,222,230)};

			ribbonQATTopBackColorGradientDark					= new Color[]{Color.FromArgb(201,217,238),
																			   Color.FromArgb(68,68,68),
																			   Color.FromArgb(210,215,221)};

			ribbonQATTopBackColorGradientLight					= new Color[]{Color.FromArgb(216,229,245),
																			   Color.FromArgb(109,110,110),
																			   Color.FromArgb(218,220,224)};

			// The glyph Dark values vary by slot, while the Light array below is (205,205,205) at
			// slots 0 and 2 and (219,219,220) at slot 1.
			ribbonQATGlyphDark									= new Color[]{Color.FromArgb(21,66,139),
																			   Color.FromArgb(70,70,70),
																			   Color.FromArgb(90,90,90)};

			ribbonQATGlyphLight									= new Color[]{Color.FromArgb(205,205,205),
																			   Color.FromArgb(219,219,220),
																			   Color.FromArgb(205,205,205)};

			// The quick access toolbar border, lower border and bottom border arrays are aligned
			// by slot; in slot 1 they are (81,84,89), (38,38,38) and (93,96,100).
			ribbonQATBorderColor								= new Color[]{Color.FromArgb(186,205,230),
																			   Color.FromArgb(81,84,89),
																			   Color.FromArgb(194,195,197)};

			ribbonQATLowerBorderColor							= new Color[]{Color.FromArgb(154,179,213),
																			   Color.FromArgb(38,38,38),
																			   Color.FromArgb(174,174,176)};

			ribbonQATBottomBorderColor							= new Color[]{Color.FromArgb(126,161,205),
																			   Color.FromArgb(93,96,100),
																			   Color.FromArgb(194,201,212)};

			// In the dialog box launcher, slots 1 and 2 are equal in both the outer and the inner
			// border arrays.
			ribbonGroupDialogBoxLauncherOuterBorderColor		= new Color[]{Color.FromArgb(102,142,175),
																			   Color.FromArgb(101,104,112),
																			   Color.FromArgb(101,104,112)};

			ribbonGroupDialogBoxLauncherInnerBorderColor		= new Color[]{Color.FromArgb(254,255,255),
																			   Color.FromArgb(235,235,235),
																			   Color.FromArgb(235,235,235)};

			// Identical to outlookNavPaneBorder, but held in its own array.
			explorerBarBorderColor								= new Color[]{Color.FromArgb(101,147,207),
																			   Color.FromArgb(76,83,92),
																			   Color.FromArgb(111,112,116)};

			// The dark square is the grey (124,124,124) in slots 1 and 2, and the light square
			// below is pure white in all slots.
			dropdownResizeGrabHandleDarkSquare					= new Color[]{Color.FromArgb(85,116,167),
																			   Color.FromArgb(124,124,124),
																			   Color.FromArgb(124,124,124)};

			dropdownResizeGrabHandleLightSquare					= new Color[]{Color.FromArgb(255,255,255),
																			   Color.FromArgb(255,255,255),
																			   Color.FromArgb(255,255,255)};

			// The form border has four nested layers, Outer, Middle, Inner and Innermost, each
			// with an Inactive counterpart below. In slot 1 the active layers are greys 47, 77,
			// 102 and 64.
			roundedFormBorderOuter								= new Color[]{Color.FromArgb(59,90,130),
																			   Color.FromArgb(47,47,47),
																			   Color.FromArgb(114,120,128)};

			roundedFormBorderMiddle								= new Color[]{Color.FromArgb(177,198,225),
																			   Color.FromArgb(77,77,77),
																			   Color.FromArgb(222,221,222)};

			roundedFormBorderInner								= new Color[]{Color.FromArgb(194,217,247),
																			   Color.FromArgb(102,102,102),
																			   Color.FromArgb(187,186,186)};

			roundedFormBorderInnermost							= new Color[]{Color.FromArgb(176,203,239),
																			   Color.FromArgb(64,64,64),
																			   Color.FromArgb(222,221,222)};

			// In slot 1 the inactive layers are greys 146, 159, 171 and 153, each higher than the
			// active value for the same layer.
			roundedFormBorderOuterInactive						= new Color[]{Color.FromArgb(192,198,206),
																			   Color.FromArgb(146,146,146),
																			   Color.FromArgb(180,185,192)};

			roundedFormBorderMiddleInactive						= new Color[]{Color.FromArgb(204,214,226),
																			   Color.FromArgb(159,159,159),
																			   Color.FromArgb(240,240,240)};

			roundedFormBorderInnerInactive						= new Color[]{Color.FromArgb(212,222,236),
																			   Color.FromArgb(171,171,171),
																			   Color.FromArgb(224,224,224)};

			roundedFormBorderInnermostInactive					= new Color[]{Color.FromArgb(204,216,232),
																			   Color.FromArgb(153,153,153),
																			   Color.FromArgb(230,229,229)};

			// Slots 1 and 2 hold (235,235,235), and popupGalleryGroupHeaderBackColor repeats all
			// three values.
			menuHeaderBackColor									= new Color[]{Color.FromArgb(221,231,238),
																			   Color.FromArgb(235,235,235),
																			   Color.FromArgb(235,235,235)};

			// Slot 0, (0,21,110), is shared at slot 0 by popupGalleryItemForeColor and
			// popupGalleryGroupHeaderForeColor.
			menuItemForeColor									= new Color[]{Color.FromArgb(0,21,110),
																			   Color.FromArgb(0,0,0),
																			   Color.FromArgb(0,0,0)};

			// Six numbered defaults, First through Sixth. In five of them the three slots differ
			// by no more than 4 per channel, for example (243,178,24), (242,177,22) and
			// (244,179,24). The Second default is the exception: its slot 1 is 20 lower in red.
			contextualTabGroupBackColorFirstDefault				= new Color[]{Color.FromArgb(243,178,24),
																			   Color.FromArgb(242,177,22),
																			   Color.FromArgb(244,179,24)};
			contextualTabGroupBackColorSecondDefault			= new Color[]{Color.FromArgb(184,142,182),
																			   Color.FromArgb(164,124,175),
																			   Color.FromArgb(184,142,182)};
			contextualTabGroupBackColorThirdDefault				= new Color[]{Color.FromArgb(114,169,184),
																			   Color.FromArgb(113,168,183),
																			   Color.FromArgb(114,170,185)};
			contextualTabGroupBackColorFourthDefault			= new Color[]{Color.FromArgb(107,184,84),
																			   Color.FromArgb(106,183,83),
																			   Color.FromArgb(107,184,84)};

			contextualTabGroupBackColorFifthDefault				= new Color[]{Color.FromArgb(252,228,29),
																			   Color.FromArgb(250,225,25),
																			   Color.FromArgb(254,229,29)};

			contextualTabGroupBackColorSixthDefault				= new Color[]{Color.FromArgb(245,81,70),
																			   Color.FromArgb(244,80,68),
																			   Color.FromArgb(246,82,70)};

			// Slots 1 and 2 share (194,194,194), and slot 0 is (174,174,174).
			contextualTabSelectedBorderColor					= new Color[]{Color.FromArgb(174,174,174),
																			   Color.FromArgb(194,194,194),
																			   Color.FromArgb(194,194,194)};

			// The client area is pale in every slot, and its Light partner reaches pure white at
			// slot 1.
			contextualTabClientAreaGradientDark					= new Color[]{Color.FromArgb(243,241,246),
																			   Color.FromArgb(247,246,245),
																			   Color.FromArgb(243,243,243)};

			contextualTabClientAreaGradientLight				= new Color[]{Color.FromArgb(251,251,251),
																			   Color.FromArgb(255,255,255),
																			   Color.FromArgb(247,247,247)};

			// In slot 2 the group caption pair repeats the ribbon caption area's (186,193,202) and
			// (233,238,247).
			contextualTabGroupCaptionGradientDark				= new Color[]{Color.FromArgb(210,221,242),
																			   Color.FromArgb(161,161,161),
																			   Color.FromArgb(186,193,202)};

			contextualTabGroupCaptionGradientLight				= new Color[]{Color.FromArgb(223,233,245),
																			   Color.FromArgb(190,190,190),
																			   Color.FromArgb(233,238,247)};

			contextualTabGroupCaptionHotTrackGradientDark		= new Color[]{Color.FromArgb(196,221,254),
																			   Color.FromArgb(110,110,110),
																			   Color.FromArgb(208,212,221)};

			contextualTabGroupCaptionHotTrackGradientLight		= new Color[]{Color.FromArgb(214,237,255),
																			   Color.FromArgb(174,174,174),
																			   Color.FromArgb(224,222,220)};

			// The hot-tracked gallery item differs across slots by at most 3 per channel, from
			// (255,214,75) to (255,213,70).
			popupGalleryItemHotTrackedGradientDark				= new Color[]{Color.FromArgb(255,214,75),
																					Color.FromArgb(255,213,73),
																					Color.FromArgb(255,213,70)};

			popupGalleryItemHotTrackedGradientLight				= new Color[]{Color.FromArgb(255,230,147),
																					Color.FromArgb(255,230,147),
																					Color.FromArgb(255,230,145)};

			popupGalleryItemHotTrackedBorderColor				= new Color[]{Color.FromArgb(219,197,123),
																					Color.FromArgb(219,197,123),
																					Color.FromArgb(219,197,123)};

			// (227,122,43) fills slots 0 and 1, and slot 2 is (223,118,42).
			popupGalleryItemHotTrackedSelectedGradientDark		= new Color[]{Color.FromArgb(227,122,43),
																					Color.FromArgb(227,122,43),
																					Color.FromArgb(223,118,42)};

			popupGalleryItemHotTrackedSelectedGradientLight		= new Color[]{Color.FromArgb(246,190,90),
																					Color.FromArgb(246,190,90),
																					Color.FromArgb(246,190,90)};

			// The pressed values (222,116,43) and (245,188,89) are each constant over all slots.
			popupGalleryItemPressedGradientDark					= new Color[]{Color.FromArgb(222,116,43),
																					Color.FromArgb(222,116,43),
																					Color.FromArgb(222,116,43)};

			popupGalleryItemPressedGradientLight				= new Color[]{Color.FromArgb(245,188,89),
																					Color.FromArgb(245,188,89),
																					Color.FromArgb(245,188,89)};

			// The three selected Dark slots differ by 1 to 3 per channel, for example (249,145,42)
			// against (250,142,38).
			popupGalleryItemSelectedGradientDark				= new Color[]{Color.FromArgb(249,145,42),
																					Color.FromArgb(250,142,38),
																					Color.FromArgb(248,145,41)};

			popupGalleryItemSelectedGradientLight				= new Color[]{Color.FromArgb(252,223,148),
																					Color.FromArgb(254,225,131),
																					Color.FromArgb(254,225,131)};

			popupGalleryItemImageHighlightBackColor				= new Color[]{Color.FromArgb(255,227,149),
																					Color.FromArgb(255,227,149),
																					Color.FromArgb(255,227,149)};

			// (242,149,54) fills every slot.
			popupGalleryItemImageHighlightBorderColor			= new Color[]{Color.FromArgb(242,149,54),
																					Color.FromArgb(242,149,54),
																					Color.FromArgb(242,149,54)};

			// Identical in value to menuHeaderBackColor, but held in a separate array.
			popupGalleryGroupHeaderBackColor					= new Color[]{Color.FromArgb(221,231,238),
																					Color.FromArgb(235,235,235),
																					Color.FromArgb(235,235,235)};

			popupGalleryGroupHeaderBorderColor					= new Color[]{Color.FromArgb(245,245,245),
																					Color.FromArgb(245,245,245),
																					Color.FromArgb(245,245,245)};

			// The second border (197,197,197) is darker than the first border's (245,245,245) in
			// every slot.
			popupGalleryGroupHeaderBorderColor2					= new Color[]{Color.FromArgb(197,197,197),
																					Color.FromArgb(197,197,197),
																					Color.FromArgb(197,197,197)};

			popupGalleryGroupHeaderForeColor					= new Color[]{Color.FromArgb(0,21,110),
																					Color.FromArgb(0,0,0),
																					Color.FromArgb(76,83,92)};

			popupGalleryGroupAreaBackColor						= new Color[]{Color.FromArgb(250,250,250),
																					Color.FromArgb(250,250,250),
																					Color.FromArgb(250,250,250)};

			// Slot 2, (169,177,184), equals slot 2 of editorBorder.
			popupGalleryPreviewBorderColor						= new Color[]{Color.FromArgb(185,208,237),
																					Color.FromArgb(172,172,172),
																					Color.FromArgb(169,177,184)};

			// (134,134,134) fills every slot.
			popupGalleryControlBorderColor						= new Color[]{Color.FromArgb(134,134,134),
																					Color.FromArgb(134,134,134),
																					Color.FromArgb(134,134,134)};

			popupGalleryPreviewItemAreaBackColor				= new Color[]{Color.FromArgb(212,230,248),
																					Color.FromArgb(218,226,226),
																					Color.FromArgb(232,234,236)};

			// Slots 1 and 2 are the grey (149,149,149).
			popupGalleryFilterBarBackColor						= new Color[]{Color.FromArgb(181,210,247),
																					Color.FromArgb(149,149,149),
																					Color.FromArgb(149,149,149)};

			popupGalleryFilterBarBorderColor					= new Color[]{Color.FromArgb(245,245,245),
																					Color.FromArgb(245,245,245),
																					Color.FromArgb(245,245,245)};

			popupGalleryFilterBarForeColor						= new Color[]{Color.FromArgb(0,21,110),
																					Color.FromArgb(255,255,255),
																					Color.FromArgb(255,255,255)};

			// Differs from popupGalleryFilterBarForeColor in every slot; for instance slot 1 goes
			// from white to (255,210,50).
			popupGalleryFilterBarHotTrackedForeColor			= new Color[]{Color.FromArgb(0,102,255),
																					Color.FromArgb(255,210,50),
																					Color.FromArgb(255,210,50)};

			popupGalleryResizeHandleGradientLight				= new Color[]{Color.FromArgb(255,255,255),
																					Color.FromArgb(255,255,255),
																					Color.FromArgb(255,255,255)};

			// The resize handle runs from white in every Light slot to (233,233,239) at slot 0 and
			// (198,198,198) at slots 1 and 2.
			popupGalleryResizeHandleGradientDark				= new Color[]{Color.FromArgb(233,233,239),
																					Color.FromArgb(198,198,198),
																					Color.FromArgb(198,198,198)};

			popupGalleryResizeHandleBorderColor					= new Color[]{Color.FromArgb(221,231,238),
																					Color.FromArgb(225,225,225),
																					Color.FromArgb(245,245,245)};

			// The hot-tracked preview area is lighter than popupGalleryPreviewItemAreaBackColor in
			// every channel of slot 0: (236,243,251) against (212,230,248).
			popupGalleryPreviewItemAreaHotTrackedBackColor		= new Color[]{Color.FromArgb(236,243,251),
																						Color.FromArgb(247,247,247),
																						Color.FromArgb(240,241,242)};

			// Same values as popupGalleryGroupHeaderForeColor.
			popupGalleryItemForeColor							= new Color[]{Color.FromArgb(0,21,110),
																					Color.FromArgb(0,0,0),
																					Color.FromArgb(76,83,92)};

			// BorderColor and BorderColor2 hold identical values in separate arrays.
			galleryPreviewButtonBorderColor						= new Color[]{Color.FromArgb(185,208,237),
																					Color.FromArgb(169,177,184),
																					Color.FromArgb(169,177,184) };

			galleryPreviewButtonBorderColor2					= new Color[]{Color.FromArgb(185, 208, 237),
																					Color.FromArgb(169, 177, 184),
																					Color.FromArgb(169, 177, 184) };

			// The preview button has paired foreground arrays, ForeColor and ForeColor2. In slot 0
			// they are (103,140,189) and (234,242,249).
			galleryPreviewButtonForeColor						= new Color[]{Color.FromArgb(103,140,189),
																					Color.FromArgb(127,127,127),
																					Color.FromArgb(112,112,112) };

			galleryPreviewButtonForeColor2						= new Color[]{Color.FromArgb(234,242,249),
																					Color.FromArgb(228,230,232),
																					Color.FromArgb(228,230,232) };
																
			// Outer gradient pair. The inner pair below is darker in slot 0: (193,213,241) to
			// (207,224,247), against (213,227,241) to (227,237,251) here.
			galleryPreviewButtonGradientDark					= new Color[]{Color.FromArgb(213,227,241),
																					Color.FromArgb(202,205,209),
																					Color.FromArgb(203,207,210)};
			galleryPreviewButtonGradientLight					= new Color[]{Color.FromArgb(227,237,251),
																					Color.FromArgb(223,226,230),
																					Color.FromArgb(223,226,230)};

			galleryPreviewButtonInnerGradientDark				= new Color[]{Color.FromArgb(193,213,241),
																					Color.FromArgb(180,185,194),
																					Color.FromArgb(180,185,194)};
			galleryPreviewButtonInnerGradientLight				= new Color[]{Color.FromArgb(207,224,247),
																					Color.FromArgb(202,207,212),
																					Color.FromArgb(202,207,212)};

			// Every disabled preview button array, from here to the disabled inner gradient, holds
			// one value in all three slots, so the disabled state does not vary by index.
			galleryPreviewButtonDisabledBorderColor				= new Color[]{Color.FromArgb(197,209,222),
																					Color.FromArgb(197,209,222),
																					Color.FromArgb(197,209,222)};

			galleryPreviewButtonDisabledBorderColor2			= new Color[]{Color.FromArgb(197,209,222),
																					Color.FromArgb(197,209,222),
																					Color.FromArgb(197,209,222)};

			galleryPreviewButtonDisabledForeColor				= new Color[]{Color.FromArgb(183,183,183),
																					Color.FromArgb(183,183,183),
																					Color.FromArgb(183,183,183)};

			galleryPreviewButtonDisabledForeColor2				= new Color[]{Color.FromArgb(237,237,237),
																					Color.FromArgb(237,237,237),
																					Color.FromArgb(237,237,237)};
																				
			galleryPreviewButtonDisabledGradientDark			= new Color[]{Color.FromArgb(232,234,237),
																					Color.FromArgb(232,234,237),
																					Color.FromArgb(232,234,237)};

			galleryPreviewButtonDisabledGradientLight			= new Color[]{Color.FromArgb(241,243,245),
																					Color.FromArgb(241,243,245),
																					Color.FromArgb(241,243,245)};

			galleryPreviewButtonDisabledInnerGradientDark		= new Color[]{Color.FromArgb(224,228,232),
																					Color.FromArgb(224,228,232),
																					Color.FromArgb(224,228,232)};

			galleryPreviewButtonDisabledInnerGradientLight		= new Color[]{Color.FromArgb(232,235,239),
																					Color.FromArgb(232,235,239),
																					Color.FromArgb(232,235,239)};

			// Slot 0, (219,206,153), differs from slots 1 and 2, (220,208,161), by 1, 2 and 8.
			galleryPreviewButtonHotTrackedBorderColor			= new Color[]{Color.FromArgb(219,206,153),
																					Color.FromArgb(220,208,161),
																					Color.FromArgb(220,208,161)};

			galleryPreviewButtonHotTrackedBorderColor2			= new Color[]{Color.FromArgb(180,158,120),
																					Color.FromArgb(180,158,120),
																					Color.FromArgb(180,158,120)};

			galleryPreviewButtonHotTrackedForeColor				= new Color[]{Color.FromArgb(86,125,177),
																					Color.FromArgb(112,112,112),
																					Color.FromArgb(112,112,112)};

			galleryPreviewButtonHotTrackedForeColor2			= new Color[]{Color.FromArgb(255,248,203),
																					Color.FromArgb(255,248,203),
																					Color.FromArgb(255,248,203)};
																
			// In slot 2 the hot-tracked pair runs from Dark (255,242,201) to Light (254,249,210).
			galleryPreviewButtonHotTrackedGradientDark			= new Color[]{Color.FromArgb(254,245,189),
																					Color.FromArgb(254,245,191),
																					Color.FromArgb(255,242,201)};

			galleryPreviewButtonHotTrackedGradientLight			= new Color[]{Color.FromArgb(252,253,250),
																					Color.FromArgb(252,252,248),
																					Color.FromArgb(254,249,210)};

			galleryPreviewButtonHotTrackedInnerGradientDark		= new Color[]{Color.FromArgb(252,214,74),
																					Color.FromArgb(252,215,83),
																					Color.FromArgb(254,216,80)};

			galleryPreviewButtonHotTrackedInnerGradientLight	= new Color[]{Color.FromArgb(253,227,125),
																					Color.FromArgb(254,228,129),
																					Color.FromArgb(255,228,124)};

			// Slots 0 and 2 are (123,102,69), and slot 1 is 2 to 4 higher per channel.
			galleryPreviewButtonPressedBorderColor				= new Color[]{Color.FromArgb(123,102,69),
																					Color.FromArgb(125,105,73),
																					Color.FromArgb(123,102,69)};

			// Slots 0 and 1 are (124,103,69), and slot 2 is the lighter (167,142,102).
			galleryPreviewButtonPressedBorderColor2				= new Color[]{Color.FromArgb(124,103,69),
																					Color.FromArgb(124,103,69),
																					Color.FromArgb(167,142,102)};

			galleryPreviewButtonPressedForeColor				= new Color[]{Color.FromArgb(86,125,177),
																					Color.FromArgb(112,112,112),
																					Color.FromArgb(112,112,112)};

			galleryPreviewButtonPressedForeColor2				= new Color[]{Color.FromArgb(255,205,48),
																					Color.FromArgb(255,205,48),
																					Color.FromArgb(255,205,48)};

			// The pressed outer pair is constant over all slots, with green 0 in Dark and blue 3
			// in Light.
			galleryPreviewButtonPressedGradientDark				= new Color[]{Color.FromArgb(237,118,0),
																					Color.FromArgb(237,118,0),
																					Color.FromArgb(237,118,0)};

			galleryPreviewButtonPressedGradientLight			= new Color[]{Color.FromArgb(253,173,3),
																					Color.FromArgb(253,173,3),
																					Color.FromArgb(253,173,3)};

			// The slots step by one: (223,91,13), (224,91,13), (225,92,14).
			galleryPreviewButtonPressedInnerGradientDark		= new Color[]{Color.FromArgb(223,91,13),
																					Color.FromArgb(224,91,13),
																					Color.FromArgb(225,92,14)};

			galleryPreviewButtonPressedInnerGradientLight		= new Color[]{Color.FromArgb(245,150,49),
																					Color.FromArgb(246,150,49),
																					Color.FromArgb(246,151,50)};

			// Slot 1, (67,66,65), matches buttonBorderColor's slot 1.
			applicationMenuBorderColor							= new Color[]{Color.FromArgb(155,175,202),
																					Color.FromArgb(67,66,65),
																					Color.FromArgb(169,174,180)};

			// Second border layer, indexed like applicationMenuBorderColor above. Slot 1 is
			// lighter here, (107,106,106) against (67,66,65).
			applicationMenuBorderColor2							= new Color[]{Color.FromArgb( 255,  255,  255),
																					Color.FromArgb( 107,  106,  106),
																					Color.FromArgb( 250,  250,  250)};

			// In slot 1 the footer runs from Dark (47,47,47) to Light (64,64,64).
			applicationMenuFooterGradientDark					= new Color[]{Color.FromArgb(176,201,234),
																					Color.FromArgb(47,47,47),
																					Color.FromArgb(194,200,208)};

			applicationMenuFooterGradientLight					= new Color[]{Color.FromArgb(207,224,245),
																					Color.FromArgb(64,64,64),
																					Color.FromArgb(217,221,226)};

			// The footer tool Light array reaches pure white at slot 1.
			applicationMenuFooterToolGradientDark				= new Color[]{Color.FromArgb(210,225,244),
																					Color.FromArgb(203,213,223),
																					Color.FromArgb(203,210,219)};

			applicationMenuFooterToolGradientLight				= new Color[]{Color.FromArgb(235,243,253),
																					Color.FromArgb(255,255,255),
																					Color.FromArgb(240,244,249)};

			// Slot 1 is (82,82,82) in both header arrays, so that slot has no header gradient.
			applicationMenuHeaderGradientDark					= new Color[]{Color.FromArgb(204,220,242),
																					Color.FromArgb(82,82,82),
																					Color.FromArgb(210,215,220)};

			applicationMenuHeaderGradientLight					= new Color[]{Color.FromArgb(196,214,237),
																					Color.FromArgb(82,82,82),
																					Color.FromArgb(216,220,225)};

			// (197,197,197) fills every slot, and its second border below is near white.
			applicationMenuMainAreaBorderColor					= new Color[]{Color.FromArgb(197,197,197),
																						Color.FromArgb(197,197,197),
																						Color.FromArgb(197,197,197)};

			applicationMenuMainAreaBorderColor2					= new Color[]{Color.FromArgb(245,245,245),
																						Color.FromArgb(245,245,245),
																						Color.FromArgb(255,255,255)};

			// The left main area is (250,250,250) in every slot, while the right main area differs
			// at slot 2.
			applicationMenuMainAreaLeftBackColor				= new Color[]{Color.FromArgb(250,250,250),
																						Color.FromArgb(250,250,250),
																						Color.FromArgb(250,250,250)};

			applicationMenuMainAreaRightBackColor				= new Color[]{Color.FromArgb(233,234,238),
																						Color.FromArgb(233,234,238),
																						Color.FromArgb(241,242,245)};

			// The side strip Dark array takes slot 0 from applicationMenuHeaderGradientLight, slot
			// 2 from applicationMenuHeaderGradientDark, and the shared (82,82,82) at slot 1.
			applicationMenuSideStripGradientDark				= new Color[]{Color.FromArgb(196,214,237),
																						Color.FromArgb(82,82,82),
																						Color.FromArgb(210,215,220)};

			applicationMenuSideStripGradientLight				= new Color[]{Color.FromArgb(219,231,246),
																						Color.FromArgb(67,70,82),
																						Color.FromArgb(216,220,225)};

			// The separator Light is lighter than the Dark below in every channel of every slot,
			// for example (167,192,224) against (116,153,203).
			ribbonTabItemSeparatorLight							= new Color[]{Color.FromArgb(167,192,224),
																						Color.FromArgb(76,76,76),
																						Color.FromArgb(200,203,211)};

			ribbonTabItemSeparatorDark							= new Color[]{Color.FromArgb(116,153,203),
																						Color.FromArgb(54,54,54),
																						Color.FromArgb(175,176,179)};

			// The popup ribbon group button sets repeat the four-array layout of the ribbon group
			// button: GradientDark, GradientLight, BorderColor and BorderColor2 per state.
			popupRibbonGroupButtonGradientDark					= new Color[]{Color.FromArgb(229,237,246),
																						Color.FromArgb(102,102,102),
																						Color.FromArgb(236,237,238)};

			popupRibbonGroupButtonGradientLight					= new Color[]{Color.FromArgb(237,243,250),
																						Color.FromArgb(136,137,137),
																						Color.FromArgb(235,238,240)};
			
			popupRibbonGroupButtonBorderColor					= new Color[]{Color.FromArgb(125,156,195),
																						Color.FromArgb(64,64,66),
																						Color.FromArgb(164,164,165)};

			popupRibbonGroupButtonBorderColor2					= new Color[]{Color.FromArgb(113,146,190),
																						Color.FromArgb(45,45,45),
																						Color.FromArgb(156,156,156)};

			// Slot 0 of the hot-tracked Dark, (130,151,179), is far below its Light partner
			// (251,252,254).
			popupRibbonGroupButtonHotTrackedGradientDark		= new Color[]{Color.FromArgb(130,151,179),
																						Color.FromArgb(77,84,92),
																						Color.FromArgb(133,134,135)};

			popupRibbonGroupButtonHotTrackedGradientLight		= new Color[]{Color.FromArgb(251,252,254),
																						Color.FromArgb(206,207,209),
																						Color.FromArgb(241,241,242)};

			popupRibbonGroupButtonHotTrackedBorderColor			= new Color[]{Color.FromArgb(108,143,188),
																						Color.FromArgb(58,59,60),
																						Color.FromArgb(188,193,213)};

			popupRibbonGroupButtonHotTrackedBorderColor2		= new Color[]{Color.FromArgb(101,137,185),
																						Color.FromArgb(47,47,47),
																						Color.FromArgb(151,151,151)};

			// In slot 2 the pressed pair runs from (173,174,176) to (230,232,234).
			popupRibbonGroupButtonPressedGradientDark			= new Color[]{Color.FromArgb(147,175,216),
																						Color.FromArgb(66,67,68),
																						Color.FromArgb(173,174,176)};

			popupRibbonGroupButtonPressedGradientLight			= new Color[]{Color.FromArgb(220,229,244),
																						Color.FromArgb(136,136,136),
																						Color.FromArgb(230,232,234)};

			popupRibbonGroupButtonPressedBorderColor			= new Color[]{Color.FromArgb(112,145,189),
																						Color.FromArgb(58,59,60),
																						Color.FromArgb(155,156,156)};

			popupRibbonGroupButtonPressedBorderColor2			= new Color[]{Color.FromArgb(104,138,186),
																						Color.FromArgb(47,47,47),
																						Color.FromArgb(151,151,151)};

			// The four-argument FromArgb takes alpha first, so this is white at alpha 217, about
			// 85 percent. Drawn with source-over blending onto, say, (207,223,243), it gives about
			// (248,250,253).
			editorButtonActiveBorderInner						= new Color[]{Color.FromArgb(217, 255, 255, 255),	// white
																			Color.FromArgb(217, 255, 255, 255),
																			Color.FromArgb(217, 255, 255, 255)};

			// White at alpha 89, about 35 percent. Over, say, (255,168,56), source-over blending
			// gives about (255,198,125).
			editorButtonPressedBorderInner						= new Color[]{Color.FromArgb( 89, 255, 255, 255),	// white
																			Color.FromArgb( 89, 255, 255, 255),
																			Color.FromArgb( 89, 255, 255, 255)};

			// White at alpha 167, about 65 percent opaque.
			buttonHighlightBorderInner							= new Color[]{Color.FromArgb(167, 255, 255, 255),	// white
																			Color.FromArgb(167, 255, 255, 255),
																			Color.FromArgb(167, 255, 255, 255)};

			// White at alpha 25, about 10 percent, a faint edge.
			buttonPressedBorderInner							= new Color[]{Color.FromArgb( 25, 255, 255, 255),
																			Color.FromArgb( 25, 255, 255, 255),
																			Color.FromArgb( 25, 255, 255, 255)};

			// White at alpha 60, about 24 percent.
			buttonCheckedBorderInner							= new Color[]{Color.FromArgb( 60, 255, 255, 255),
																			Color.FromArgb( 60, 255, 255, 255),
																			Color.FromArgb( 60, 255, 255, 255)};

			// White at alpha 26, one step more than buttonPressedBorderInner's 25.
			buttonHighlightCheckedBorderInner					= new Color[]{Color.FromArgb( 26, 255, 255, 255),
																			Color.FromArgb( 26, 255, 255, 255),
																			Color.FromArgb( 26, 255, 255, 255)};

			// Alpha 255 in slots 0 and 2 gives the same ARGB value as the three-argument form.
			// Slot 1 has alpha 200, about 78 percent.
			scrollbarButtonBorderColor							= new Color[]{Color.FromArgb(255, 89, 105, 145),	// light blue ish
																				Color.FromArgb(200, 46, 46, 46),	//gray
																				Color.FromArgb(255, 111, 112, 116)};	//gray

			// The Dark track sections use alpha 150, about 59 percent, and the Light ones below
			// use alpha 100, about 39 percent, with the same red, green and blue per slot.
			scrollbarTrackSectionGradientDark					= new Color[]{Color.FromArgb(150, 61, 61, 61),			//gray
																				Color.FromArgb(150, 94, 100, 117),		
																				Color.FromArgb(150, 94, 100, 117)};

			scrollbarTrackSectionGradientLight					= new Color[]{Color.FromArgb(100, 61, 61, 61),			//gray
																				Color.FromArgb(100, 69, 89, 107),
																				Color.FromArgb(100, 69, 89, 107)};

			// Alpha 200 in every slot, so about 78 percent of each color shows over what lies
			// beneath.
			scrollbarButtonForeColor							= new Color[]{Color.FromArgb(200,66,66,66),				//very dark gray
																				Color.FromArgb(200,141,141,141),
																				Color.FromArgb(200,87,92,99)};

			// White at alpha 100, about 39 percent.
			statusBarGrabHandleLightSquare						= new Color[]{Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255)};

			// Slot 1 has alpha 0 and adds nothing under source-over blending. Slot 2 is
			// (239,241,243) at alpha 200 rather than white.
			tabNonSelectedInnerGlowBorderColor					= new Color[]{Color.FromArgb(225,255,255,255),
																				Color.FromArgb(0,255,255,255),
																			     Color.FromArgb(200,239,241,243)};

			// The outer glow starts at alpha 175 and ends at alpha 50 in slots 0 and 2. Slot 1 is
			// alpha 0 at both ends.
			tabNonSelectedOuterGlowBorderColorStart				= new Color[]{Color.FromArgb(175,255,255,255),
																				Color.FromArgb( 	0,255,255,255),
																				Color.FromArgb(175,255,255,255)};

			tabNonSelectedOuterGlowBorderColorEnd				= new Color[]{Color.FromArgb( 50,255,255,255),
																				Color.FromArgb( 	0,255,255,255),
																				Color.FromArgb( 50,255,255,255)};

			// Explicit alpha 255 gives the same opaque (225,225,225) as the three-argument form.
			ribbonCaptionAreaInactive							= new Color[]{Color.FromArgb(255,225,225,225),
																				Color.FromArgb(255,225,225,225),
																				Color.FromArgb(255,225,225,225)};

			// White at alpha 115 in slot 0 and 92 in slots 1 and 2, about 45 and 36 percent.
			ribbonGroupButtonBorderInner						= new Color[]{Color.FromArgb(115,255,255,255),			//white
																				Color.FromArgb( 92,255,255,255),
																				Color.FromArgb( 92,255,255,255)};

			// Hot tracking raises the inner white border to alpha 164 and 172, about 64 and 67
			// percent.
			ribbonGroupButtonHotTrackedBorderInner				= new Color[]{Color.FromArgb(164,255,255,255),
																				Color.FromArgb(172,255,255,255),
																				Color.FromArgb(172,255,255,255)};

			// Pressed lowers it to alpha 26 and 7, about 10 and 3 percent.
			ribbonGroupButtonPressedBorderInner					= new Color[]{Color.FromArgb( 26,255,255,255),
																				Color.FromArgb(  7,255,255,255),
																				Color.FromArgb(  7,255,255,255)};

			// White at alpha 125 in slot 0 and 124 in slots 1 and 2, just under half.
			buttonGroupBorderInner								= new Color[]{Color.FromArgb(125,255,255,255),			//white
																				Color.FromArgb(124,255,255,255),
																				Color.FromArgb(124,255,255,255)};

			// Black at alpha 9 or 10, about 4 percent; over a grey of 200 it gives about 193.
			buttonGroupSeparatorDark							= new Color[]{Color.FromArgb(  9,  0,  0,  0),			//black
																				Color.FromArgb( 10,  0,  0,  0),
																				Color.FromArgb( 10,  0,  0,  0)};

			// White at alpha 64, about 25 percent. Over (188,208,233) it blends to about
			// (205,220,239).
			buttonGroupSeparatorLight							= new Color[]{Color.FromArgb( 64,255,255,255),			//white
																				Color.FromArgb( 81,255,255,255),
																				Color.FromArgb( 81,255,255,255)};
			// The glow arrays are white at alpha 75 for highlight, about 29 percent, and at 100
			// for pressed, checked and highlight-checked.
			buttonHighlightGlow								= new Color[]{Color.FromArgb( 75,255,255,255),
																				Color.FromArgb( 75,255,255,255),
																				Color.FromArgb( 75,255,255,255)};

			buttonPressedGlow								= new Color[]{Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255)};

			buttonCheckedGlow								= new Color[]{Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255)};

			buttonHighlightCheckedGlow							= new Color[]{Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255),
																				Color.FromArgb(100,255,255,255)};

			// White at alpha 149 in slot 0 and 50 in slots 1 and 2, about 58 and 20 percent.
			ribbonCaptionButtonHotTrackedBorderInner			= new Color[]{Color.FromArgb(149,255,255,255),
																				Color.FromArgb( 50,255,255,255),
																				Color.FromArgb( 50,255,255,255)};

			// White at alpha 77 in slot 0 and 47 in slots 1 and 2.
			ribbonCaptionButtonPressedBorderInner				= new Color[]{Color.FromArgb( 77,255,255,255),
																				Color.FromArgb( 47,255,255,255),
																				Color.FromArgb( 47,255,255,255)};

			// Black at alpha 27, about 11 percent. Over (254,161,64) it gives about (227,144,57).
			pagerButtonPressedBorderInner						= new Color[]{Color.FromArgb( 27,0,0,0),
																				Color.FromArgb( 27,0,0,0),
																				Color.FromArgb( 27,0,0,0)};

			// White at alpha 199 in slot 0 and 184 in slots 1 and 2, about 78 and 72 percent.
			pagerButtonHotTrackedBorderInner = new Color[]{ Color.FromArgb(199, 255, 255, 255),
																Color.FromArgb(184, 255, 255, 255),
																Color.FromArgb(184, 255, 255, 255) };

			// White at alpha 135 and 138, just over half.
			pagerButtonBorderInner								= new Color[]{Color.FromArgb(135,255,255,255),
																				Color.FromArgb(138,255,255,255),
																				Color.FromArgb(138,255,255,255)};
			// Opaque again. Slots 1 and 2 run from (177,177,177) here to white in the Light array
			// below.
			popupMenuScrollItemGradientDark						= new Color[]{Color.FromArgb(213, 228, 248),
																					Color.FromArgb(177,177,177),
																					Color.FromArgb(177,177,177)};

			popupMenuScrollItemGradientLight					= new Color[]{Color.FromArgb(226, 238, 255),
																					Color.FromArgb(255, 255, 255),
																					Color.FromArgb(255, 255, 255)};

			popupMenuScrollItemBorder							= new Color[]{Color.FromArgb(167, 190, 219),
																					Color.FromArgb(149,149,149),
																					Color.FromArgb(149,149,149)};

			// The hot-tracked scroll item keeps one value per array across all slots.
			popupMenuScrollItemHotTrackedGradientDark			= new Color[]{Color.FromArgb(255, 213, 106),
																					Color.FromArgb(255, 213, 106),
																					Color.FromArgb(255, 213, 106)};

			popupMenuScrollItemHotTrackedGradientLight			= new Color[]{Color.FromArgb(255, 225, 147),
																					Color.FromArgb(255, 225, 147),
																					Color.FromArgb(255, 225, 147)};

			popupMenuScrollItemHotTrackedBorder					= new Color[]{Color.FromArgb(215, 201, 144),
																					Color.FromArgb(215, 201, 144),
																					Color.FromArgb(215, 201, 144)};

			// The segmented border is pure white on the light side and (184,180,163) on the dark
			// side, in every slot.
			popupMenuSegmentedBorderLight						= new Color[]{Color.FromArgb(255,255,255),
																					Color.FromArgb(255,255,255),
																					Color.FromArgb(255,255,255)};

			popupMenuSegmentedBorderDark						= new Color[]{Color.FromArgb(184,180,163),
																					Color.FromArgb(184,180,163),
																					Color.FromArgb(184,180,163)};
			#endregion

			// Runs after every color array is built, and leaves colors null once type
			// initialization ends.
			colors = null;
			// Stores the None member of UltraColorScheme as its integer value, so colorScheme
			// holds a plain int, not the enum type.
			colorScheme = (int)UltraColorScheme.None;
			// Created inside the static constructor, so the object already exists before any code
			// can read colorSchemeChangedSynchLock, and every reader gets this one instance.
			colorSchemeChangedSynchLock = new object();

		}
		#endregion
	}//end class
}
