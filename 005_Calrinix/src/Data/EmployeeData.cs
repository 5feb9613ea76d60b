/*
 * Holds one employee's record as plain fields behind get/set pairs, on top of the shared fields of
 * BaseData. Strings start as String.Empty and both dates as DateTime.MinValue, so a fresh record
 * can be compared, hashed and formatted without null checks on those fields. Equals and CopyTo
 * first call the base version and then cover every field declared here, while GetHashCode mixes in
 * most of them. The two date setters replace a DateTime.MinValue argument with the value from
 * DateTimeExtensions.MSAccessMinValue. CopyTo writes both dates straight to the fields instead of
 * going through those setters.
 */
using System;
using Calrinix.Ado;
using Calrinix.Utils;

namespace Calrinix.Data
{
    /// <summary>
    /// Adding a field here means extending Equals and CopyTo as well, and also GetHashCode if the
    /// field should affect hashing.
    /// </summary>
    public class EmployeeData : BaseData
    {
        protected string employeeID = String.Empty;
        protected string surname = String.Empty;
        protected string forename = String.Empty;
        protected string otherNames = String.Empty;
        protected string initials = String.Empty;
        protected string knownAs = String.Empty;
        /// <summary>
        /// Id fields like this one are longs. GetHashCode folds both 32-bit halves of each one into
        /// the hash, so ids above int.MaxValue still change it.
        /// </summary>
        protected long titleID;
        /// <summary>
        /// A bool that Convert.ToInt32 turns into 1 or 0 when hashing.
        /// </summary>
        protected bool gender;
        protected string nationalInsuranceNumber = String.Empty;
        /// <summary>
        /// MinValue marks a birth date that was never set. setDateOfBirth never stores a MinValue
        /// argument as given; it stores the swapped value instead.
        /// </summary>
        protected DateTime dateOfBirth = DateTime.MinValue;
        protected long maritalStatusID;
        protected long requestGroupID = 0;
        protected long nationalityID;
        protected long ethnicOriginID;
        protected long religionID;
        /// <summary>
        /// EmployeeManagerData.validateData rejects a record whose start date still equals
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime startDate = DateTime.MinValue;
        protected bool disabled;
        protected string passportNumber = String.Empty;
        protected string visaNumber = String.Empty;
        protected long noticePeriodID;
        /// <summary>
        /// Hashed as it is, with no splitting, because it is already an int.
        /// </summary>
        protected int securityLevel;
        protected string payrollReference = String.Empty;
        protected string payrollCompany = String.Empty;
        protected long ehsReportsTo;
        protected bool validContract;
        protected bool calrinixAgreedContract;
        protected bool excludeFromSageTransfer;

        /// <summary>
        /// The four CRB fields take part in Equals and CopyTo but not in GetHashCode. The first
        /// three are longs, set through parameters named b.
        /// </summary>
        protected long crbRequired = 0;
        protected long crbReceived = 0;
        protected long crbAccepted = 0;
        protected string crbReference = String.Empty;

        /// <summary>
        /// Holds no logic; every field gets its starting value from its initializer above.
        /// </summary>
        public EmployeeData()
        {
        }

        /// <summary>
        /// Returns true only when BaseData.Equals accepts obj and obj is an EmployeeData, or a
        /// subclass of it, whose fields all match this one's. Strings are compared by value with
        /// ==, and DateTime == compares ticks.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;

