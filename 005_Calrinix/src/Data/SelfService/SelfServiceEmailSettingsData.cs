/*
 * Carries the settings for sending self-service email as read/write properties: server and port,
 * the subject and body text for two kinds of message, and the login name and password.
 */
using System;
using System.Data.OleDb;

namespace Calrinix.Data.SelfService
{
	public class SelfServiceEmailSettingsData : BaseData
	{
		/// <summary>
		/// Every field starts as String.Empty, so a new instance returns empty strings, not null,
		/// until a value is set.
		/// </summary>
		protected string smtpServer = System.String.Empty;
		/// <summary>
		/// The port is kept as a string, not a number, and nothing here checks its format or range.
		/// </summary>
		protected string smtpPort = System.String.Empty;
		protected string subjectRequest = System.String.Empty;
		protected string bodyHolidayRequest = System.String.Empty;
		protected string subjectAuthoriser = System.String.Empty;
		protected string bodyAuthoriser = System.String.Empty;
		protected string sMTPUsername = System.String.Empty;
		protected string sMTPPassword = System.String.Empty;

		public SelfServiceEmailSettingsData()
		{
		}

		public string SmtpServer
		{
			get { return this.smtpServer; }
			set { this.smtpServer = value; }
		}

		public string SmtpPort
		{
			get { return this.smtpPort; }
			set { this.smtpPort = value; }
		}

		public string SubjectRequest
		{
			get { return this.subjectRequest; }
			set { this.subjectRequest = value; }
		}

		public string BodyHolidayRequest
		{
			get { return this.bodyHolidayRequest; }
			set { this.bodyHolidayRequest = value; }
		}


		public string SubjectAuthoriser
		{
			get { return this.subjectAuthoriser; }
			set { this.subjectAuthoriser = value; }
		}

		public string BodyAuthoriser
		{
			get { return this.bodyAuthoriser; }
			set { this.bodyAuthoriser = value; }
		}

		public string SMTPUsername
		{
			get { return this.sMTPUsername; }
			set { this.sMTPUsername = value; }
		}

		public string SMTPPassword
		{
			get { return this.sMTPPassword; }
			set { this.sMTPPassword = value; }
		}

	}
}
