/*
 * Holds licence details read from one data-reader row: company name, a day, month and year kept as
 * three separate integers, user and employee counts, a code, three flags, support status with its
 * expiry and a client reference. GetLicenceDetails asks clsLicenceDB for a reader, builds an
 * object from the first row only and closes the reader afterwards.
 */
using System;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.SystemTables
{
    public class clsLicence : Common.clsBusinessBase
    {
        #region Attributes
		/// <summary>
		/// Strings start as "" so a null database column reads as an empty string, not null;
		/// numbers stay 0, flags false and SupportExpiry DateTime.MinValue.
		/// </summary>
		private String l_CompanyName="" ;
		private int l_Day;
		private int l_Month;
		private int l_Year;
		private int l_Users;
		private String l_Code  = "";
		private int l_Employees;
		private bool l_SP;
		private bool l_ST;
		private bool l_SR;

		private bool l_OnSupport;
        private DateTime l_SupportExpiry;
        private String l_ClientReference = "";
        #endregion
        #region Properties
        public String CompanyName
		{
			get {return l_CompanyName;}
			set{l_CompanyName=value;}
		}

		public int Day
		{
			get {return l_Day;}
			set{l_Day=value;}
		}

		public int Month
		{
			get {return l_Month;}
			set{l_Month=value;}
		}

		public int Year
		{
			get {return l_Year;}
			set{l_Year=value;}
		}

		public int Users
		{
			get {return l_Users;}
			set{l_Users=value;}
		}

		public String Code
		{
			get {return l_Code;}
			set{l_Code=value;}
		}

		public int Employees
		{
			get {return l_Employees;}
			set{l_Employees=value;}
		}

		public bool SP
		{
			get {return l_SP;}
			set{l_SP=value;}
		}

		public bool ST
		{
			get {return l_ST;}
			set{l_ST=value;}
		}

		public bool SR
		{
			get {return l_SR;}
			set{l_SR=value;}
		}

		public bool OnSupport
		{
			get {return l_OnSupport;}
			set{l_OnSupport=value;}
		}

        public DateTime SupportExpiry
        {
            get { return l_SupportExpiry; }
            set { l_SupportExpiry = value; }
        }

        public String ClientReference
        {
            get { return l_ClientReference; }
            set { l_ClientReference = value; }
        }

        #endregion

        #region Public Functions
		/// <summary>
		/// Each column is looked up by name, so every named column must be present in the reader,
		/// and a null value leaves the field's initial value. The reader must already be positioned
		/// on a row, as GetLicenceDetails ensures with Read.
		/// </summary>
		public clsLicence(System.Data.IDataReader dr)
		{
			if(!dr.IsDBNull(dr.GetOrdinal("CompanyName"))){l_CompanyName=dr.GetString(dr.GetOrdinal("CompanyName"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Day"))){l_Day=dr.GetInt32(dr.GetOrdinal("Day"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Month"))){l_Month=dr.GetInt32(dr.GetOrdinal("Month"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Year"))){l_Year=dr.GetInt32(dr.GetOrdinal("Year"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Users"))){l_Users=dr.GetInt32(dr.GetOrdinal("Users"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Code"))){l_Code=dr.GetString(dr.GetOrdinal("Code"));}
			if(!dr.IsDBNull(dr.GetOrdinal("Employees"))){l_Employees=dr.GetInt32(dr.GetOrdinal("Employees"));}
			if(!dr.IsDBNull(dr.GetOrdinal("SP"))){l_SP=dr.GetBoolean(dr.GetOrdinal("SP"));}
			if(!dr.IsDBNull(dr.GetOrdinal("ST"))){l_ST=dr.GetBoolean(dr.GetOrdinal("ST"));}
			if(!dr.IsDBNull(dr.GetOrdinal("SR"))){l_SR=dr.GetBoolean(dr.GetOrdinal("SR"));}
			if(!dr.IsDBNull(dr.GetOrdinal("OnSupport"))){l_OnSupport=dr.GetBoolean(dr.GetOrdinal("OnSupport"));}
			if(!dr.IsDBNull(dr.GetOrdinal("SupportExpiry"))){l_SupportExpiry=dr.GetDateTime(dr.GetOrdinal("SupportExpiry"));}
            if (!dr.IsDBNull(dr.GetOrdinal("ClientReference"))) { l_ClientReference = dr.GetString(dr.GetOrdinal("ClientReference")); }
        }

        public static clsLicence GetLicenceDetails()
        {
            DataAccess.SystemTables.clsLicenceDB DB = new DataAccess.SystemTables.clsLicenceDB();
            System.Data.IDataReader reader = null;
            clsLicence RetVal = null;
            try
            {
                reader = DB.GetLicenceDetails();
                // With no rows the method returns null, so callers must check before use; any
                // further rows are ignored.
                if (reader.Read()) { RetVal = new clsLicence(reader); }
            }
            finally
            {
                if (reader != null)
                {
                    // The reader is closed even when construction throws, and only if it is still
                    // open.
                    if (!reader.IsClosed) { reader.Close(); }
                    reader = null;
                }
            }
            return RetVal;
        }
        #endregion
    }
}
