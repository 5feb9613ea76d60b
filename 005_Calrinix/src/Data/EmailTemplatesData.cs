using System;

namespace Calrinix.Data
{
    /// <summary>
    /// One self-service e-mail template ([EmailTemplates] row): the e-mail type (Enums.EmailType as int),
    /// the request category option it is for, subject and body text.
    /// </summary>
    public class EmailTemplatesData : BaseData
    {
        public EmailTemplatesData() : base()
        {
        }

        public int EmailType { get; set; }
        public int RequestCategoryID { get; set; }

        private string subjectText = String.Empty;
        public string SubjectText
        {
            get { return subjectText; }
            set { subjectText = value; }
        }

        private string bodyText = String.Empty;
        public string BodyText
        {
            get { return bodyText; }
            set { bodyText = value; }
        }

        public bool ShowChangeDetails { get; set; }
    }
}