            // The base check runs first, so obj is cast only after the base fields already match.
            if (base.Equals(obj))
            {
                // The as-cast yields null for any other type, which leaves equal at false.
                EmployeeData data = obj as EmployeeData;

                if (data != null)
                {
                    // The && chain stops at the first field that differs, so later getters are not
                    // called.
                    equal = (getEmployeeID() == data.getEmployeeID()) &&
                            (getSurname() == data.getSurname()) &&
                            (getForename() == data.getForename()) &&
                            (getOtherNames() == data.getOtherNames()) &&
                            (getInitials() == data.getInitials()) &&
                            (getKnownAs() == data.getKnownAs()) &&
                            (getTitleID() == data.getTitleID()) &&
                            (getGender() == data.getGender()) &&
                            (getNationalInsuranceNumber() == data.getNationalInsuranceNumber()) &&
                            (getDateOfBirth() == data.getDateOfBirth()) &&
                            (getMaritalStatusID() == data.getMaritalStatusID()) &&
                            (getRequestGroupID() == data.getRequestGroupID()) &&
                            (getNationalityID() == data.getNationalityID()) &&
                            (getEthnicOriginID() == data.getEthnicOriginID()) &&
                            (getReligionID() == data.getReligionID()) &&
                            (getStartDate() == data.getStartDate()) &&
                            (getDisabled() == data.getDisabled()) &&
                            (getPassportNumber() == data.getPassportNumber()) &&
                            (getVisaNumber() == data.getVisaNumber()) &&
                            (getNoticePeriodID() == data.getNoticePeriodID()) &&
                            (getSecurityLevel() == data.getSecurityLevel()) &&
                            (getPayrollReference() == data.getPayrollReference()) &&
                            (getPayrollCompany() == data.getPayrollCompany()) &&
                            (getEHSReportsTo() == data.getEHSReportsTo()) &&
                            (getValidContract() == data.getValidContract()) &&
                            (getCalrinixAgreedContract() == data.getCalrinixAgreedContract()) &&
                            (getExcludeFromSageTransfer() == data.getExcludeFromSageTransfer()) &&
                            (getCRBRequired() == data.getCRBRequired()) &&
                            (getCRBReceived() == data.getCRBReceived()) &&
                            (getCRBAccepted() == data.getCRBAccepted()) &&
                            (getCRBReference() == data.getCRBReference());
                }
            }

            return equal;
        }

