/*
 * Holds one access profile's per-area settings and decides whether a query-tool table or column is
 * restricted. Most areas are int codes compared with the private AccessProfileType values; the
 * product, admin, salary and screen switches are bools where true means restricted. Each
 * is...Restricted method combines an area's own code with the whole-profile total code, and
 * usually with the personnel product switch. isRestricted lowercases a table name and a qualified
 * column name, applies those methods together with three licence flags read from
 * Program.saController, and returns true once any rule matches.
 */
using System;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// Summary description for DataValidProfile.
	/// </summary>
	public class DataValidProfile
	{
		/// <summary>
		/// Leaves every field at its default: both strings empty, every int code 0 (UNRESTRICTED)
		/// and every bool false. A new profile therefore restricts nothing by itself, and only the
		/// licence flags can block a table in isRestricted.
		/// </summary>
		public DataValidProfile()
		{
		}
		public string getProfile() {
			return profile;
		}
		public void setProfile(string txt) {
			profile = txt;
		}

		public string getProfileDescription() {
			return profileDesc;
		}

		public void setProfileDescription(string txt) {
			profileDesc = txt;
		}

		public int getTotal() {
			return total;
		}

		public void setTotal(int n) {
			total = n;
		}

		/// <summary>
		/// True only when total equals RESTRICTED (1). A READ_ONLY total of 2 returns false. Most
		/// area checks below OR this in, so a total of 1 blocks those areas whatever their own
		/// codes are.
		/// </summary>
		public bool isTotalRestricted() {
			return total == (int)AccessProfileType.RESTRICTED;
		}

		public bool getSalary() {
			return salary;
		}

		public void setSalary(bool b) {
			salary = b;
		}

		/// <summary>
		/// Salary is a bool rather than a code, so the stored flag is the whole answer. Neither the
		/// total code nor the personnel product switch affects it.
		/// </summary>
		public bool isSalaryRestricted() {
			return salary;
		}

		public int getMain() {
			return main;
		}

		public void setMain(int n) {
			main=n;
		}

		/// <summary>
		/// Restricted when main is RESTRICTED, when the personnel product switch is on, or when
		/// total is RESTRICTED. For example, main = 2 (READ_ONLY) with productPersonnel false and
		/// total 0 returns false, because read-only does not count as restricted.
		/// </summary>
		public bool isMainRestricted() {			
			return main == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getAddress() {
			return address;
		}

		public void setAddress(int n) {
			address = n;
		}

		/// <summary>
		/// Same three-way rule as isMainRestricted. Most area checks below repeat it with their own
		/// field.
		/// </summary>
		public bool isAddressRestricted() {
			return address == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getNextOfKin() {
			return nok;
		}

		public void setNextOfKin(int n) {
			nok = n;
		}

		public bool isNextOfKinRestricted() {
			return nok == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getWork() {
			return work;
		}

		public void setWork(int n) {
			work = n;
		}


		public bool isWorkRestricted() {
			return work == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getJob() {
			return job;
		}

		public void setJob(int n) {
			job = n;
		}

		/// <summary>
		/// Unlike most area checks, the product switches count here only when personnel and
		/// training are both restricted. A profile with only productPersonnel on still gets job
		/// data unless job or total is RESTRICTED.
		/// </summary>
		public bool isJobRestricted() {
			return job == (int)AccessProfileType.RESTRICTED ||
				(isProductPersonnelRestricted() && isProductTrainingRestricted())
				|| isTotalRestricted();
		}

		public int getSalaryHistory() {
			return salaryHistory;
		}

		public void setSalaryHistory(int n) {
			salaryHistory = n;
		}

		public bool isSalaryHistoryRestricted() {
			return salaryHistory == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getGrievance() {
			return grievance;
		}

		public void setGrievance (int n) {
			grievance = n;
		}
		public bool isGrievanceRestricted() {
			return grievance == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getNote() {
			return note;
		}

		public void setNote (int n) {
			note = n;
		}

		public bool isNoteRestricted() {
			return note == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getTraining() {
			return training;
		}

		public void setTraining (int n) {
			training = n;
		}

		/// <summary>
		/// Leaves out the personnel product switch: only the training code itself or the total code
		/// can restrict training.
		/// </summary>
		public bool isTrainingRestricted() {
			return training == (int)AccessProfileType.RESTRICTED ||
				isTotalRestricted();
		}

		public int getQualifications() {
			return qualifications;
		}

		public void setQualifications(int n) {
			qualifications = n;
		}

		/// <summary>
		/// Uses the same rule as isJobRestricted: the personnel and training product switches must
		/// both be on before they restrict qualifications.
		/// </summary>
		public bool isQualificationsRestricted() {
			return qualifications == (int)AccessProfileType.RESTRICTED ||
				(isProductPersonnelRestricted() && isProductTrainingRestricted()) || isTotalRestricted();
		}

		public int getLeaver() {
			return leaver;
		}

		public void setLeaver(int n) {
			leaver = n;
		}

		public bool isLeaverRestricted() {
			return leaver == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getHoliday() {
			return holiday;
		}

		public void setHoliday(int n) {
			holiday = n;
		}

		public bool isHolidayRestricted() {
			return holiday == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getDocument() {
			return document;
		}

		public void setDocument(int n) {
			document = n;
		}

		public bool isDocumentRestricted() {
			return document == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getBank() {
			return bank;
		}

		public void setBank(int n) {
			bank = n;
		}

		public bool isBankRestricted() {
			return bank == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getBlankPage1() {
			return blankPage1;
		}

		public void setBlankPage1(int n) {
			blankPage1 = n;
		}

		/// <summary>
		/// isRestricted blocks the employeeuserdefined table only when this check and
		/// isBlankPage2Restricted are both true.
		/// </summary>
		public bool isBlankPage1Restricted() {
			return blankPage1 == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getBlankPage2() {
			return blankPage2;
		}

		public void setBlankPage2(int n) {
			blankPage2 = n;
		}
		public bool isBlankPage2Restricted() {
			return blankPage2 == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getBenefit() {
			return benefit;
		}

		public void setBenefit(int n) {
			benefit = n;
		}

		public bool isBenefitRestricted() {
			return benefit == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getAppraisal() {
			return appraisal;
		}

		public void setAppraisal(int n) {
			appraisal = n;
		}

		public bool isAppraisalRestricted() {
			return appraisal == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getAbsence() {
			return absence;
		}

		public void setAbsence(int n) {
			absence = n;
		}

		public bool isAbsenceRestricted() {
			return absence == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		/// <summary>
		/// The vehicle history accessors read and write the field named car.
		/// </summary>
		public int getVehicleHistory() {
			return car;
		}

		public void setVehicleHistory(int n) {
			car = n;
		}

		public bool isVehicleHistoryRestricted() {
			return car == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getDisciplinary() {
			return disciplinary;
		}

		public void setDisciplinary(int n) {
			disciplinary = n;
		}

		public bool isDisciplinaryRestricted() {
			return disciplinary == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getProcesses() {
			return processes;
		}

		public void setProcesses(int n) {
			processes = n;
		}

		public bool isProcessesRestricted() {

			return processes == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getTrainingProfiles() {
			return trainingProfiles;
		}

		public void setTrainingProfiles(int n) {
			trainingProfiles = n;
		}

		public bool isTrainingProfilesRestricted() {
			return trainingProfiles == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getTrainingNeeds() {
			return trainingNeeds;
		}

		public void setTrainingNeeds(int n) {
			trainingNeeds = n;
		}

		public bool isTrainingNeedsRestricted() {
			return trainingNeeds == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public int getEmployeeContract() {
			return employeeContract;
		}

		public void setEmployeeContract(int n) {
			employeeContract = n;
		}

		public bool isEmployeeContractRestricted() {
			return employeeContract == (int)AccessProfileType.RESTRICTED ||
				isProductPersonnelRestricted() || isTotalRestricted();
		}

		public bool getOtherSTScreens() {
			return otherSTScreens;
		}

		public void setOtherSTScreens(bool b) {
			otherSTScreens = b;
		}

		/// <summary>
		/// True when the flag is set or the training product switch is on; the total code plays no
		/// part. isRestricted uses it to block the training, diariedcourse and delegateplace
		/// tables.
		/// </summary>
		public bool isOtherSTScreensRestricted() {
			return otherSTScreens || isProductTrainingRestricted();
		}

		public bool getUser() {
			return user;
		}

		public void setUser(bool b) {
			user = b;
		}

		/// <summary>
		/// The user, table and profile maintenance switches return their stored flag unchanged,
		/// with true meaning restricted. No other member of this class combines them.
		/// </summary>
		public bool isUserRestricted() {
			return user;
		}

		public bool getTable() {
			return table;
		}

		public void setTable(bool b) {
			table = b;
		}

		public bool isTableRestricted() {
			return table;
		}

		public bool getProfileMaint() {
			return profileMaint;
		}

		public void setProfileMaint(bool b) {
			profileMaint = b;
		}

		public bool isProfileMaintRestricted() {
			return profileMaint;
		}

		public bool getProductPersonnel() {
			return productPersonnel;
		}
		public void setProductPersonnel(bool b) {
			productPersonnel = b;
		}
		/// <summary>
		/// Most area checks OR this switch in, so turning it on restricts most personnel areas at
		/// once. Job and qualifications restrict only when the training switch is also on.
		/// Training, salary and the total code ignore it.
		/// </summary>
		public bool isProductPersonnelRestricted() {
			return productPersonnel;
		}

		public bool getProductTraining() {
			return productTraining;
		}
		public void setProductTraining(bool b) {
			productTraining = b;
		}
		/// <summary>
		/// Also feeds isOtherSTScreensRestricted, isJobRestricted and isQualificationsRestricted,
		/// and blocks the training tables in isRestricted.
		/// </summary>
		public bool isProductTrainingRestricted() {
			return productTraining;
		}

		public bool getProductRecruitment() {
			return productRecruitment;
		}
		public void setProductRecruitment(bool b) {
			productRecruitment = b;
		}
		/// <summary>
		/// isRestricted uses this to block the recruitment, applicant and vacancy tables.
		/// </summary>
		public bool isProductRecruitmentRestricted() {
			return productRecruitment;
		}

		public bool getSimplyAnswers() {
			return simplyAnswers;
		}
		public void setSimplyAnswers(bool b) {
			simplyAnswers = b;
		}
		public bool isSimplyAnswersRestricted() {
			return simplyAnswers;
		}

		/// <summary>
		/// Returns true when the named table, or the column named in dbName, is blocked. Both
		/// arguments must be non-null because each is lowercased. dbName is a table.column name,
		/// with bracketed names such as employee.[left], or empty to test the table as a whole. The
		/// result starts false and is only ever set to true, so later table checks cannot undo an
		/// earlier match.
		/// </summary>
		public bool isRestricted(String tableName, String dbName) {

			bool restricted = false;
            // The three licence flags are read from Program.saController on every call rather than
            // stored in the profile.
            bool hasPersonnelKey = Program.saController.licencePersonnel;
            bool hasTraining = Program.saController.licenceTraining;
            bool hasRecruitment = Program.saController.licenceRecruitment;

            // Lowercasing makes each comparison below case-insensitive: Employee.DOB and
            // employee.dob hit the same rule. This is why every literal is written in lowercase.
            tableName = tableName.ToLower();
            dbName = dbName.ToLower();

            //Check table against access profile restrictions.
            if (tableName.CompareTo("employee") == 0)
            {
                // With no column given, the employee table as a whole is blocked only when neither
                // the personnel nor the training licence is held.
                if (dbName.Length == 0 && hasPersonnelKey == false && hasTraining == false)
                {
                    restricted = true;
                }
                else if (dbName.Length > 0 && dbName.CompareTo("employee.empid") != 0
                     && dbName.CompareTo("employee.surname") != 0
                     && dbName.CompareTo("employee.firstname") != 0
                     && isProductPersonnelRestricted() == false
                     && hasPersonnelKey != false)
                {
                    //Check Personal Details
                    if (isMainRestricted())
                    {
                        // This branch is reached only for a named column other than empid, surname
                        // and firstname, with the personnel licence held and the personnel product
                        // switch off. Each group check here therefore reduces to that area's code
                        // or total being RESTRICTED. For example, dbName employee.dob with total =
                        // 1 sets restricted.
                        if (dbName.CompareTo("employee.disabled") == 0
                         || dbName.CompareTo("employee.dob") == 0
                         || dbName.CompareTo("employee.ethnic") == 0
                         || dbName.CompareTo("employee.hometype") == 0
                         || dbName.CompareTo("employee.knownas") == 0
                         || dbName.CompareTo("employee.[middle names]") == 0
                         || dbName.CompareTo("employee.nationality") == 0
                         || dbName.CompareTo("employee.nino") == 0
                         || dbName.CompareTo("employee.nochild") == 0
                         || dbName.CompareTo("employee.religion") == 0
                         || dbName.CompareTo("employee.sex") == 0
                         || dbName.CompareTo("employee.[status]") == 0
                         || dbName.CompareTo("employee.title") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    //Check Next of Kin
                    if (isNextOfKinRestricted())
                    {
                        // Doctor, surgery and medical note columns are grouped with the
                        // next-of-kin columns, so they follow the nok code.
                        if (dbName.CompareTo("employee.doctorsname") == 0
                         || dbName.CompareTo("employee.medicalnotes") == 0
                         || dbName.CompareTo("employee.nok1address1") == 0
                         || dbName.CompareTo("employee.nok1address2") == 0
                         || dbName.CompareTo("employee.nok1address3") == 0
                         || dbName.CompareTo("employee.nok1address4") == 0
                         || dbName.CompareTo("employee.nok1homeph") == 0
                         || dbName.CompareTo("employee.nok1name") == 0
                         || dbName.CompareTo("employee.nok1post") == 0
                         || dbName.CompareTo("employee.nok1rel") == 0
                         || dbName.CompareTo("employee.nok1workph") == 0
                         || dbName.CompareTo("employee.nok2address1") == 0
                         || dbName.CompareTo("employee.nok2address2") == 0
                         || dbName.CompareTo("employee.nok2address3") == 0
                         || dbName.CompareTo("employee.nok2address4") == 0
                         || dbName.CompareTo("employee.nok2homeph") == 0
                         || dbName.CompareTo("employee.nok2name") == 0
                         || dbName.CompareTo("employee.nok2post") == 0
                         || dbName.CompareTo("employee.nok2rel") == 0
                         || dbName.CompareTo("employee.nok2workph") == 0
                         || dbName.CompareTo("employee.surgeryaddress1") == 0
                         || dbName.CompareTo("employee.surgeryaddress2") == 0
                         || dbName.CompareTo("employee.surgeryaddress3") == 0
                         || dbName.CompareTo("employee.surgeryaddress4") == 0
                         || dbName.CompareTo("employee.surgerypostcode") == 0
                         || dbName.CompareTo("employee.surgerytelephone") == 0
                         || dbName.CompareTo("employee.surgerytelephone2") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    //Check Leaver
                    if (isLeaverRestricted())
                    {
                        // Leaver columns follow the leaver code. The group checks are independent
                        // ifs, so a column matching any restricted group is blocked.
                        if (dbName.CompareTo("employee.dateleft") == 0
                         || dbName.CompareTo("employee.lastday") == 0
                         || dbName.CompareTo("employee.leavenotes") == 0
                         || dbName.CompareTo("employee.leavereas") == 0
                         || dbName.CompareTo("employee.[left]") == 0
                         || dbName.CompareTo("employee.reemploy") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    //Check Work Details
                    if (isWorkRestricted())
                    {
                        // The work group covers email, service and employment dates, payroll
                        // fields, seclevel and the weekday working flags, all under the work code.
                        if (dbName.CompareTo("employee.coemail") == 0
                         || dbName.CompareTo("employee.continuousservicedate") == 0
                         || dbName.CompareTo("employee.dateemploy") == 0
                         || dbName.CompareTo("employee.employtype") == 0
                         || dbName.CompareTo("employee.fixedtermenddate") == 0
                         || dbName.CompareTo("employee.howrecruit") == 0
                         || dbName.CompareTo("employee.includeinpayroll") == 0
                         || dbName.CompareTo("employee.intextno") == 0
                         || dbName.CompareTo("employee.payrollcompany") == 0
                         || dbName.CompareTo("employee.payrollid") == 0
                         || dbName.CompareTo("employee.picfilename") == 0
                         || dbName.CompareTo("employee.[recruit cost]") == 0
                         || dbName.CompareTo("employee.seclevel") == 0
                         || dbName.CompareTo("employee.wdsunday") == 0
                         || dbName.CompareTo("employee.wdmonday") == 0
                         || dbName.CompareTo("employee.wdtuesday") == 0
                         || dbName.CompareTo("employee.wdwednesday") == 0
                         || dbName.CompareTo("employee.wdthursday") == 0
                         || dbName.CompareTo("employee.wdfriday") == 0
                         || dbName.CompareTo("employee.wdsaturday") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    //Check Employee Contract
                    if (isEmployeeContractRestricted())
                    {
                        // Passport, work permit and notice period columns follow the
                        // employeeContract code.
                        if (dbName.CompareTo("employee.passport") == 0
                         || dbName.CompareTo("employee.passportissued") == 0
                         || dbName.CompareTo("employee.passportexpires") == 0
                         || dbName.CompareTo("employee.workpermit") == 0
                         || dbName.CompareTo("employee.workpermitexpires") == 0
                         || dbName.CompareTo("employee.employeenoticeperiod") == 0
                         || dbName.CompareTo("employee.employernoticeperiod") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    //Check Compnay Car History
                    if (isVehicleHistoryRestricted())
                    {
                        // Driving licence columns follow the vehicle history code held in car.
                        if (dbName.CompareTo("employee.drivinglicence") == 0
                         || dbName.CompareTo("employee.licenceissued") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    if (isDocumentRestricted())
                    {
                        // validcontract is tied to the document code, not the employeeContract
                        // code.
                        if (dbName.CompareTo("employee.validcontract") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                    if (isHolidayRestricted())
                    {
                        // The holiday profile and holiday days columns follow the holiday code.
                        if (dbName.CompareTo("employee.holprofile") == 0
                         || dbName.CompareTo("employee.holdays") == 0
                         )
                        {
                            restricted = true;
                        }
                    }
                }
                else if (dbName.Length > 0 && hasPersonnelKey == false)
                {
                    // Training licence without the personnel licence: any employee column outside
                    // these thirteen is blocked. For example, employee.dob is restricted while
                    // employee.dateemploy stays open.
                    if (hasTraining == true 
                         && dbName.CompareTo("employee.empid") != 0
                         && dbName.CompareTo("employee.surname") != 0
                         && dbName.CompareTo("employee.firstname") != 0
                         && dbName.CompareTo("employee.[middle names]") != 0
                         && dbName.CompareTo("employee.title") != 0
                         && dbName.CompareTo("employee.sex") != 0
                         && dbName.CompareTo("employee.dateemploy") != 0
                         && dbName.CompareTo("employee.[left]") != 0
                         && dbName.CompareTo("employee.dateleft") != 0
                         && dbName.CompareTo("employee.leavereas") != 0
                         && dbName.CompareTo("employee.reemploy") != 0
                         && dbName.CompareTo("employee.seclevel") != 0
                         && dbName.CompareTo("employee.coemail") != 0)
                    {
                        restricted = true;
                    }
                }
            }
            if (tableName.CompareTo("employeeabsence") == 0)
            {
                // For this table and the personnel tables that follow, only the table name is
                // tested, not dbName. Each is blocked by its area check or when the personnel
                // licence is missing.
                if (isAbsenceRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeeappraisal") == 0)
            {
                if (isAppraisalRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeebank") == 0)
            {
                if (isBankRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeebenefit") == 0)
            {
                if (isBenefitRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeeuserdefined") == 0)
            {
                // The user-defined table needs both blank-page areas restricted before it is
                // blocked, and it has no licence check.
                if (isBlankPage1Restricted() && isBlankPage2Restricted())
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeecontact") == 0)
            {
                // The contact table follows the address code.
                if (isAddressRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeedocument") == 0)
            {
                // Documents use the same document check that also gates employee.validcontract
                // above.
                if (isDocumentRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeeholidays") == 0 ||
                tableName.CompareTo("employeeholidayyears") == 0)
            {
                // Both holiday tables share the holiday area check.
                if (isHolidayRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeecpd") == 0)
            {
                // CPD records stay open with either licence. Only the training area, the total
                // code, or having neither licence blocks them.
                if (isTrainingRestricted() || (hasPersonnelKey == false && hasTraining == false))
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeetraining") == 0)
            {
                if (isProductPersonnelRestricted() || isTrainingRestricted()
                 || hasTraining == true || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeediscipline") == 0)
            {
                if (isDisciplinaryRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }

            if (tableName.CompareTo("employeegrievance") == 0)
            {
                if (isGrievanceRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeejobs") == 0)
            {
                // Training licence without the personnel licence: only the empid, department and
                // location columns stay open. An empty dbName tests the whole table and is not
                // restricted here.
                if (hasTraining == true && hasPersonnelKey == false)
                {
                    if (dbName.Length > 0 && dbName.CompareTo("employeejobs.empid") != 0
                     && dbName.CompareTo("employeejobs.department") != 0
                     && dbName.CompareTo("employeejobs.location") != 0)
                    {
                        restricted = true;
                    }
                }
                else if (isJobRestricted() || (hasPersonnelKey == false && hasTraining == false))
                {
                    // Otherwise the job area rule applies, or the table is blocked when neither
                    // licence is held.
                    restricted = true;
                }
            }
            if (tableName.CompareTo ("employeenotes") == 0)
            {
                if (isNoteRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeepayhist") == 0)
            {
                if (isSalaryHistoryRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeequalifications") == 0)
            {
                // Qualifications stay open with either licence, unless the qualifications area
                // rule restricts them.
                if (isQualificationsRestricted() 
                    || (hasPersonnelKey == false && hasTraining == false))
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employeevehiclehistory") == 0)
            {
                // Vehicle history uses the car code through isVehicleHistoryRestricted.
                if (isVehicleHistoryRestricted() || hasPersonnelKey == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employee_tnaprofile") == 0)
            {
                // Training needs analysis profiles require the training licence. They are also
                // blocked when the personnel product switch is on, even though
                // isTrainingProfilesRestricted already ORs that switch in.
                if (isTrainingProfilesRestricted() || isProductPersonnelRestricted() 
                 || hasTraining == false)
                {
                    restricted = true;
                }
            }
            if (tableName.CompareTo("employee_trainingneed") == 0)
            {
                // Training needs follow the same rule as the profile table above.
                if (isTrainingNeedsRestricted() || isProductPersonnelRestricted()  
                 || hasTraining == false)
                {
                    restricted = true;
                }
            }

            //check if product recruitment restricted
            if (isProductRecruitmentRestricted() || hasRecruitment == false)
            {
                // Recruitment tables are blocked when the recruitment product switch is on or the
                // recruitment licence is missing. The outer test runs for every table name but
                // changes nothing unless one of these three names matches.
                if (tableName.CompareTo("recruitment") == 0
                 || tableName.CompareTo("applicant") == 0
                 || tableName.CompareTo("vacancy") == 0)
                {
                    restricted = true;
                }
            }
            //check if product training restricted
            if (isProductTrainingRestricted() || hasTraining == false 
                || isOtherSTScreensRestricted())
            {
                // Training tables are blocked by the training product switch, a missing training
                // licence, or isOtherSTScreensRestricted, which itself includes the product
                // switch.
                if (tableName.CompareTo("training") == 0
                 || tableName.CompareTo("diariedcourse") == 0
                 || tableName.CompareTo("delegateplace") == 0)
                {
                    restricted = true;
                }
            }
			
			return restricted;
		}

		/// <summary>
		/// Codes stored in the int area fields. Only RESTRICTED is tested in this class, so a
		/// READ_ONLY code behaves like UNRESTRICTED in every is...Restricted check.
		/// </summary>
		private enum AccessProfileType: int {
			UNRESTRICTED = 0,
			RESTRICTED = 1,
			READ_ONLY = 2
		}

		#region variables

		/// <summary>
		/// Profile name and description start empty rather than null.
		/// </summary>
		protected string profile = string.Empty;
		protected string profileDesc = string.Empty;
		/// <summary>
		/// Int area fields hold AccessProfileType codes and default to 0, which is UNRESTRICTED.
		/// </summary>
		protected int total;
		protected bool salary;
		protected int main;
		protected int address;
		protected int nok;
		protected int work;
		protected int job;
		protected int salaryHistory;
		protected int grievance;
		protected int note;
		protected int training;
		protected int qualifications;
		protected int leaver;
		protected int holiday;
		protected int document;
		protected int bank;
		protected int blankPage1;
		protected int blankPage2;
		protected int benefit;
		protected int appraisal;
		protected int absence;
		protected int car;
		protected int disciplinary;
		protected int processes;
		protected int trainingNeeds;
		protected int trainingProfiles;
		protected int employeeContract;

		/// <summary>
		/// Bool switches where true means restricted. They default to false, so nothing is blocked
		/// until a setter turns one on.
		/// </summary>
		protected bool otherSTScreens;
		protected bool user;
		protected bool table;
		protected bool profileMaint;
		protected bool productPersonnel;
		protected bool productTraining;
		protected bool productRecruitment;
		protected bool simplyAnswers;

		#endregion
	}
}
