// Stand-in for the kinds of transition an element's InitiateTransition takes, written from the
// toolbars' callers.
namespace Infragistics.Win
{
	/// <summary>
	/// How an element moves from its old look to its new one.
	/// </summary>
	public enum UIElementTransitionType
	{
		/// <summary>The transition the settings choose.</summary>
		Default,

		/// <summary>The plain transition.</summary>
		Standard,

		/// <summary>The old look fades into the new one.</summary>
		Fade,

		/// <summary>The element is the destination of the change.</summary>
		Destination,
	}
}
