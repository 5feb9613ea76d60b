/*
 * Holds one named program option and its value as strings, together with the company and login ids
 * it belongs to; all of these start at 0 or the empty string.
 */
namespace Calrinix.Data
{
    public class ProgramOptionsData : BaseData
    {
        protected long companyID                        = 0;
        protected long loginID                          = 0;
        
        public long getCompanyID() { return this.companyID; }
        public void setCompanyID(long value) { this.companyID = value; }
        
        public long getLoginID() { return this.loginID; }
        public void setLoginID(long value) { this.loginID = value; }

        /// <summary>
        /// Name and value are kept as plain text, and this class applies no parsing or checks to
        /// them.
        /// </summary>
        protected string optionName                    = "";
        protected string optionValue                   = "";

        public string getOptionName() { return optionName; }
        public void setOptionName(string value) { optionName = value; }

        public string getOptionValue() { return optionValue; }
        public void setOptionValue(string value) { optionValue = value; }
    }
}
