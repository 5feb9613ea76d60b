using System;

namespace Calrinix.Data
{
	/// <summary>
	/// The e-mail templates of the self-service requests ([EmailTemplates]).
	/// </summary>
	public class EmailTemplatesManagerData
	{
		/// <summary>
		/// Table that holds the e-mail templates.
		/// </summary>
		public const string TableName = "EmailTemplates";
	}
}
