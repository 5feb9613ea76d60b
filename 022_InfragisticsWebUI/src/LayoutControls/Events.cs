/*
 * Declares the handler signatures for the dialog window's moved, resized and state-changed events
 * and for the splitter's bar-position, pane collapse, expand and size events. Each pairs an object
 * sender with its own event-args type.
 */
namespace Infragistics.Web.UI.LayoutControls
{
    #region DialogWindow

    public delegate void DialogWindowMovedEventHandler(object sender, DialogWindowMovedEventArgs e);

    public delegate void DialogWindowResizedEventHandler(object sender, DialogWindowResizedEventArgs e);

    public delegate void DialogWindowStateChangedEventHandler(object sender, DialogWindowStateChangedEventArgs e);

    #endregion // DialogWindow

    #region Splitter

    public delegate void SplitterBarPositionChangedEventHandler(object sender, SplitterBarPositionChangedEventArgs e);

    public delegate void SplitterPaneCollapsedEventHandler(object sender, SplitterPaneCollapsedEventArgs e);

    public delegate void SplitterPaneExpandedEventHandler(object sender, SplitterPaneExpandedEventArgs e);

    public delegate void SplitterPaneSizeChangedEventHandler(object sender, SplitterPaneSizeChangedEventArgs e);

    #endregion // Splitter
}
