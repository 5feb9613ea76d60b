using System;

namespace Calrinix.Data
{
	/// <summary>
	/// A CompanyData encapsulates a company information. 
	/// </summary>
	public class CompanyData: BaseData
	{
		#region member variables
		/// <summary>The name</summary>
		protected string name = "";
		/// <summary>The address 1</summary>
		protected string address1 = "";
		/// <summary>The address 2</summary>
		protected string address2 = "";
		/// <summary>The address 3</summary>
		protected string address3 = "";
		/// <summary>The address 4</summary>
		protected string address4 = "";
		/// <summary>The postcode</summary>
		protected string postcode = "";
		/// <summary>The telephone</summary>
		protected string telephone = "";
		/// <summary>The fax</summary>
		protected string fax = "";
		/// <summary>The email</summary>
		protected string email = "";
		/// <summary>The website</summary>
		protected string www = "";
		/// <summary>is the payroll link enabled?</summary>
		protected bool payrollLinkEnabled = false;
		/// <summary>Are new employee NINumbers genereated automatically?</summary>
		protected bool autoGenerationOfNINumbers = false;
		/// <summary>The location of the Sage Database</summary>
		protected string sagePayrollDatabaseLocation = "";
		/// <summary>sage database sql server user name</summary>
		protected string sageUsername ="";
		/// <summary>sage database password</summary>
		protected string sagePassword = "";
		/// <summary>Should the payroll link transfer data on application shutdown?</summary>
		protected bool transferOnShutdown = false;
		/// <summary>Should the payroll link transfer employees?</summary>
		protected bool transferEmployees = false;
		/// <summary>Should the payroll link transfer absences?</summary>
		protected bool transferAbsences = false;
		/// <summary>sage payroll transfer is in progress?</summary>
		protected bool sagePayrollTransferInProgress = false;
		/// <summary>the installed version of the sage payroll sdo?</summary>
		protected string installedSagePayrollVersion = "";
        /// <summary>the filename of the sage pay sdo</summary>
        protected string paySDOFilename = "";
        /// <summary>the filename of the sage pay UI sdo</summary>
        protected string paySDOUIFilename = "";
		/// <summary>Custom value to override the max number of employees allowed to be used for a customer</summary>
		protected long customMaxEmployees = 0;
		/// <summary>flag indicating if the absence events are enabled</summary>
		protected bool absenceEventsEnabled = false;
		/// <summary>flag indicating if the absence events downloads are enabled</summary>
		protected bool absenceEventsDownloadsEnabled = false;
		/// <summary>the state of auto update of new versions of the software</summary>
		protected int autoUpdateState = 0;
		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CompanyData() : base()
		{
		}

