#region Using directives

using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;

#endregion Using directives

namespace Infragistics.WebUI.Data
{
  /// <summary>
  /// Represents a data provider for ActiveX Data Object (ADO) enabled components
  /// </summary>
  [Infragistics.WebUI.Shared.UltraLicense("WebScheduleOleDbDataProvider")]
  [Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebScheduleData")]
  [LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider))]
  public class WebScheduleOleDbProvider : WebScheduleDbProvider
  {
    /// <summary>
    /// The $INSTALLPATH$ placeholder is replaced by the full path of the data file when the default
    /// connection string is first built.
    /// </summary>
    private static readonly string _defaultConnectionStringTemplate =
      "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\"$INSTALLPATH$\";Mode=Share Deny None;Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

    internal static String GetDefaultDatabasePath()
    {
      // The first four characters of the release code give the volume year and the fifth gives the
      // volume number, e.g. "20083" yields "2008" and "3".
      String _version = "20083".Substring(0, 4);
      String _service = "20083".Substring(4, 1);
      // The result ends with a backslash because the data file name is appended directly to it.
      String _str = String.Format("C:\\Program Files\\Infragistics\\NetAdvantage {0} Volume {1} CLR 2.0\\ASP.NET\\Samples\\Data\\", 
        _version, _service);
      return _str;
    }

    /// <summary>
    /// Built lazily on first use and then cached for the life of the process, so registry changes
    /// made later are not seen.
    /// </summary>
    private static string _defaultConnectionString = null;
    private static readonly string _defaultDataFileName = "WebSchedule{0}.mdb";
    private static readonly string _defaultDataDirRegistryLocation =
      "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x\\Version8.3\\WebDataDir";

    private static string defaultConnectionString
    {
      get
      {
        // The check is unsynchronized, so concurrent first calls may each build the string; each
        // result is built from the same inputs.
        if (_defaultConnectionString == null)
        {
          // Let's first try to find the WebDataDir key...
          Microsoft.Win32.RegistryKey[] keys =
            new Microsoft.Win32.RegistryKey[] {
                Microsoft.Win32.Registry.ClassesRoot,
                Microsoft.Win32.Registry.CurrentUser };

          String dataDirectory = null;
          Int32 i = 0;
          // ClassesRoot is tried before CurrentUser, and the loop stops at the first key whose
          // default value is present.
          while (dataDirectory == null && i < keys.Length)
          {
            try
            {
              using (Microsoft.Win32.RegistryKey key = keys[i].OpenSubKey(_defaultDataDirRegistryLocation))
              {

                // A missing key leaves dataDirectory null, so the next hive is tried.
                if (key != null)
                {
                  // The cast throws if the default value is not a string, which the catch below
                  // treats as a failed lookup.
                  dataDirectory =
                    ((String)key.GetValue(null));
                  key.Close();
                }
              }
              i++;
            }
            catch (Exception)
            {
              // Any registry failure ends the search outright rather than trying the remaining
              // hives, falling back to the install folder.
              i = keys.Length;
            }
          }

          if (dataDirectory == null)
            dataDirectory = GetDefaultDatabasePath();

          // SCHEMAVERSION is inserted into the file name, so the file name follows the schema
          // version.
          dataDirectory += String.Format(_defaultDataFileName, SCHEMAVERSION);

          _defaultConnectionString =
            _defaultConnectionStringTemplate.Replace("$INSTALLPATH$", dataDirectory);
        }
        return _defaultConnectionString;
      }
    }

    /// <summary>
    /// Constructor for <see cref="WebScheduleOleDbProvider"/>
    /// </summary>
    public WebScheduleOleDbProvider() : base()
    {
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
    /// Creates a IDbConnection object based on the connection string.
    /// </summary>
    /// <param name="connectionStr">the connection string to use</param>
    /// <returns>an OleDbConnection object</returns>
    protected override IDbConnection CreateConnection(String connectionStr)
    {
      return new System.Data.OleDb.OleDbConnection(connectionStr);
    }

    /// <summary>
    /// Returns whether the provider can use the connection specified in the datasource
    /// </summary>
    /// <param name="source">a System.Web.UI.DataSourceControl</param>
    /// <returns>a System.Boolean value indicating whether the connection is usable</returns>
    /// <remarks>Allows derived classes to check the DataSourceControl type and make 
    /// sure it can use the connection information it may contain</remarks>
    protected override bool FilterDataSource(System.Web.UI.DataSourceControl source)
    {
      // Only an AccessDataSource is accepted, since its connection information describes a Jet
      // database file.
      return (source is System.Web.UI.WebControls.AccessDataSource);
    }

    /// <summary>
    /// Returns the sql string used by the GetDateTimeServer() method since
    /// Access does not support direct calls to functions
    /// </summary>
    /// <returns>a System.String containing the sql fragment to return the correct date and time</returns>
    protected override string GetTimestampFunction()
    {
      // Access has no server-side date function that can be called directly, so Now() is embedded
      // in the SQL instead.
      return "Now()";
    }
  }
}
