#region Using directives

using System.Runtime.Serialization.Formatters;

#endregion Using directives

namespace Infragistics.WebUI.Data
{
  /// <summary>
  /// The error contstants that may be returned from the provider.
  /// </summary>
  public enum ErrorCondition
  {
    /// <summary>
    /// There was no error
    /// </summary>
    OK      = 0x00,
    /// <summary>
    /// The connection string specified is not a valid SQLserver connection string
    /// </summary>
    NoConnection = 0x100,
    /// <summary>
    /// The value for field or record being recorded has been modified independently
    /// </summary>
    ConcurrencyConflict = 0x200,
    /// <summary>
    /// A critical error has occured
    /// </summary>
    DataError  = 0xFF
  }
  /// <summary>
  /// Raised when the provider reports an error, with the details carried in
  /// DataProviderErrorEventArgs.
  /// </summary>
  public delegate void DataProviderErrorEventHandler(object sender, DataProviderErrorEventArgs e);
}
