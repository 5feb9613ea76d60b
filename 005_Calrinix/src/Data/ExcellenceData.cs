using System;

namespace Calrinix.Data {
	
	/// <summary>
	/// Data object for an investors in people excellence measure
	/// </summary>
	public class ExcellenceData {
		
		/// <summary>
		/// Client id
		/// </summary>
		protected string clientID = string.Empty;

		/// <summary>
		/// Status
		/// </summary>
		protected string status = string.Empty;

		/// <summary>
		/// Date applied
		/// </summary>
		protected DateTime dateApplied = DateTime.MinValue;

		/// <summary>
		/// Date accepted
		/// </summary>
		protected DateTime dateAccepted = DateTime.MinValue;

		/// <summary>
		/// Email contact
		/// </summary>
		protected string email = string.Empty;

		/// <summary>
		/// Number of employees
		/// </summary>
		protected int employees = 0;

		/// <summary>
		/// Number of employees without contracts
		/// </summary>
		protected int withoutContracts = 0;

		/// <summary>
		/// Number of employees without appraisal scheduled this year or within next two months
		/// </summary>
		protected int withoutAppraisalScheduled = 0;

		/// <summary>
		/// Certify data will be updated
		/// </summary>
		protected bool certifyUpdates = false;

		/// <summary>
		/// Number of starters without starter process
		/// </summary>
		protected int startersWithoutProcess = 0;

		/// <summary>
		/// General constructor
		/// </summary>
		public ExcellenceData() {
		}

		/// <summary>
		/// To copy the data to another object
		/// </summary>
		/// <param name="data">Data object</param>
		public void CopyTo(ExcellenceData data) {
			// A null target is ignored. Every field of the target is overwritten, and with no base
			// class these ten fields are the object's whole state.
			if (data != null) {
				data.setClientID(this.getClientID());
				data.setStatus(this.getStatus());
				// DateTime.MinValue is the default for both dates and is copied unchanged.
				data.setDateApplied(this.getDateApplied());
				data.setDateAccepted(this.getDateAccepted());
				data.setEmail(this.getEmail());
				data.setEmployees(this.getEmployees());
				data.setWithoutContracts(this.getWithoutContracts());
				data.setWithoutAppraisalScheduled(this.getWithoutAppraisalScheduled());
				data.setCertifyUpdates(this.getCertifyUpdates());
				data.setStartersWithoutProcess(this.getStartersWithoutProcess());
			}
		}

		/// <summary>
		/// Client id
		/// </summary>
		/// <returns>Client id</returns>
		public string getClientID() {
			return clientID;
		}

		/// <summary>
		/// Client id
		/// </summary>
		/// <param name="txt">Client id</param>
		public void setClientID(string txt) {
			// No check is made, so null or any text replaces the empty-string default as given.
			clientID = txt;
		}

		/// <summary>
		/// Status
		/// </summary>
		/// <returns>Status</returns>
		public string getStatus() {
			return status;
		}

		/// <summary>
		/// Status
		/// </summary>
		/// <param name="txt">Status</param>
		public void setStatus(string txt) {
			status = txt;
		}

		/// <summary>
		/// Date applied
		/// </summary>
		/// <returns>Date applied</returns>
		public DateTime getDateApplied() {
			return dateApplied;
		}

		/// <summary>
		/// Date applied
		/// </summary>
		/// <param name="date">Date applied</param>
		public void setDateApplied(DateTime date) {
			// DateTime.MinValue is the starting value until a date is set.
			dateApplied = date;
		}

		/// <summary>
		/// Date accepted
		/// </summary>
		/// <returns>Date accepted</returns>
		public DateTime getDateAccepted() {
			return dateAccepted;
		}

		/// <summary>
		/// Date accepted
		/// </summary>
		/// <param name="date">Date accepted</param>
		public void setDateAccepted(DateTime date) {
			dateAccepted = date;
		}

		/// <summary>
		/// Email
		/// </summary>
		/// <returns>Email</returns>
		public string getEmail() {
			return email;
		}

		/// <summary>
		/// Email
		/// </summary>
		/// <param name="txt">Email</param>
		public void setEmail(string txt) {
			email = txt;
		}

		/// <summary>
		/// Number of employees
		/// </summary>
		/// <returns>Number of employees</returns>
		public int getEmployees() {
			return employees;
		}

		/// <summary>
		/// Number of employees
		/// </summary>
		/// <param name="n">Number of employees</param>
		public void setEmployees(int n) {
			// The counts are not checked against each other, so withoutContracts or
			// startersWithoutProcess can exceed employees, and negative values are accepted.
			employees = n;
		}

		/// <summary>
		/// Number of employees without contracts
		/// </summary>
		/// <returns>Number of employees without contracts</returns>
		public int getWithoutContracts() {
			return withoutContracts;
		}

		/// <summary>
		/// Number of employees without contracts
		/// </summary>
		/// <param name="n">Number of employees without contracts</param>
		public void setWithoutContracts(int n) {
			withoutContracts = n;
		}

		/// <summary>
		/// Number of employees without appraisal scheduled this year or within next two months
		/// </summary>
		/// <returns>Number of employees without appraisal scheduled</returns>
		public int getWithoutAppraisalScheduled() {
			return withoutAppraisalScheduled;
		}

		/// <summary>
		/// Number of employees without appraisal scheduled this year or within next two months
		/// </summary>
		/// <param name="n">Number of employees without appraisal scheduled</param>
		public void setWithoutAppraisalScheduled(int n) {
			withoutAppraisalScheduled = n;
		}

		/// <summary>
		/// Certify data will be updated
		/// </summary>
		/// <returns><c>true</c> if data will be updated; <c>false</c> otherwise</returns>
		public bool getCertifyUpdates() {
			return certifyUpdates;
		}

		/// <summary>
		/// Certify data will be updated
		/// </summary>
		/// <param name="b"><c>true</c> if data will be updated; <c>false</c> otherwise</param>
		public void setCertifyUpdates(bool b) {
			// This flag is stored independently of the counts and dates.
			certifyUpdates = b;
		}

		/// <summary>
		/// Number of starters without starter process
		/// </summary>
		/// <returns>Number of starters without starter process</returns>
		public int getStartersWithoutProcess() {
			return startersWithoutProcess;
		}

		/// <summary>
		/// Number of starters without starter process
		/// </summary>
		/// <param name="n">Number of starters without starter process</param>
		public void setStartersWithoutProcess(int n) {
			startersWithoutProcess = n;
		}
	}
}
