/*
 * Carries one set of employee bank details as plain get/set pairs with no checks of their own.
 * EmployeeBankManagerData validates the sort code before the record is passed to storage.
 */
using Calrinix.Utils;

namespace Calrinix.Data
{
    /// <summary>
    /// Bank details for one employee, linked by calrinixID. Text fields start as "" so callers such
    /// as the sort code check can read Length without a null test.
    /// </summary>
    public class EmployeeBankData : BaseData
    {
        /// <summary>
        /// This is the id of the employee that these details belong to.
        /// </summary>
        protected long  calrinixID;
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        protected bool mainDetails;
        protected string bankName = "";
        protected string address1 = "";
        protected string address2 = "";
        protected string address3 = "";
        protected string address4 = "";
        protected string postcode = "";
        protected string telephone = "";
        /// <summary>
        /// When it is not empty, EmployeeBankManagerData requires this in the form ##-##-##. An
        /// empty value is accepted.
        /// </summary>
        protected string sortCode = "";
        protected string accountName = "";
        protected string accountNumber = "";
        protected string rollNumber = "";

        public EmployeeBankData()
        {
        }

        public long getCalrinixID() { return calrinixID; }
        public void setCalrinixID(long id) { calrinixID = id; }

        public bool getMainDetails() { return mainDetails; }
        public void setMainDetails(bool b) { mainDetails = b; }
      
        public string getBankName() { return bankName; }
        public void setBankName(string txt) { bankName = txt; }

        public string getAddress1() { return address1; }
        public void setAddress1(string txt) { address1 = txt; }

        public string getAddress2() { return address2; }
        public void setAddress2(string txt) { address2 = txt; }

        public string getAddress3() { return address3; }
        public void setAddress3(string txt) { address3 = txt; }

        public string getAddress4() { return address4; }
        public void setAddress4(string txt) { address4 = txt; }

        public string getPostcode() { return postcode; }
        public void setPostcode(string txt) { postcode = txt; }

        public string getTelephone() { return telephone; }
        public void setTelephone(string txt) { telephone = txt; }

        public string getSortCode() { return sortCode; }
        /// <summary>
        /// No null check is made here. A null sort code would make the manager's Length test throw
        /// a NullReferenceException instead of the intended ArgumentException.
        /// </summary>
        public void setSortCode(string txt) { sortCode = txt; }

        public string getAccountName() { return accountName; }
        public void setAccountName(string txt) { accountName = txt; }

        public string getAccountNumber() { return accountNumber; }
        public void setAccountNumber(string txt) { accountNumber = txt; }

        public string getRollNumber() { return rollNumber; }
        public void setRollNumber(string txt) { rollNumber = txt; }
    }
   
}
