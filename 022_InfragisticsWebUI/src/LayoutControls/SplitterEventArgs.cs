using System;
using System.Web.UI;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Arguments used for the PaneCollapsed event.
	/// </summary>
	public class SplitterPaneCollapsedEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the pane that was passed in; the pane is not checked for null.
		/// </summary>
		private SplitterPane _pane;

		internal SplitterPaneCollapsedEventArgs(SplitterPane pane)
		{
			_pane = pane;
		}

		/// <summary>
		/// Gets the pane that caused the PaneCollapsed event to fire.
		/// </summary>
		public SplitterPane Pane
		{
			get { return _pane; }
		}
	}


	/// <summary>
	/// Arguments used for the PaneExpanded event.
	/// </summary>
	public class SplitterPaneExpandedEventArgs : EventArgs
	{
		private SplitterPane _pane;

		internal SplitterPaneExpandedEventArgs(SplitterPane pane)
		{
			_pane = pane;
		}

		/// <summary>
		/// Gets the panethat caused the PaneExpanded event to fire.
		/// </summary>
		public SplitterPane Pane
		{
			get { return _pane; }
		}
	}


	/// <summary>
	/// Arguments used for the PaneSizeChanged event.
	/// </summary>
	public class SplitterPaneSizeChangedEventArgs : EventArgs
	{
		private SplitterPane _pane;

		internal SplitterPaneSizeChangedEventArgs(SplitterPane pane)
		{
			_pane = pane;
		}

		/// <summary>
		/// Gets the pane that caused the PaneSizeChanged event to ifre.
		/// </summary>
		public SplitterPane Pane
		{
			get { return _pane; }
		}
	}


	/// <summary>
	/// Arguments used when the splitter bar position changes.
	/// </summary>
	public class SplitterBarPositionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The panes on either side of the bar, in order: previous is above or to the left, next is
		/// below or to the right.
		/// </summary>
		private SplitterPane _previousPane;
		private SplitterPane _nextPane;

		internal SplitterBarPositionChangedEventArgs(SplitterPane previousPane, SplitterPane nextPane)
		{
			_previousPane = previousPane;
			_nextPane = nextPane;
		}

		/// <summary>
		/// Gets the pane located above or to the left of the splitter bar.
		/// </summary>
		public SplitterPane PreviousPane
		{
			get { return _previousPane; }
		}

		/// <summary>
		/// Gets the pane located below or to the right of the splitter bar.
		/// </summary>
		public SplitterPane NextPane
		{
			get { return _nextPane; }
		}
	}
}
