/*
 * Reads employee document records from the EmployeeDocuments table through the command helpers
 * inherited from clsBaseDB. Each query builds SQL with named parameters, binds the values and
 * returns the matching rows as a DataTable.
 */
using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Employee
{
	public class clsEmployeeDocumentsDB : clsBaseDB
	{
		public const string EmpidColumnName = "empid";
		public const string DescriptionColumnName = "Description";
		public const string LocationColumnName = "Location";
		public const string ClassTypeColumnName = "ClassType";
		public const string DocCatColumnName = "DocCat";
		public const string DateCreatedColumnName = "DateCreated";
		public const string DocumentsColumnName = "Documents";


		/// <summary>
		/// An empty docCat leaves out both the DocCat condition and its parameter, so every
		/// document of the employee comes back. A null docCat is not equal to string.Empty, so the
		/// filter is still added. Rows come newest first, with ties ordered by Description.
		/// </summary>
		public DataTable GetEmployeeDocuments(Int64 empId, string docCat)
		{
			string sql = "SELECT [empid],[Description],[Location],[ClassType],[DocCat],[DateCreated]\r\n\t\t\t\tFROM\tEmployeeDocuments\r\n\t\t\t\tWHERE\t[EmpID]=@EmpID " + ((docCat == string.Empty) ? "" : " AND DocCat = @DocCat") + " ORDER BY [DateCreated] DESC, [Description]";
			IDbCommand dbcom = CreateCommand(sql);
			AddParameter(dbcom,"EmpID",DbType.Int64, empId);
			if(docCat != string.Empty) AddParameter(dbcom,DocCatColumnName, DbType.String, docCat);
			return CreateDataTable(dbcom);
		}

		/// <summary>
		/// Returns only the Location column, and the table may hold zero or several rows if the
		/// employee has repeated descriptions.
		/// </summary>
		public DataTable GetDocument(Int64 empId, string desc)
		{
			string sql = "SELECT [Location]\r\n\t\t\t\tFROM\tEmployeeDocuments\r\n\t\t\t\tWHERE\t[EmpID]=@EmpID \r\n\t\t\t\t\tAND\t[Description]=@Description";
			IDbCommand dbcom = CreateCommand(sql);
			AddParameter(dbcom,"EmpID",DbType.Int64, empId);
			AddParameter(dbcom,DescriptionColumnName, DbType.String, desc);
			return CreateDataTable(dbcom);			
		}

	}
}
