using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;

namespace Calrinix.Document
{
    /// <summary>
    /// A subclass of <see cref="BaseDocument"/> that contains methods to
    /// create documents containing stationery used by CALRINIX.
    /// </summary>
    public class CalrinixDocument : BaseDocument
    {
        #region Class variables

        private EmployeeData employeeData;
        private EmployeeJobData jobData;
        private EmployeeDisciplinaryData disciplinaryData;
        private EmployeeGrievanceData grievanceData;
        private EmployeeEntitlementData holidayEntitlementData;

        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeContactDetailsManagerData contactManager = new EmployeeContactDetailsManagerData();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CalrinixDocument() : base() { }

        #endregion

        #region Class methods

        /// <summary>
        /// Sets up the document managers.
        /// </summary>
        /// <param name="ado">An <see cref="AdoConnectionManager"/> containing
        /// the connection to the data source.</param>
        public override void setManagers(AdoConnectionManager ado)
        {
            if (ado != null)
            {
                employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
                contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            }
            base.setManagers(ado);
        }

        /// <summary>
        /// Sets the <see cref="EmployeeJobData"/>.
        /// </summary>
        /// <param name="data">The <see cref="EmployeeJobData"/>.</param>
        public void setJobData(EmployeeJobData data)
        {
            jobData = data;
        }

        /// <summary>
        /// Sets the <see cref="EmployeeDisciplinaryData"/>.
        /// </summary>
        /// <param name="data">The <see cref="EmployeeDisciplinaryData"/>.</param>
        public void setDisciplinaryData(EmployeeDisciplinaryData data)
        {
            disciplinaryData = data;
        }

        /// <summary>
        /// Sets the <see cref="EmployeeGrievanceData"/>.
        /// </summary>
        /// <param name="data">The <see cref="EmployeeGrievanceData"/>.</param>
        public void setGrievanceData(EmployeeGrievanceData data)
        {
            grievanceData = data;
        }

        /// <summary>
        /// Sets the <see cref="EmployeeEntitlementData"/>.
        /// </summary>
        /// <param name="data">The <see cref="EmployeeEntitlementData"/>.</param>
        public void setHolidayEntitlementData(EmployeeEntitlementData data)
        {
            holidayEntitlementData = data;
        }

        /// <summary>
        /// Creates a file from the specified employee, copies a stationery Word .DOC to the specified location and 
        /// fills the specified Word Document with specified Employee Data. Returns true if the Word Document was 
        /// generated and saved or false if there are any problems.
        /// </summary>
        /// <param name="id">Employee ID</param>
        /// <param name="stationery">Path to source stationery Word .DOC</param>
        /// <param name="filename">Path to directory and .DOC filename for generated Word File</param>
        /// <param name="viewDocument">Specifies whether the generated Word File is displayed in Word for further editing by user. True = show document, False = don't show document</param>
        /// <returns>True if the document was generated and saved; false otherwise.</returns>
        public bool createStationeryDocument(long id, string stationery, string filename, bool viewDocument)
        {
            // Empty strings mean no open or modify password is applied.
            return createStationeryDocument(id, stationery, filename, viewDocument, string.Empty, string.Empty);
        }

