#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;

#endregion Using directives

namespace Infragistics.WebUI.Data
{
  /// <summary>
  /// Represents a data provider for the SQL Server .NET data provider
  /// </summary>
  [Infragistics.WebUI.Shared.UltraLicense("WebScheduleSqlClientDataProvider")]
  [Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebScheduleData")]
  [LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider))]
  public class WebScheduleSqlClientProvider : WebScheduleDbProvider
  {
    /// <summary>
    /// Used only when no connection string is supplied; it points at a local server and uses
    /// Windows integrated authentication.
    /// </summary>
    private static readonly string defaultConnectionString =
      "Data Source=(local); Initial Catalog=WebSchedule1; Integrated Security=SSPI; Packet Size=4096;";

    /// <summary>
    /// Constructor for <see cref="WebScheduleSqlClientProvider"/>
    /// </summary>
    public WebScheduleSqlClientProvider() : base()
    {
      // Stored procedures are switched on at construction, matching UseStoredProcedureDefault.
      _shouldUseStoredProcs = true;
    }

    /// <summary>
    /// Gets the connectionstring for the DBProvider
    /// </summary>
    protected override string ConnectionStringDefault
    {
      get
      {
        return defaultConnectionString;
      }
    }

    /// <summary>
    /// Returns the default value for the <see cref="WebScheduleDbProvider.UseStoredProcedure"/>
    /// property. If this property returns false, use of the <see cref="WebScheduleDbProvider.UseStoredProcedure"/>
    /// property will result in an exception being thrown
    /// </summary>
    protected override bool UseStoredProcedureDefault
    {
      get
      {
        // Returning true allows the UseStoredProcedure property to be set without the exception
        // described above.
        return true;
      }
    }

    /// <summary>
    /// Creates a IDbConnection object based on the connection string.
    /// </summary>
    /// <param name="connectionStr">the connection string to use</param>
    /// <returns>an SqlConnection object</returns>
    protected override IDbConnection CreateConnection(String connectionStr)
    {
      return new System.Data.SqlClient.SqlConnection(connectionStr);
    }

    /// <summary>
    /// Sql string used by the instance.GetDateTimeServer method. 
    /// </summary>
    protected override string GetTimestampFunction()
    {
      // Returns UTC rather than server local time.
      return "getutcdate()";
    }
  }
}