		#region getters & setters
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <returns>the name</returns>
		public string getName()
		{
			// Every string field starts as an empty string, but the setters store whatever they
			// are given, null included. A getter can therefore return null after a set.
			return name;
		}
		/// <summary>
		/// Sets the name.
		/// </summary>
		/// <param name="name">the name</param>
		public void setName(string txt)
		{
			name = txt;
		}
		/// <summary>
		/// Gets the address 1.
		/// </summary>
		/// <returns>the address 1</returns>
		public string getAddress1()
		{
			return address1;
		}
		/// <summary>
		/// Sets the address 1.
		/// </summary>
		/// <param name="name">the address 1</param>
		public void setAddress1(string txt)
		{
			address1 = txt;
		}
		/// <summary>
		/// Gets the address 2.
		/// </summary>
		/// <returns>the address 2</returns>
		public string getAddress2()
		{
			return address2;
		}
		/// <summary>
		/// Sets the address 2.
		/// </summary>
		/// <param name="name">the address 2</param>
		public void setAddress2(string txt)
		{
			address2 = txt;
		}
		/// <summary>
		/// Gets the address 3.
		/// </summary>
		/// <returns>the address 3</returns>
		public string getAddress3()
		{
			return address3;
		}
		/// <summary>
		/// Sets the address 3.
		/// </summary>
		/// <param name="name">the address 3</param>
		public void setAddress3(string txt)
		{
			address3 = txt;
		}
		/// <summary>
		/// Gets the address 4.
		/// </summary>
		/// <returns>the address 4</returns>
		public string getAddress4()
		{
			return address4;
		}
		/// <summary>
		/// Sets the address 4.
		/// </summary>
		/// <param name="name">the address 4</param>
		public void setAddress4(string txt)
		{
			address4 = txt;
		}
		/// <summary>
		/// Gets the postcode.
		/// </summary>
		/// <returns>the postcode</returns>
		public string getPostcode()
		{
			return postcode;
		}
		/// <summary>
		/// Sets the postcode.
		/// </summary>
		/// <param name="name">the postcode</param>
		public void setPostcode(string txt)
		{
			postcode = txt;
		}
		/// <summary>
		/// Gets the telephone number.
		/// </summary>
		/// <returns>the telephone number</returns>
		public string getTelephone()
		{
			return telephone;
		}
		/// <summary>
		/// Sets the telephone number.
		/// </summary>
		/// <param name="name">the telephone number</param>
		public void setTelephone(string txt)
		{
			telephone = txt;
		}
		/// <summary>
		/// Gets the fax number.
		/// </summary>
		/// <returns>the fax number</returns>
		public string getFax()
		{
			return fax;
		}
		/// <summary>
		/// Sets the fax number.
		/// </summary>
		/// <param name="name">the fax number</param>
		public void setFax(string txt)
		{
			fax = txt;
		}
		/// <summary>
		/// Gets the email.
		/// </summary>
		/// <returns>the email</returns>
		public string getEmail()
		{
			return email;
		}
		/// <summary>
		/// Sets the email.
		/// </summary>
		/// <param name="name">the email</param>
		public void setEmail(string txt)
		{
			email = txt;
		}
		/// <summary>
		/// Gets the www.
		/// </summary>
		/// <returns>the www</returns>
		public string getWWW()
		{
			return www;
		}
		/// <summary>
		/// Sets the www.
		/// </summary>
		/// <param name="name">the www</param>
		public void setWWW(string txt)
		{
			www = txt;
		}
		/// <summary>
		/// Gets the sage database location.
		/// </summary>
		/// <returns>the sage database location</returns>
		public string getSagePayrollDatabaseLocation()
		{
			// The database location, user name and password are held as plain strings with no
			// format check in this class.
			return sagePayrollDatabaseLocation;
		}
		/// <summary>
		/// Sets the sage database location.
		/// </summary>
		/// <param name="name">the sage database location</param>
		public void setSagePayrollDatabaseLocation(string txt)
		{
			sagePayrollDatabaseLocation = txt;
		}
		/// <summary>
		/// Gets the sage username.
		/// </summary>
		/// <returns>the sage username</returns>
		public string getSageUsername()
		{
			return sageUsername;
		}
		/// <summary>
		/// Sets the sage username.
		/// </summary>
		/// <param name="name">the sage username</param>
		public void setSageUsername(string txt)
		{
			sageUsername = txt;
		}
		/// <summary>
		/// Gets the sage password.
		/// </summary>
		/// <returns>the sage password</returns>
		public string getSagePassword()
		{
			// Only this getter upper-cases the password; the stored value keeps its case. A set
			// followed by a get returns a different string when the input has lower-case letters,
			// and null stays null.
			return (sagePassword != null) ? sagePassword.ToUpper() : null;
		}
		/// <summary>
		/// Sets the sage password.
		/// </summary>
		/// <param name="name">the sage password</param>
		public void setSagePassword(string txt)
		{
			// Stored exactly as given. Any comparison with getSagePassword must allow for the
			// upper-casing on the way out.
			sagePassword = txt;
		}
		/// <summary>
		/// Gets the flag indicating payroll link is avaialble.
		/// </summary>
		/// <returns>true if payroll link is avaialble otherwise false</returns>
		public bool getPayrollLinkEnabled()
		{
			return payrollLinkEnabled;
		}
		/// <summary>
		/// Sets the flag indicating payroll link is avaialble.
		/// </summary>
		/// <param name="b">flag indicating payroll link is avaialble.</param>
		public void setPayrollLinkEnabled(bool b)
		{
			// The payroll flags are independent booleans. This class does not tie them together,
			// so transferEmployees or transferAbsences can be true while payrollLinkEnabled is
			// false.
			payrollLinkEnabled = b;
		}
		/// <summary>
		/// Gets the payroll link auto NInumber generation state.
		/// </summary>
		/// <returns>auto NInumber generation is available otherwise false</returns>
		public bool getAutoGenerationOfNINumbers()
		{
			return autoGenerationOfNINumbers;
		}
		/// <summary>
		/// Sets the flag to indicate if the payroll link should generate new NINumbers for new employees.
		/// </summary>
		/// <param name="b">flag indicating should generate.</param>
		public void setAutoGenerationOfNINumbers(bool b)
		{
			autoGenerationOfNINumbers = b;
		}
		/// <summary>
		/// Gets the flag indicating payroll link should transfer data on shutdown.
		/// </summary>
		/// <returns>true if payroll link should transfer data</returns>
		public bool getTransferOnShutdown()
		{
			return transferOnShutdown;
		}
		/// <summary>
		/// Sets the flag indicating payroll link should transfer data on shutdown.
		/// </summary>
		/// <param name="b">flag indicating payroll link should transfer data.</param>
		public void setTransferOnShutdown(bool b)
		{
			transferOnShutdown = b;
		}
		/// <summary>
		/// Gets the flag indicating payroll link should transfer employees.
		/// </summary>
		/// <returns>true if payroll link should transfer employees</returns>
		public bool getTransferEmployees()
		{
			return transferEmployees;
		}
		/// <summary>
		/// Sets the flag indicating payroll link should transfer employees.
		/// </summary>
		/// <param name="b">flag indicating payroll link should transfer employees.</param>
		public void setTransferEmployees(bool b)
		{
			transferEmployees = b;
		}
		/// <summary>
		/// Gets the flag indicating payroll link should transfer absences.
		/// </summary>
		/// <returns>true if payroll link should transfer absences</returns>
		public bool getTransferAbsences()
		{
			return transferAbsences;
		}
		/// <summary>
		/// Sets the flag indicating payroll link should transfer absences.
		/// </summary>
		/// <param name="b">flag indicating payroll link should transfer absences.</param>
		public void setTransferAbsences(bool b)
		{
			transferAbsences = b;
		}
		/// <summary>Gets the flag to indicate whether a payroll transfer is in progress</summary>
		/// <method name="getSagePayrollTransferInProgress"></method>
		/// <returns>true if a sage payroll transfer is in progress</returns>
		public bool getSagePayrollTransferInProgress()
		{
			return sagePayrollTransferInProgress;
		}
		/// <summary>Sets the flag to indicate whether a payroll transfer is in progress</summary>
		/// <method name="setSagePayrollTransferInProgress"></method>
		/// <param name="b">flag indicating a payment transfer is in progress</param>
		public void setSagePayrollTransferInProgress(bool b)
		{
			// This flag only holds the value. Nothing in this class sets or clears it apart from
			// this setter.
			sagePayrollTransferInProgress = b;
		}
		/// <summary>Gets the installed version of the sage payroll sdo.</summary>
		/// <method name="getInstalledSagePayrollVersion"></method>
		/// <returns>the version</returns>
		public string getInstalledSagePayrollVersion()
		{
			return installedSagePayrollVersion;
		}
		/// <summary>Sets the installed version of the sage payroll sdo.</summary>
		/// <method name="setInstalledSagePayrollVersion"></method>
		/// <param name="s">the version</param>
		public void setInstalledSagePayrollVersion(string s)
		{
			// The version is kept as free text and is not parsed or compared here.
			installedSagePayrollVersion = s;
		}
        /// <summary>Gets the filename of the sage pay SDO.</summary>
        /// <method name="getPaySDOFileName"></method>
        /// <returns>the filename</returns>
        public string getPaySDOFileName()
        {
            return paySDOFilename;
        }
        /// <summary>Sets the filename of the sage pay SDO.</summary>
        /// <method name="setPaySDOFileName"></method>
        /// <param name="s">the filename</param>
        public void setPaySDOFileName(string s)
        {
            paySDOFilename = s;
        }
        /// <summary>Gets the filename of the sage pay UI SDO.</summary>
        /// <method name="getPaySDOUIFilename"></method>
        /// <returns>the filename</returns>
        public string getPaySDOUIFilename()
        {
            return paySDOUIFilename;
        }
        /// <summary>Sets the filename of the sage pay UI SDO.</summary>
        /// <method name="setPaySDOUIFilename"></method>
        /// <param name="s">the filename</param>
        public void setPaySDOUIFilename(string s)
        {
            paySDOUIFilename = s;
        }
		/// <summary>
		/// Gets the Max employees set by a custom value
		/// </summary>
		/// <returns></returns>
		public long getCustomMaxEmployees()
		{
			// Defaults to 0 like the other numeric fields. No range check is made, so any long,
			// including a negative one, can be stored.
			return customMaxEmployees;
		}
		/// <summary>
		/// Sets the max employees set by a custom value
		/// </summary>
		/// <param name="i"></param>
		public void setCustomMaxEmployees(long i)
		{
			this.customMaxEmployees = i;
		}
		/// <summary>
		/// Gets the flag indicating absence events are enabled
		/// </summary>
		/// <returns>true if the absence events are enabled</returns>
		public bool getAbsenceEventsEnabled()
		{
			return absenceEventsEnabled;
		}
		/// <summary>
		/// sets the flag indicating absence events are enabled
		/// </summary>
		/// <param name="b">flag indicating absence events are enabled</param>
		public void setAbsenceEventsEnabled(bool b)
		{
			this.absenceEventsEnabled = b;
		}
		/// <summary>
		/// Gets the flag indicating absence event downloads are enabled
		/// </summary>
		/// <returns>true if the absence event downloads are enabled</returns>
		public bool getAbsenceEventsDownloadsEnabled()
		{
			return absenceEventsDownloadsEnabled;
		}
		/// <summary>
		/// sets the flag indicating absence event downloads are enabled
		/// </summary>
		/// <param name="b">flag indicating absence event downloads are enabled</param>
		public void setAbsenceEventsDownloadsEnabled(bool b)
		{
			this.absenceEventsDownloadsEnabled = b;
		}
		/// <summary>
		/// Gets the state of auto updating of new versions of the software.
		/// </summary>
		/// <returns></returns>
		public int getAutoUpdateState()
		{
			// A plain int that defaults to 0. This class defines no allowed values and makes no
			// range check.
			return this.autoUpdateState;
		}
		/// <summary>
		/// Sets the state of auto updating of new versions of the software.
		/// </summary>
		/// <param name="p"></param>
		public void setAutoUpdateState(int p)
		{
			this.autoUpdateState = p;
		}
		#endregion
	}
}