        /// <summary>
        /// Creates a file from the specified employee, copies a stationery Word .DOC to the specified location and 
        /// fills the specified Word Document with specified Employee Data. Returns true if the Word Document was 
        /// generated and saved or false if there are any problems.
        /// </summary>
        /// <param name="id">Employee ID</param>
        /// <param name="stationery">Path to source stationery Word .DOC</param>
        /// <param name="filename">Path to directory and .DOC filename for generated Word File</param>
        /// <param name="viewDocument">Specifies whether the generated Word File is displayed in Word for further editing by user. True = show document, False = don't show document</param>
        /// <param name="openPassword">Password to open the document in Word</param>
        /// <param name="modifyPassword">Password to make changes to the document in Word</param>
        /// <returns>True if the document was generated and saved; false otherwise.</returns>
        public bool createStationeryDocument(long id, string stationery, string filename, bool viewDocument, string openPassword, string modifyPassword)
        {
            // Get the employee data
            employeeData = employeeManager.getEmployee(id);
            // An unknown employee ID stops here before any file is copied or Word is started, so
            // nothing is left on disk.
            if (employeeData == null)
            {
                return false;
            }

            try
            {
                // Create Directory if it does not already exist.
                string directory = filename.Substring(0, filename.LastIndexOfAny(new char[] { '\\', '/' }));
                // CreateDirectory does nothing when the folder already exists, so regenerating
                // into an existing folder is fine.
                Directory.CreateDirectory(directory);

                // Copy the stationery to its new location
                File.Copy(stationery, filename, true);

                // The copied stationery is opened, merged through mergeData and saved in place, so
                // the template itself is never edited.
                createDocument(filename, true, viewDocument, openPassword, modifyPassword);
            }
            catch (COMException)
            {
                // The VisualBasic file system is used because it can send the broken file to the
                // Recycle Bin and show its own error dialogs, which plain File.Delete cannot.
                Microsoft.VisualBasic.Devices.Computer myComputer = new Microsoft.VisualBasic.Devices.Computer();
                DialogResult result = MessageBox.Show("Word has been quit before the document was fully created and the document was not saved. \n Do you want to try and save the document again?", Application.ProductName, MessageBoxButtons.YesNo);
                // Answering No, cancelling or failing to delete returns false because the document
                // was not saved.
                if (result == DialogResult.Yes)
                {
                    // Deleting can raise OperationCanceledException when the user cancels the
                    // dialog; that ends the retry quietly.
                    try
                    {
                        //Use the myComputer object to delete the invalid file it's referencing
                        myComputer.FileSystem.DeleteFile(filename, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                        //call this method again (this method calls create save document again anyway)
                        return createStationeryDocument(id, stationery, filename, viewDocument, openPassword, modifyPassword);
                    }
                    catch (OperationCanceledException)
                    {
                        // The user cancelled the deletion of the file
                    }
                    catch (Exception ex)
                    {
                        // Shown only when the half-made file cannot be removed, so the retry never
                        // runs.
                        MessageBox.Show("There was a problem deleting the following file:" + Environment.NewLine +
                                     ex.Message + Environment.NewLine + Environment.NewLine +
                                     "Please contact the CALRINIX Helpdesk on 01632 960 000 if this problem persists.", "",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Merges employee data into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        protected override void mergeData(Word.Application oWord)
        {
            try
            {
                // Each merge step replaces its own placeholders, so the order only matters if one
                // replacement value could contain another step's placeholder text.
                mergeEmployeeDetails(oWord, employeeData);
                // Contact details are looked up by the employee's internal ID rather than by the
                // displayed employee number.
                if (employeeData != null) mergeContactDetails(oWord, employeeData.getID());
                mergeJobDetails(oWord);
                mergeDisciplinaryDetails(oWord);
                mergeGrievanceDetails(oWord);
                mergeHolidayEntitlementDetails(oWord);
                // Company placeholders are filled last, after all employee-specific fields.
                mergeCompanyDetails(oWord);
            }
            catch (COMException c)
            {
                // Exceptions are rethrown so createStationeryDocument can tell a Word (COM)
                // failure from any other failure.
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Merges the specified employee into a Word Document.
        /// </summary>
        /// <param name="oWord"> The open Word Application</param>
        /// <param name="employeeData">the employee to be merged</param>
        private void mergeEmployeeDetails(Word.Application oWord, EmployeeData employeeData)
        {
            try
            {
                //employee details
                wordReplace(oWord, "[[EMPLOYEE SURNAME]]", employeeData.getSurname());
                // Every field is replaced even when empty, so no [[...]] placeholder is left in
                // the finished document.
                wordReplace(oWord, "[[EMPLOYEE FORENAME]]", employeeData.getForename());
                wordReplace(oWord, "[[EMPLOYEE ID]]", employeeData.getEmployeeID());
                wordReplace(oWord, "[[EMPLOYEE OTHER NAMES]]", employeeData.getOtherNames());
                wordReplace(oWord, "[[EMPLOYEE INITIALS]]", employeeData.getInitials());
                wordReplace(oWord, "[[EMPLOYEE KNOWN AS]]", employeeData.getKnownAs());
                // Lookup values such as title are stored as option IDs; an unknown ID gives a null
                // option and an empty field.
                OptionData optionData = optionManager.getOption(employeeData.getTitleID());
                wordReplace(oWord, "[[EMPLOYEE TITLE]]", optionData == null ? string.Empty : optionData.getName());
                // The flag is two-valued, so anything other than true prints Female.
                wordReplace(oWord, "[[EMPLOYEE GENDER]]", employeeData.getGender() == true ? "Male" : "Female");
                wordReplace(oWord, "[[EMPLOYEE START DATE]]", employeeData.getStartDate().ToShortDateString());
                wordReplace(oWord, "[[EMPLOYEE NATIONAL INSURANCE NUMBER]]", employeeData.getNationalInsuranceNumber());
                // DateTime.MinValue marks a date that was never entered and prints as blank rather
                // than 01/01/0001.
                wordReplace(oWord, "[[EMPLOYEE DATE OF BIRTH]]", employeeData.getDateOfBirth() == DateTime.MinValue ? string.Empty : employeeData.getDateOfBirth().ToShortDateString());
                optionData = optionManager.getOption(employeeData.getMaritalStatusID());
                wordReplace(oWord, "[[EMPLOYEE MARITAL STATUS]]", optionData == null ? string.Empty : optionData.getName());
                optionData = optionManager.getOption(employeeData.getNationalityID());
                wordReplace(oWord, "[[EMPLOYEE NATIONALITY]]", optionData == null ? string.Empty : optionData.getName());
                optionData = optionManager.getOption(employeeData.getEthnicOriginID());
                wordReplace(oWord, "[[EMPLOYEE ETHNIC ORIGIN]]", optionData == null ? string.Empty : optionData.getName());
                optionData = optionManager.getOption(employeeData.getReligionID());
                wordReplace(oWord, "[[EMPLOYEE RELIGION]]", optionData == null ? string.Empty : optionData.getName());
                wordReplace(oWord, "[[EMPLOYEE DISABLED]]", employeeData.getDisabled() == true ? "Yes" : "No");
                wordReplace(oWord, "[[EMPLOYEE PASSPORT NUMBER]]", employeeData.getPassportNumber());
                wordReplace(oWord, "[[EMPLOYEE VISA NUMBER]]", employeeData.getVisaNumber());
                optionData = optionManager.getOption(employeeData.getNoticePeriodID());
                wordReplace(oWord, "[[EMPLOYEE NOTICE PERIOD]]", optionData == null ? string.Empty : optionData.getName());
                wordReplace(oWord, "[[EMPLOYEE SECURITY LEVEL]]", employeeData.getSecurityLevel().ToString());
                wordReplace(oWord, "[[EMPLOYEE PAYROLL REFERENCE]]", employeeData.getPayrollReference());
                wordReplace(oWord, "[[EMPLOYEE PAYROLL COMPANY]]", employeeData.getPayrollCompany());
            }
            catch (COMException e)
            {
                throw e;
            }
            catch (Exception v)
            {
                throw v;
            }
        }

        /// <summary>
        /// Merges the contact details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        /// <param name="calrinixID">The contact details unique ID.</param>
        private void mergeContactDetails(Word.Application oWord, long calrinixID)
        {
            try
            {
                // When the employee has no main contact record, all contact placeholders become
                // empty strings.
                EmployeeContactDetailsData mainContactDetails = contactManager.getMainContactDetails(calrinixID);
                wordReplace(oWord, "[[EMPLOYEE CONTACT ADDRESS 1]]", mainContactDetails != null ? mainContactDetails.getAddress1() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT ADDRESS 2]]", mainContactDetails != null ? mainContactDetails.getAddress2() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT ADDRESS 3]]", mainContactDetails != null ? mainContactDetails.getAddress3() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT ADDRESS 4]]", mainContactDetails != null ? mainContactDetails.getAddress4() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT POSTCODE]]", mainContactDetails != null ? mainContactDetails.getPostcode() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT TELEPHONE]]", mainContactDetails != null ? mainContactDetails.getTelephone() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT MOBILE PHONE]]", mainContactDetails != null ? mainContactDetails.getMobilePhone() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE CONTACT EMAIL]]", mainContactDetails != null ? mainContactDetails.getEmail() : string.Empty);
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Merges the specified job details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        private void mergeJobDetails(Word.Application oWord)
        {

            try
            {
                // Job, disciplinary, grievance and holiday data are optional; when not set, every
                // related placeholder is blanked.
                OptionData optionData = jobData != null ? optionManager.getOption(jobData.getJobID()) : null;
                wordReplace(oWord, "[[EMPLOYEE JOB POSITION]]", optionData == null ? string.Empty : optionData.getName());
                wordReplace(oWord, "[[EMPLOYEE JOB START DATE]]", jobData != null ? jobData.getStartDate().ToShortDateString() : string.Empty);
                // A MinValue end date means the job is ongoing, so the field is left empty.
                wordReplace(oWord, "[[EMPLOYEE JOB END DATE]]", jobData != null ? jobData.getEndDate() == DateTime.MinValue ? string.Empty : jobData.getEndDate().ToShortDateString() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE JOB NORMAL HOURS]]", jobData != null ? jobData.getNormalHours().ToString() : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE JOB BASIC PAY]]", jobData != null ? jobData.getBasicPay().ToString() : string.Empty);
                optionData = jobData != null ? optionManager.getOption(jobData.getPayPeriodID()) : null;
                wordReplace(oWord, "[[EMPLOYEE PAY PERIOD]]", optionData == null ? string.Empty : optionData.getName());
                optionData = jobData != null ? optionManager.getOption(jobData.getReasonID()) : null;
                wordReplace(oWord, "[[EMPLOYEE JOB REASON]]", optionData == null ? string.Empty : optionData.getName());
                // Despite its name this holds the manager's formatted name, shown surname first,
                // not an email address.
                string _email = string.Empty;
                if (jobData != null)
                {
                    // Reports-to is an employee ID; an unknown ID leaves the field empty.
                    EmployeeData employee = employeeManager.getEmployee(jobData.getReportsTo());
                    if (employee != null)
                        _email = employeeManager.formatName(employee, NameFormat.SURNAME_FORENAME);
                }
                wordReplace(oWord, "[[EMPLOYEE JOB REPORTS TO]]", _email);
                optionData = jobData != null ? optionManager.getOption(jobData.getDepartmentID()) : null;
                wordReplace(oWord, "[[EMPLOYEE JOB DEPARTMENT]]", optionData == null ? string.Empty : optionData.getName());
                optionData = jobData != null ? optionManager.getOption(jobData.getLocationID()) : null;
                wordReplace(oWord, "[[EMPLOYEE JOB LOCATION]]", optionData == null ? string.Empty : optionData.getName());
                // Newlines are stripped so multi-line notes stay inside the single paragraph
                // holding the placeholder.
                wordReplace(oWord, "[[EMPLOYEE JOB NOTES]]", jobData != null ? jobData.getNotes().Replace("\n", string.Empty) : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE JOB ABSENCE COST PER DAY]]", jobData != null ? jobData.getAbsenceCostPerDay().ToString() : string.Empty);
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Merges the specified disciplinary details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        private void mergeDisciplinaryDetails(Word.Application oWord)
        {
            try
            {
                wordReplace(oWord, "[[EMPLOYEE DISCIPLINARY START DATE]]", disciplinaryData != null ? disciplinaryData.getStartDate().ToShortDateString() : string.Empty);
                // Line breaks are removed, as for job notes, so the text fits the placeholder's
                // paragraph.
                wordReplace(oWord, "[[EMPLOYEE DISCIPLINARY ALLEGATION]]", disciplinaryData != null ? disciplinaryData.getAllegation().Replace("\n", string.Empty) : string.Empty);
                // A MinValue expiry date means the warning has no expiry and prints as blank.
                wordReplace(oWord, "[[EMPLOYEE DISCIPLINARY EXPIRY DATE]]", disciplinaryData != null ? disciplinaryData.getExpiryDate() == DateTime.MinValue ? string.Empty : disciplinaryData.getExpiryDate().ToShortDateString() : string.Empty);
                OptionData optionData = disciplinaryData != null ? optionManager.getOption(disciplinaryData.getOutcomeID()) : null;
                wordReplace(oWord, "[[EMPLOYEE DISCIPLINARY OUTCOME]]", optionData == null ? string.Empty : optionData.getName());
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Merges the specified grievance details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        private void mergeGrievanceDetails(Word.Application oWord)
        {
            try
            {
                wordReplace(oWord, "[[EMPLOYEE GRIEVANCE START DATE]]", grievanceData != null ? grievanceData.getStartDate().ToShortDateString() : string.Empty);
                // All three grievance texts drop their newlines for the same reason as the
                // disciplinary allegation.
                wordReplace(oWord, "[[EMPLOYEE GRIEVANCE GRIEVANCE]]", grievanceData != null ? grievanceData.getGrievance().Replace("\n", string.Empty) : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE GRIEVANCE DECISION]]", grievanceData != null ? grievanceData.getDecision().Replace("\n", string.Empty) : string.Empty);
                wordReplace(oWord, "[[EMPLOYEE GRIEVANCE APPEAL DECISION]]", grievanceData != null ? grievanceData.getAppealDecision().Replace("\n", string.Empty) : string.Empty);
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Merges the specified holiday entitlement details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        private void mergeHolidayEntitlementDetails(Word.Application oWord)
        {
            try
            {
                // Entitlement is printed with the default ToString, so its format follows the
                // current culture.
                wordReplace(oWord, "[[EMPLOYEE HOLIDAY ENTITLEMENT]]", holidayEntitlementData != null ? holidayEntitlementData.getEntitlement().ToString() : string.Empty);
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