        /// <summary>
        /// XOR of the base hash, string lengths, both halves of each long, 0 or 1 for each bool,
        /// and the hash of each date. Every input is also compared in Equals, and equal strings
        /// have equal lengths, so two equal records always get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            // For example, titleID 0x100000002 contributes (int)titleID = 2 and (int)(titleID >>
            // 32) = 1, which XOR to 3.
            return base.GetHashCode() ^
                   employeeID.Length ^
                   surname.Length ^
                   forename.Length ^
                   otherNames.Length ^
                   initials.Length ^
                   knownAs.Length ^
                   (int)titleID ^
                   (int)(titleID >> 32) ^
                   Convert.ToInt32(gender) ^
                   nationalInsuranceNumber.Length ^
                   dateOfBirth.GetHashCode() ^
                   (int)maritalStatusID ^
                   (int)(maritalStatusID >> 32) ^
                   (int)requestGroupID ^
                   (int)(requestGroupID >> 32) ^
                   (int)nationalityID ^
                   (int)(nationalityID >> 32) ^
                   (int)ethnicOriginID ^
                   (int)(ethnicOriginID >> 32) ^
                   (int)religionID ^
                   (int)(religionID >> 32) ^
                   startDate.GetHashCode() ^
                   Convert.ToInt32(disabled) ^
                   passportNumber.Length ^
                   visaNumber.Length ^
                   (int)noticePeriodID ^
                   (int)(noticePeriodID >> 32) ^
                   securityLevel ^
                   payrollReference.Length ^
                   payrollCompany.Length ^
                   (int)ehsReportsTo ^
                   (int)(ehsReportsTo >> 32) ^
                   Convert.ToInt32(validContract) ^
                   Convert.ToInt32(calrinixAgreedContract);
        }

        /// <summary>
        /// Always keeps the comma, even with an empty forename: surname "Lee", forename "", ID "E7"
        /// gives "Lee,  (E7)". formatName drops the comma in that case.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}, {1} ({2})", getSurname(), getForename(), getEmployeeID());
        }

        /// <summary>
        /// A null target is ignored. Base fields are copied first, then every field below, going
        /// through the setters except the two dates, which are copied as they are.
        /// </summary>
        public void CopyTo(EmployeeData data)
        {
            if (data != null)
            {
                // The base fields go first; the lines below then overwrite only the fields
                // declared in this class.
                base.CopyTo(data);

                data.setEmployeeID(getEmployeeID());
                data.setSurname(getSurname());
                data.setForename(getForename());
                data.setOtherNames(getOtherNames());
                data.setInitials(getInitials());
                data.setKnownAs(getKnownAs());
                data.setTitleID(getTitleID());
                data.setGender(getGender());
                data.setNationalInsuranceNumber(getNationalInsuranceNumber());
                // Written straight to the field, like the start date below, so an unset birth date
                // stays at MinValue in the copy rather than taking the setter's swapped value.
                data.dateOfBirth = getDateOfBirth();
                data.setMaritalStatusID(getMaritalStatusID());
                data.setRequestGroupID(getRequestGroupID());
                data.setNationalityID(getNationalityID());
                data.setEthnicOriginID(getEthnicOriginID());
                data.setReligionID(getReligionID());
                // Copied as it is: setStartDate swaps a MinValue argument, and validateData looks
                // for the initial MinValue of a start date never set.
                data.startDate = getStartDate();
                data.setDisabled(getDisabled());
                data.setPassportNumber(getPassportNumber());
                data.setVisaNumber(getVisaNumber());
                data.setNoticePeriodID(getNoticePeriodID());
                data.setSecurityLevel(getSecurityLevel());
                data.setPayrollReference(getPayrollReference());
                data.setPayrollCompany(getPayrollCompany());
                data.setEHSReportsTo(getEHSReportsTo());
                data.setValidContract(getValidContract());
                data.setCalrinixAgreedContract(getCalrinixAgreedContract());
                data.setExcludeFromSageTransfer(getExcludeFromSageTransfer());
                data.setCRBRequired(getCRBRequired());
                data.setCRBReceived(getCRBReceived());
                data.setCRBAccepted(getCRBAccepted());
                data.setCRBReference(getCRBReference());
           }
        }

        public string getEmployeeID()
        {
            return employeeID;
        }

        /// <summary>
        /// Stores the argument as given, without trimming. validateData later rejects an empty ID.
        /// </summary>
        public void setEmployeeID(string id)
        {
            employeeID = id;
        }

        public string getSurname()
        {
            return surname;
        }

        public void setSurname(string txt)
        {
            surname = txt;
        }

        public string getForename()
        {
            return forename;
        }

        public void setForename(string txt)
        {
            forename = txt;
        }

        public string getOtherNames()
        {
            return otherNames;
        }

        public void setOtherNames(string txt)
        {
            otherNames = txt;
        }

        public string getInitials()
        {
            return initials;
        }

        public void setInitials(string txt)
        {
            initials = txt;
        }

        public string getKnownAs()
        {
            return knownAs;
        }

        public void setKnownAs(string txt)
        {
            knownAs = txt;
        }

        public long getTitleID()
        {
            return titleID;
        }

        public void setTitleID(long id)
        {
            titleID = id;
        }

        public bool getGender()
        {
            return gender;
        }

        public void setGender(bool b)
        {
            gender = b;
        }

        public string getNationalInsuranceNumber()
        {
            return nationalInsuranceNumber;
        }

        public void setNationalInsuranceNumber(string txt)
        {
            nationalInsuranceNumber = txt;
        }

        public DateTime getDateOfBirth()
        {
            return dateOfBirth;
        }

        /// <summary>
        /// Only an argument exactly equal to DateTime.MinValue is replaced, and the replacement
        /// comes from DateTimeExtensions.MSAccessMinValue. Any other date, including
        /// default(DateTime) values built another way, is stored unchanged.
        /// </summary>
        public void setDateOfBirth(DateTime date)
        {
            dateOfBirth = (date == DateTime.MinValue) ? DateTimeExtensions.MSAccessMinValue(default(DateTime)) : date;
        }

        public long getMaritalStatusID()
        {
            return maritalStatusID;
        }

        public void setMaritalStatusID(long id)
        {
            maritalStatusID = id;
        }

        public long getRequestGroupID()
        {
            return requestGroupID;
        }

        public void setRequestGroupID(long id)
        {
            requestGroupID = id;
        }

        public long getNationalityID()
        {
            return nationalityID;
        }

        public void setNationalityID(long id)
        {
            nationalityID = id;
        }

        public long getEthnicOriginID()
        {
            return ethnicOriginID;
        }

        public void setEthnicOriginID(long id)
        {
            ethnicOriginID = id;
        }

        public long getReligionID()
        {
            return religionID;
        }

        public void setReligionID(long id)
        {
            religionID = id;
        }

        public DateTime getStartDate()
        {
            return startDate;
        }

        /// <summary>
        /// Applies the same MinValue replacement as setDateOfBirth, so calling this setter with
        /// MinValue does not leave the field at its unset value.
        /// </summary>
        public void setStartDate(DateTime date)
        {
            startDate = (date == DateTime.MinValue) ? DateTimeExtensions.MSAccessMinValue(default(DateTime)) : date;
        }

        public bool getDisabled()
        {
            return disabled;
        }

        public void setDisabled(bool b)
        {
            disabled = b;
        }

        public string getPassportNumber()
        {
            return passportNumber;
        }

        public void setPassportNumber(string txt)
        {
            passportNumber = txt;
        }

        public string getVisaNumber()
        {
            return visaNumber;
        }

        public void setVisaNumber(string txt)
        {
            visaNumber = txt;
        }

        public long getNoticePeriodID()
        {
            return noticePeriodID;
        }

        public void setNoticePeriodID(long id)
        {
            noticePeriodID = id;
        }

        public int getSecurityLevel()
        {
            return securityLevel;
        }

        /// <summary>
        /// Accepts any int, with no range check.
        /// </summary>
        public void setSecurityLevel(int level)
        {
            securityLevel = level;
        }

        public string getPayrollReference()
        {
            return payrollReference;
        }

        public void setPayrollReference(string txt)
        {
            payrollReference = txt;
        }

        public string getPayrollCompany()
        {
            return payrollCompany;
        }

        public void setPayrollCompany(string txt)
        {
            payrollCompany = txt;
        }

        public long getEHSReportsTo()
        {
            return ehsReportsTo;
        }

        public void setEHSReportsTo(long id)
        {
            ehsReportsTo = id;
        }

        public bool getValidContract()
        {
            return validContract;
        }

        public void setValidContract(bool b)
        {
            validContract = b;
        }

        public bool getCalrinixAgreedContract()
        {
            return calrinixAgreedContract;
        }

        public void setCalrinixAgreedContract(bool b)
        {
            calrinixAgreedContract = b;
        }

        public bool getExcludeFromSageTransfer()
        {
            return excludeFromSageTransfer;
        }

        public void setExcludeFromSageTransfer(bool b)
        {
            excludeFromSageTransfer = b;
        }

        public long getCRBRequired()
        {
            return crbRequired;
        }

        /// <summary>
        /// Stores the long as given. The parameter name b is shared by all three CRB setters.
        /// </summary>
        public void setCRBRequired(long b)
        {
             crbRequired = b;
        }

        public long getCRBReceived()
        {
            return crbReceived;
        }

        public void setCRBReceived(long b)
        {
            crbReceived = b;
        }

        public long getCRBAccepted()
        {
            return crbAccepted;
        }

        public void setCRBAccepted(long b)
        {
            crbAccepted = b;
        }

        public string getCRBReference()
        {
            return crbReference;
        }

        /// <summary>
        /// Stores the reference as given, the same as the other string setters.
        /// </summary>
        public void setCRBReference(string s)
        {
            crbReference = s;
        }
    }
}
