/*
 * Reads the name column from the company table and returns a data reader built with the inherited
 * command helpers.
 */
using System.Data;
using DataAccess.Common;

namespace DataAccess.SystemTables
{
	/// <summary>
	/// Summary description for Licence.
	/// </summary>
	public class clsLicenceDB : DataAccess.Common.clsBaseDB
	{

		public IDataReader GetLicenceDetails(){
			// Without a WHERE clause, every company row is returned.
			string strSQL = "SELECT [name] FROM	company\r\n";
			
		

			IDbCommand cmd = CreateCommand(strSQL);
			return	base.ExecuteReader(cmd);
			
		} 


		public clsLicenceDB()
		{
			
		}
	}
}
