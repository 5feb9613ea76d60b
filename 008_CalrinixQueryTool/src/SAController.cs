using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// Holds what the query tool shares between its forms for one run: the ODBC data source and
	/// its connection string, the user who started it, that user's access profile, the field
	/// definitions shown in the tree, the licensed products and the departments and locations
	/// the user may see.
	/// </summary>
	public class SAController
	{
		/// <summary>
		/// One department and location pair the user may see; "&lt;&lt;ALL&gt;&gt;" stands for every one.
		/// </summary>
		public class ValidDeptLoc
		{
			public string dept = string.Empty;
			public string loc = string.Empty;
		}

		public SAController()
		{
		}

		/// <summary>
		/// Builds connStr from DSNStr; call it after setting DSNStr.
		/// </summary>
		public void setConnStr()
		{
			connStr = "DSN=" + DSNStr + ";";
		}

		public string GetConn()
		{
			return connStr;
		}

		#region variables

		public string DSNStr = string.Empty;
		public string connStr = string.Empty;
		public string userName = string.Empty;
		public DataValidProfile accessProfile = new DataValidProfile();
		/// <summary>
		/// The DataSimplyAnswersDefs of the fields in the tree, filled by the main form as it loads the tree.
		/// </summary>
		public ArrayList fieldList = new ArrayList();
		/// <summary>
		/// The tool is started from Employersafe, the personnel product; training and recruitment are
		/// not part of it.
		/// </summary>
		public bool licencePersonnel = true;
		public bool licenceTraining;
		public bool licenceRecruitment;
		public List<ValidDeptLoc> validDLList = new List<ValidDeptLoc>();

		#endregion
	}
}
