using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Employee
{
    /// <summary>
    /// DataAccess class for the clsReferenceData object.
    /// </summary>
    public class clsReferenceDataDB : DataAccess.Common.clsBaseDB
    {
		/// <summary>
		/// Gets a DataTable of in-use document categories.
		/// </summary>
		/// <returns></returns>
		public DataTable GetDocumentCategories()
		{
			// The same column is returned under both display names, so the text a user sees is
			// also the stored value.
			string strSQL = @"SELECT [DocCat] as DisplayText,[DocCat] as DisplayValue
				FROM	validDocumentCategory
				WHERE	[InUse]=@InUse
				ORDER BY [DocCat]";
			
			IDbCommand cmd = CreateCommand(strSQL);
			// This parameter fills the single placeholder, so the order of AddParameter calls has
			// to match the query.
			AddParameter(cmd, "InUse", DbType.Boolean, true);
			return CreateDataTable(cmd);
		}
		
				

		public const string DisplayTextColumnName = "DisplayText";
		public const string DisplayValueColumnName = "DisplayValue";
    }

}
