// Missing piece written from its callers: the members of the class Infragistics.Win.DropDownManager that
// they use and the part's own files do not hold, and the types declared with it.
namespace Infragistics.Win
{
	static partial class DropDownManager
	{
		public static event global::Infragistics.Win.DropDownManager.ActivationChangedEventHandler ActivationChanged;
		public static bool AutoCloseUpSuspended { get; set; }
		public static void SuspendAutoCloseUp() {  }
		public static void ResumeAutoCloseUp() {  }
		public delegate void ActivationChangedEventHandler(object sender, System.EventArgs e);
	}
}
