/*
 * Holds one set of email settings as eight string properties: SMTP server, port, username and
 * password, plus subject and body texts. Each property reads and writes its own backing field with
 * no checks or conversion, so any value not set stays null. The class is abstract, so instances
 * come from a subclass such as clsEmailSettingsRow.
 */
namespace DataAccess.EmailSettings
{
    public abstract class clsEmailSettingsRow_Base
    {
        #region member variables
        private string _sMTPServer;
        private string _sMTPPort;
        private string _subjectRequest;
        private string _bodyHolidayRequest;
        private string _subjectAuthoriser;
        private string _bodyAuthoriser;
        private string _SMTPUsername;
        private string _SMTPPassword;

        #endregion

        #region constructors
			
        public clsEmailSettingsRow_Base() { }
        #endregion

        #region public properties

        public string SMTPServer
        {
            get { return _sMTPServer; }
            set { _sMTPServer = value; }
        }

        /// <summary>
        /// The port is text, not a number, and nothing here checks that it is numeric or in range,
        /// so code that parses it must handle bad values.
        /// </summary>
        public string SMTPPort
        {
            get { return _sMTPPort; }
            set { _sMTPPort = value; }
        }

        public string SubjectRequest
        {
            get { return _subjectRequest; }
            set { _subjectRequest = value; }
        }

        public string BodyHolidayRequest
        {
            get { return _bodyHolidayRequest; }
            set { _bodyHolidayRequest = value; }
        }

        public string SubjectAuthoriser
        {
            get { return _subjectAuthoriser; }
            set { _subjectAuthoriser = value; }
        }

        public string BodyAuthoriser
        {
            get { return _bodyAuthoriser; }
            set { _bodyAuthoriser = value; }
        }

        public string SMTPUsername
        {
            get { return _SMTPUsername; }
            set { _SMTPUsername = value; }
        }

        /// <summary>
        /// Returned exactly as stored, with no encoding applied by this class.
        /// </summary>
        public string SMTPPassword
        {
            get { return _SMTPPassword; }
            set { _SMTPPassword = value; }
        }

        #endregion
    }
}
