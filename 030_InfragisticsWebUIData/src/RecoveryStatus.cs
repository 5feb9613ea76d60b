/*
 * Internal three-way choice, Abort, Skip or Retry, with explicit values zero, one and two.
 */
namespace Infragistics.WebUI.Data
{
  internal enum RecoveryStatus
  {
    Abort   = 0,
    Skip    = 1,
    Retry   = 2
  }
}
