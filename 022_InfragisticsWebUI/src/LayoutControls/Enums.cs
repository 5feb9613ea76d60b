/*
 * Declares the option sets for the layout controls: collapse direction, dialog window position,
 * rounded-corner mode and state. It also lists the roles that name the styled parts of the dialog
 * window and the splitter. No member sets an explicit value, so each takes its position counted
 * from zero.
 */
namespace Infragistics.Web.UI.LayoutControls
{
    #region enum "CollapseDirection"

    /// <summary>
    /// None is 0, so an unset field of this type reads as None.
    /// </summary>
    public enum CollapseDirection
    {
        None,
        NextPane,
        PreviousPane
    }

    #endregion //enum "CollapseDirection"

    #region enum "DialogWindowPosition"

    public enum DialogWindowPosition
    {
        Manual,
        Centered
    }

    #endregion //enum "DialogWindowPosition"

    #region enum "DialogWindowRoles"

    public enum DialogWindowRoles
    {
        Control,
        HeaderArea,
        BodyContent,
        HeaderButton,
        HeaderButtonArea,
        HeaderImage,
        HeaderCaption,
        ModalBackground,
        ResizingHandle,
        HeaderCornerLeft,
        HeaderContent,
        HeaderCornerRight,
        BodyEdgeLeft,
        BodyEdgeRight,
        BodyCornerBottomLeft,
        BodyContentArea,
        BodyCornerBottomRight,
        BodyEdgeBottom,
        BodyCornerTopLeft,
        BodyEdgeTop,
        BodyCornerTopRight
    }

    #endregion //enum "DialogWindowRoles"

    #region enum "DialogWindowRoundedCornersMode"

    public enum DialogWindowRoundedCornersMode
    {
        None,
        Header,
        ContentPane,
        HeaderAndContentPane
    }

    #endregion //enum "DialogWindowRoundedCornersMode"

    #region enum "DialogWindowState"

    /// <summary>
    /// Normal is 0, so a DialogWindowState field that is never assigned reads as Normal.
    /// </summary>
    public enum DialogWindowState
    {
        Normal,
        Minimized,
        Maximized,
        Hidden
    }

    #endregion //enum "DialogWindowState"

    #region enum "SplitterRoles"

    /// <summary>
    /// Unlike the grid role enums, this list ends without a Count member, and its last member,
    /// HSplitBarHeight, is 14.
    /// </summary>
    public enum SplitterRoles
    {
        Control,
        Pane,
        VSplitBar,
        VSplitBarHover,
        VSplitBarPressed,
        HSplitBar,
        HSplitBarHover,
        HSplitBarPressed,
        VSplitBarShadow,
        VSplitBarShadowLimit,
        HSplitBarShadow,
        HSplitBarShadowLimit,
        CollapseSplitBarButton,
        VSplitBarWidth,
        HSplitBarHeight
    }

    #endregion //enum "SplitterRoles"
}
