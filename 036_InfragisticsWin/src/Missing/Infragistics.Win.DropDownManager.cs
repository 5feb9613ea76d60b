// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.DropDownManager that the part's own
// files call and the component family's absent base would supply.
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
