/*
 * Declares three event-handler delegate types with the usual sender-plus-arguments signature, each
 * taking its own specific event-arguments class.
 */
#region Using directives


#endregion Using directives

namespace Infragistics.WebUI.Data
{
  public delegate void InitializeResourceEventHandler(object sender, InitializeResourceEventArgs e);

  public delegate void InitializeActivityEventHandler(object sender, InitializeActivityEventArgs e);

  public delegate void InitializeRecurrenceEventHandler(object sender, InitializeRecurrenceEventArgs e);

}
