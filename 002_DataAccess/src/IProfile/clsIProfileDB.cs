/*
 * Builds the profile data class over a supplied clsBaseDB, or a newly created one.
 */
using System.Data.OleDb;
using DataAccess.Common;
using SystemSettings;

namespace DataAccess.IProfile
{
	public class clsIProfileDB : clsIProfileDB_Base
	{
		internal clsIProfileDB(clsBaseDB db) : base(db) { }
		
		public clsIProfileDB() : base(new clsBaseDB()) { }
	}
	
}
