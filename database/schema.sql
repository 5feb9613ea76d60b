-- Calrinix database schema for the SQLite stand-in (DSN CALRINIX through stubs/odbc).
-- Every table and column the SQL in the parts reads or writes; column order follows the programs' INSERT lists
-- (005 reads SELECT * by ordinal). Ids INTEGER (ids are MAX(id)+1, no identity columns), dates DATETIME (stored as
-- 'yyyy-mm-dd hh:mm:ss.fff' text), yes/no BIT, text COLLATE NOCASE (Access and SQL Server compare without case).
-- employeeAttendance.categoryID/reasonID are BIGINT: the web data layer unboxes them as long.

-- 005 Calrinix.Ado tables
CREATE TABLE [absenceEvent] (
    [id] INTEGER,
    [absencenotetemplate] TEXT COLLATE NOCASE,
    [candelete] BIT,
    [createdby] VARCHAR(255) COLLATE NOCASE,
    [datecreated] DATETIME,
    [dateDownloaded] DATETIME,
    [eventcomment] TEXT COLLATE NOCASE,
    [eventdate] DATETIME,
    [eventname] VARCHAR(255) COLLATE NOCASE,
    [eventthreshold] INTEGER,
    [eventtypeid] INTEGER,
    [expectedabsencedate] DATETIME,
    [inuse] BIT,
    [eventGuid] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [AuditTrail] (
    [id] INTEGER,
    [timestamp] DATETIME,
    [companyid] INTEGER,
    [loginid] INTEGER,
    [machine] VARCHAR(255) COLLATE NOCASE,
    [message] TEXT COLLATE NOCASE
);
CREATE TABLE [company] (
    [id] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [fax] VARCHAR(255) COLLATE NOCASE,
    [email] VARCHAR(255) COLLATE NOCASE,
    [www] VARCHAR(255) COLLATE NOCASE,
    [sagePayrollDatabaseLocation] VARCHAR(255) COLLATE NOCASE,
    [sageUsername] VARCHAR(255) COLLATE NOCASE,
    [sagePassword] VARCHAR(255) COLLATE NOCASE,
    [payrollLinkEnabled] BIT,
    [autoGenerationOfNINumbers] BIT,
    [transferOnShutdown] BIT,
    [transferEmployees] BIT,
    [transferAbsences] BIT,
    [sagePayrollTransferInProgress] BIT,
    [installedSagePayrollVersion] VARCHAR(255) COLLATE NOCASE,
    [paysdoFileName] VARCHAR(255) COLLATE NOCASE,
    [paysdoUIFileName] VARCHAR(255) COLLATE NOCASE,
    [customMaxEmployees] INTEGER,
    [absenceEventsEnabled] BIT,
    [absenceEventsDownloadsEnabled] BIT,
    [autoupdatestate] INTEGER
);
CREATE TABLE [dataType] (
    [id] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [dataOption] (
    [id] INTEGER,
    [typeid] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [inuse] BIT,
    [candelete] BIT
);
CREATE TABLE [dataOptionProperties] (
    [id] INTEGER,
    [dataOptionID] INTEGER,
    [bradfordFactor] BIT,
    [plannerColour] INTEGER,
    [SSPApplicable] BIT,
    [SMPApplicable] BIT,
    [holiday] BIT,
    [wageDeductable] BIT
);
CREATE TABLE [documentSettings] (
    [id] INTEGER,
    [stationeryLocation] VARCHAR(255) COLLATE NOCASE,
    [savedDocumentsLocation] VARCHAR(255) COLLATE NOCASE,
    [riskAssessmentsLocation] VARCHAR(255) COLLATE NOCASE,
    [savedPhotosLocation] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [EHSAccident] (
    [id] INTEGER,
    [accident] BIT,
    [calrinixID] INTEGER,
    [accidentDate] DATETIME,
    [location] VARCHAR(255) COLLATE NOCASE,
    [description] TEXT COLLATE NOCASE,
    [cause] TEXT COLLATE NOCASE,
    [bodyPartAffected] VARCHAR(255) COLLATE NOCASE,
    [medicalTreatment] TEXT COLLATE NOCASE,
    [actionTaken] TEXT COLLATE NOCASE,
    [dateReported] DATETIME,
    [reportedTo] VARCHAR(255) COLLATE NOCASE,
    [preventativeAction] TEXT COLLATE NOCASE
);
CREATE TABLE [EHSAccidentWitness] (
    [id] INTEGER,
    [accidentID] INTEGER,
    [witnessName] VARCHAR(255) COLLATE NOCASE,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [notes] TEXT COLLATE NOCASE
);
CREATE TABLE [EHSHazardRisk] (
    [id] INTEGER,
    [riskAssessmentID] INTEGER,
    [orderNumber] INTEGER,
    [hazard] TEXT COLLATE NOCASE,
    [risk] TEXT COLLATE NOCASE,
    [document] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [EHSRiskAssessment] (
    [id] INTEGER,
    [subject] VARCHAR(255) COLLATE NOCASE,
    [locationID] INTEGER,
    [categoryID] INTEGER,
    [dateAssessed] DATETIME,
    [employees] BIT,
    [youngPersons] BIT,
    [contractorsVistors] BIT,
    [pregnantWorkers] BIT,
    [generalPublic] BIT,
    [others] VARCHAR(255) COLLATE NOCASE,
    [likelihood] INTEGER,
    [severity] INTEGER,
    [progress] INTEGER,
    [reassessmentDate] DATETIME,
    [scheduleForID] INTEGER
);
CREATE TABLE [EHSTask] (
    [id] INTEGER,
    [status] INTEGER,
    [subject] VARCHAR(255) COLLATE NOCASE,
    [locationID] INTEGER,
    [categoryID] INTEGER,
    [dueDate] DATETIME,
    [amberWarning] INTEGER,
    [redWarning] INTEGER,
    [assignTo] VARCHAR(255) COLLATE NOCASE,
    [notes] TEXT COLLATE NOCASE,
    [pattern] INTEGER,
    [dailyOption] INTEGER,
    [dailyDays] INTEGER,
    [weeklyWeeks] INTEGER,
    [weeklyDay] INTEGER,
    [monthlyOption] INTEGER,
    [monthlyDays] INTEGER,
    [monthlyMonths1] INTEGER,
    [monthlyTime] INTEGER,
    [monthlyDayType] INTEGER,
    [monthlyMonths2] INTEGER,
    [yearlyOption] INTEGER,
    [yearlyMonth1] INTEGER,
    [yearlyDay] INTEGER,
    [yearlyTime] INTEGER,
    [yearlyDayType] INTEGER,
    [yearlyMonth2] INTEGER,
    [correctiveActions] TEXT COLLATE NOCASE,
    [userID] VARCHAR(255) COLLATE NOCASE,
    [sraHazardID] INTEGER,
    [customerChecked] BIT
);
CREATE TABLE [EHSTaskSubtask] (
    [id] INTEGER,
    [TaskID] INTEGER,
    [description] TEXT COLLATE NOCASE,
    [completed] BIT
);
CREATE TABLE [EmailTemplates] (
    [id] INTEGER,
    [emailType] INTEGER,
    [requestCategoryID] INTEGER,
    [subjectText] TEXT COLLATE NOCASE,
    [bodyText] TEXT COLLATE NOCASE,
    [showChangeDetails] BIT
);
CREATE TABLE [employee] (
    [id] INTEGER,
    [employeeID] VARCHAR(255) COLLATE NOCASE,
    [surname] VARCHAR(255) COLLATE NOCASE,
    [forename] VARCHAR(255) COLLATE NOCASE,
    [otherNames] VARCHAR(255) COLLATE NOCASE,
    [initials] VARCHAR(255) COLLATE NOCASE,
    [knownAs] VARCHAR(255) COLLATE NOCASE,
    [titleID] INTEGER,
    [gender] BIT,
    [nationalInsuranceNumber] VARCHAR(255) COLLATE NOCASE,
    [dateOfBirth] DATETIME,
    [maritalStatusID] INTEGER,
    [nationalityID] INTEGER,
    [ethnicOriginID] INTEGER,
    [religionID] INTEGER,
    [startDate] DATETIME,
    [disabled] BIT,
    [passportNumber] VARCHAR(255) COLLATE NOCASE,
    [visaNumber] VARCHAR(255) COLLATE NOCASE,
    [noticePeriodID] INTEGER,
    [securityLevel] INTEGER,
    [payrollReference] VARCHAR(255) COLLATE NOCASE,
    [payrollCompany] VARCHAR(255) COLLATE NOCASE,
    [ehsReportsTo] INTEGER,
    [validContract] BIT,
    [calrinixAgreedContract] BIT,
    [excludeFromSageTransfer] BIT,
    [requestGroupID] INTEGER,
    [crbRequired] INTEGER,
    [crbReceived] INTEGER,
    [crbAcceptable] INTEGER,
    [crbReference] VARCHAR(255) COLLATE NOCASE,
    [empid] VARCHAR(255) COLLATE NOCASE,
    [coemail] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeAttendance] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [categoryID] BIGINT,
    [reasonID] BIGINT,
    [duration] DOUBLE,
    [durationDays] DOUBLE,
    [notes] TEXT COLLATE NOCASE,
    [personNotified] VARCHAR(255) COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [wageDeductable] BIT,
    [transferredToSage] BIT,
    [requestID] INTEGER,
    [elasid] INTEGER
);
CREATE TABLE [employeeBank] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [mainDetails] BIT,
    [bankName] VARCHAR(255) COLLATE NOCASE,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [sortCode] VARCHAR(255) COLLATE NOCASE,
    [accountName] VARCHAR(255) COLLATE NOCASE,
    [accountNumber] VARCHAR(255) COLLATE NOCASE,
    [rollNumber] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeBenefit] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [benefitID] INTEGER,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [benefitValue] DOUBLE,
    [notes] TEXT COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [followUpNotes] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeContactDetails] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [contactTypeID] INTEGER,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [mobilePhone] VARCHAR(255) COLLATE NOCASE,
    [email] VARCHAR(255) COLLATE NOCASE,
    [active] BIT,
    [elasid] INTEGER
);
CREATE TABLE [employeeContactDetailsChangeRequest] (
    [id] INTEGER,
    [elasid] INTEGER,
    [requestType] INTEGER,
    [contactid] INTEGER,
    [contacttypeid] INTEGER,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [mobilephone] VARCHAR(255) COLLATE NOCASE,
    [email] VARCHAR(255) COLLATE NOCASE,
    [effectivedate] DATETIME,
    [active] BIT
);
CREATE TABLE [employeeDetailsChangeRequest] (
    [id] INTEGER,
    [elasid] INTEGER,
    [surname] VARCHAR(255) COLLATE NOCASE,
    [forename] VARCHAR(255) COLLATE NOCASE,
    [othernames] VARCHAR(255) COLLATE NOCASE,
    [initials] VARCHAR(255) COLLATE NOCASE,
    [knownas] VARCHAR(255) COLLATE NOCASE,
    [titleid] INTEGER,
    [gender] BIT,
    [startdate] DATETIME,
    [nationalinsurancenumber] VARCHAR(255) COLLATE NOCASE,
    [dateofbirth] DATETIME,
    [nationalityid] INTEGER,
    [ethnicoriginid] INTEGER,
    [religionid] INTEGER,
    [maritalstatusid] INTEGER,
    [disabled] BIT,
    [passportnumber] VARCHAR(255) COLLATE NOCASE,
    [visanumber] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeDisciplinary] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [outcomeID] INTEGER,
    [expiryDate] DATETIME,
    [instanceID] VARCHAR(255) COLLATE NOCASE,
    [maximumOutcomeID] INTEGER,
    [appealOutcomeID] INTEGER,
    [allegation] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeDocument] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [filename] VARCHAR(255) COLLATE NOCASE,
    [documentType] VARCHAR(255) COLLATE NOCASE,
    [documentTemplate] VARCHAR(255) COLLATE NOCASE,
    [description] VARCHAR(255) COLLATE NOCASE,
    [dateCreated] DATETIME
);
CREATE TABLE [employeeEmergencyContact] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [relationID] INTEGER,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE,
    [mobilePhone] VARCHAR(255) COLLATE NOCASE,
    [workPhone] VARCHAR(255) COLLATE NOCASE,
    [mainContact] BIT
);
CREATE TABLE [employeeEmergencyContactChangeRequest] (
    [id] INTEGER,
    [requesttype] INTEGER,
    [elasid] INTEGER,
    [name_1] VARCHAR(255) COLLATE NOCASE,
    [relationid_1] INTEGER,
    [address1_1] VARCHAR(255) COLLATE NOCASE,
    [address2_1] VARCHAR(255) COLLATE NOCASE,
    [address3_1] VARCHAR(255) COLLATE NOCASE,
    [address4_1] VARCHAR(255) COLLATE NOCASE,
    [postcode_1] VARCHAR(255) COLLATE NOCASE,
    [telephone_1] VARCHAR(255) COLLATE NOCASE,
    [mobilePhone_1] VARCHAR(255) COLLATE NOCASE,
    [workPhone_1] VARCHAR(255) COLLATE NOCASE,
    [name_2] VARCHAR(255) COLLATE NOCASE,
    [relationid_2] INTEGER,
    [address1_2] VARCHAR(255) COLLATE NOCASE,
    [address2_2] VARCHAR(255) COLLATE NOCASE,
    [address3_2] VARCHAR(255) COLLATE NOCASE,
    [address4_2] VARCHAR(255) COLLATE NOCASE,
    [postcode_2] VARCHAR(255) COLLATE NOCASE,
    [telephone_2] VARCHAR(255) COLLATE NOCASE,
    [mobilePhone_2] VARCHAR(255) COLLATE NOCASE,
    [workPhone_2] VARCHAR(255) COLLATE NOCASE,
    [name_dr] VARCHAR(255) COLLATE NOCASE,
    [address1_dr] VARCHAR(255) COLLATE NOCASE,
    [address2_dr] VARCHAR(255) COLLATE NOCASE,
    [address3_dr] VARCHAR(255) COLLATE NOCASE,
    [address4_dr] VARCHAR(255) COLLATE NOCASE,
    [postcode_dr] VARCHAR(255) COLLATE NOCASE,
    [telephone_dr] VARCHAR(255) COLLATE NOCASE,
    [notes] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeEntitlement] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [entitlementType] VARCHAR(255) COLLATE NOCASE,
    [entitlement] DOUBLE
);
CREATE TABLE [employeeGrievance] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [instanceID] VARCHAR(255) COLLATE NOCASE,
    [grievance] TEXT COLLATE NOCASE,
    [decision] TEXT COLLATE NOCASE,
    [appealDecision] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeHolidayYear] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [holidayYearID] INTEGER,
    [entitlement] DOUBLE,
    [elasid] INTEGER,
    [Profile] VARCHAR(255) COLLATE NOCASE,
    [Name] VARCHAR(255) COLLATE NOCASE,
    [PrevYear] DOUBLE,
    [Notes] TEXT COLLATE NOCASE,
    [Open] BIT,
    [StartDate] DATETIME,
    [EndDate] DATETIME,
    [UserDefChar1] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar2] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar3] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar4] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar5] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar6] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar7] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar8] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar9] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar10] VARCHAR(255) COLLATE NOCASE,
    [UserDefNumber1] DOUBLE,
    [UserDefNumber2] DOUBLE,
    [UserDefNumber3] DOUBLE,
    [UserDefNumber4] DOUBLE,
    [UserDefNumber5] DOUBLE,
    [empid] INTEGER,
    [YearNo] VARCHAR(255) COLLATE NOCASE,
    [BankHolidayProfile] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeJob] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [jobID] INTEGER,
    [reasonID] INTEGER,
    [notes] TEXT COLLATE NOCASE,
    [normalHours] DOUBLE,
    [basicPay] DOUBLE,
    [payPeriodID] INTEGER,
    [reportsTo] INTEGER,
    [departmentID] INTEGER,
    [locationID] INTEGER,
    [absenceCostPerDay] DOUBLE
);
CREATE TABLE [employeeLeaver] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [leaver] BIT,
    [reasonID] INTEGER,
    [reemploy] BIT,
    [notes] TEXT COLLATE NOCASE,
    [leavingDate] DATETIME,
    [lastDay] DATETIME
);
CREATE TABLE [employeeMedia] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [pictureFilename] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeMedicalContact] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [medicalTypeID] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [address1] VARCHAR(255) COLLATE NOCASE,
    [address2] VARCHAR(255) COLLATE NOCASE,
    [address3] VARCHAR(255) COLLATE NOCASE,
    [address4] VARCHAR(255) COLLATE NOCASE,
    [postcode] VARCHAR(255) COLLATE NOCASE,
    [telephone] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeNote] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [noteTypeID] INTEGER,
    [noteDateTime] DATETIME,
    [createdBy] VARCHAR(255) COLLATE NOCASE,
    [notes] TEXT COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [followUpNotes] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeQualification] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [qualification] VARCHAR(255) COLLATE NOCASE,
    [subject] VARCHAR(255) COLLATE NOCASE,
    [grade] VARCHAR(255) COLLATE NOCASE,
    [datePassed] DATETIME,
    [notes] TEXT COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [followUpNotes] TEXT COLLATE NOCASE,
    [expiryDate] DATETIME,
    [establishment] VARCHAR(255) COLLATE NOCASE,
    [elasid] INTEGER
);
CREATE TABLE [employeeTraining] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [courseID] INTEGER,
    [duration] DOUBLE,
    [notes] TEXT COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [followUpNotes] TEXT COLLATE NOCASE,
    [courseCost] DOUBLE,
    [passed] BIT,
    [EmpID] INTEGER,
    [CourseDate] DATETIME,
    [CourseCode] VARCHAR(255) COLLATE NOCASE,
    [DurationDays] DOUBLE,
    [Type] VARCHAR(255) COLLATE NOCASE,
    [Cost] DOUBLE,
    [Expenses] DOUBLE,
    [CPDHours] DOUBLE,
    [ExpiryDate] DATETIME
);
CREATE TABLE [employeeTrainingNeed] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [trainingProfile] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [employeeVehicleDetails] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [make] VARCHAR(255) COLLATE NOCASE,
    [model] VARCHAR(255) COLLATE NOCASE,
    [engineSize] VARCHAR(255) COLLATE NOCASE,
    [fuelType] VARCHAR(255) COLLATE NOCASE,
    [approvedCO2] VARCHAR(255) COLLATE NOCASE,
    [registration] VARCHAR(255) COLLATE NOCASE,
    [firstRegistered] DATETIME,
    [notes] TEXT COLLATE NOCASE,
    [followUp] BIT,
    [followUpDate] DATETIME,
    [followUpNotes] TEXT COLLATE NOCASE
);
CREATE TABLE [employeeWorkPattern] (
    [id] INTEGER,
    [calrinixID] INTEGER,
    [mondayAM] BIT,
    [mondayPM] BIT,
    [tuesdayAM] BIT,
    [tuesdayPM] BIT,
    [wednesdayAM] BIT,
    [wednesdayPM] BIT,
    [thursdayAM] BIT,
    [thursdayPM] BIT,
    [fridayAM] BIT,
    [fridayPM] BIT,
    [saturdayAM] BIT,
    [saturdayPM] BIT,
    [sundayAM] BIT,
    [sundayPM] BIT
);
CREATE TABLE [entitlements] (
    [id] INTEGER,
    [month] INTEGER,
    [day] INTEGER,
    [proRataEntitlement] DOUBLE,
    [normalEntitlement] DOUBLE
);
CREATE TABLE [ftpSettings] (
    [id] INTEGER,
    [clientID] VARCHAR(255) COLLATE NOCASE,
    [lastUpload] DATETIME,
    [allowUpload] BIT,
    [password] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [holidayParameters] (
    [id] INTEGER,
    [includeStatutoryHolidays] BIT
);
CREATE TABLE [holidayStatutory] (
    [id] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [startDate] DATETIME,
    [endDate] DATETIME,
    [duration] DOUBLE,
    [categoryID] INTEGER,
    [reasonID] INTEGER
);
CREATE TABLE [holidayYear] (
    [id] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [startDate] DATETIME,
    [endDate] DATETIME
);
CREATE TABLE [login] (
    [id] INTEGER,
    [userID] VARCHAR(255) COLLATE NOCASE,
    [password] VARCHAR(255) COLLATE NOCASE,
    [lastLogin] DATETIME,
    [loginProfileID] INTEGER,
    [securityLevel] INTEGER,
    [calrinixID] INTEGER
);
CREATE TABLE [loginDepartmentLocation] (
    [id] INTEGER,
    [loginID] INTEGER,
    [departmentID] INTEGER,
    [locationID] INTEGER
);
CREATE TABLE [loginProfile] (
    [id] INTEGER,
    [profileName] VARCHAR(255) COLLATE NOCASE,
    [attendance] BIT,
    [reports] BIT,
    [systemMaintenance] BIT,
    [newEmployee] BIT,
    [employeeDetails] BIT,
    [readOnlyEmployee] BIT,
    [deleteEmployee] BIT,
    [configureSageLink] BIT
);
CREATE TABLE [ProfileRestrictions] (
    [id] INTEGER,
    [profileId] INTEGER,
    [restrictionId] INTEGER,
    [restrictionTypeId] INTEGER
);
CREATE TABLE [programOptions] (
    [id] INTEGER,
    [companyID] INTEGER,
    [loginID] INTEGER,
    [optionName] VARCHAR(255) COLLATE NOCASE,
    [optionValue] TEXT COLLATE NOCASE
);
CREATE TABLE [Restrictions] (
    [id] INTEGER,
    [name] VARCHAR(255) COLLATE NOCASE,
    [description] VARCHAR(255) COLLATE NOCASE,
    [displayName] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [sageAllowedMachines] (
    [id] INTEGER,
    [machineName] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [sageEmployeeMapping] (
    [id] INTEGER,
    [elasid] INTEGER,
    [sagePayrollID] INTEGER,
    [transferOption] VARCHAR(255) COLLATE NOCASE,
    [calrinixID] INTEGER
);
CREATE TABLE [sageErrors] (
    [id] INTEGER,
    [calrinixUsername] VARCHAR(255) COLLATE NOCASE,
    [timeStamp] DATETIME,
    [information] TEXT COLLATE NOCASE
);
CREATE TABLE [SelfServiceEmailSettings] (
    [id] INTEGER,
    [smtpServer] VARCHAR(255) COLLATE NOCASE,
    [smtpPort] VARCHAR(255) COLLATE NOCASE,
    [subjectRequest] VARCHAR(255) COLLATE NOCASE,
    [bodyHolidayRequest] TEXT COLLATE NOCASE,
    [subjectAuthoriser] VARCHAR(255) COLLATE NOCASE,
    [bodyAuthoriser] TEXT COLLATE NOCASE,
    [SMTPUsername] VARCHAR(255) COLLATE NOCASE,
    [SMTPPassword] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [selfServiceRequestGroup] (
    [id] INTEGER,
    [groupName] VARCHAR(255) COLLATE NOCASE,
    [groupOwnerEmail] VARCHAR(255) COLLATE NOCASE,
    [authoriserID] INTEGER
);
CREATE TABLE [systemParameters] (
    [id] INTEGER,
    [includeStatutoryHolidays] BIT,
    [absenceBaseline] DOUBLE,
    [certifyUpdates] BIT
);
CREATE TABLE [trainingNeed] (
    [id] INTEGER,
    [trainingProfile] VARCHAR(255) COLLATE NOCASE,
    [courseID] INTEGER
);
CREATE TABLE [licence] (
    [id] INTEGER
);
CREATE TABLE [version] (
    [versionNumber] VARCHAR(255) COLLATE NOCASE,
    [description] VARCHAR(255) COLLATE NOCASE
);
-- workflow (005 / 014)
CREATE TABLE [WFLifeCycle] (
    [InstanceID] VARCHAR(255) COLLATE NOCASE,
    [LifeCycleID] INTEGER,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [Status] VARCHAR(255) COLLATE NOCASE,
    [StageN] INTEGER,
    [CreatedBy] VARCHAR(255) COLLATE NOCASE,
    [Created] DATETIME,
    [EntityClassification] VARCHAR(255) COLLATE NOCASE,
    [EntityClassificationKey] VARCHAR(255) COLLATE NOCASE,
    [WRoles] VARCHAR(255) COLLATE NOCASE,
    [DRoles] VARCHAR(255) COLLATE NOCASE,
    [SystemProcess] BIT,
    [StandardProcess] BIT,
    [Entity] VARCHAR(255) COLLATE NOCASE,
    [EntityKey1] VARCHAR(255) COLLATE NOCASE,
    [EntityKey2] VARCHAR(255) COLLATE NOCASE,
    [EntityKey3] VARCHAR(255) COLLATE NOCASE,
    [EntityKey4] VARCHAR(255) COLLATE NOCASE,
    [EntityKey5] VARCHAR(255) COLLATE NOCASE,
    [employeeID] VARCHAR(255) COLLATE NOCASE,
    [Modified] DATETIME,
    [ModifiedBy] VARCHAR(255) COLLATE NOCASE,
    [Reason] TEXT COLLATE NOCASE
);
CREATE TABLE [WFStage] (
    [InstanceID] VARCHAR(255) COLLATE NOCASE,
    [LifeCycleID] INTEGER,
    [StageID] INTEGER,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [ParentID] INTEGER,
    [LinkText] VARCHAR(255) COLLATE NOCASE,
    [LinkTag] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [WFTask] (
    [InstanceID] VARCHAR(255) COLLATE NOCASE,
    [LifeCycleID] INTEGER,
    [StageID] INTEGER,
    [TaskID] INTEGER,
    [Status] VARCHAR(255) COLLATE NOCASE,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [Program] VARCHAR(255) COLLATE NOCASE,
    [ParentID] INTEGER,
    [GUID] VARCHAR(255) COLLATE NOCASE,
    [Modified] DATETIME,
    [ModifiedBy] VARCHAR(255) COLLATE NOCASE,
    [Rerun] BIT,
    [RerunDropsOut] BIT,
    [StoresNotes] BIT,
    [SQLText] TEXT COLLATE NOCASE,
    [HelpText] TEXT COLLATE NOCASE,
    [Offset] INTEGER,
    [DeleteDiary] BIT,
    [Address] VARCHAR(255) COLLATE NOCASE,
    [CC] VARCHAR(255) COLLATE NOCASE,
    [Subject] VARCHAR(255) COLLATE NOCASE,
    [Body] TEXT COLLATE NOCASE,
    [FormPage] INTEGER,
    [FormName] VARCHAR(255) COLLATE NOCASE,
    [WaitTime] INTEGER,
    [ScriptText] TEXT COLLATE NOCASE,
    [Notes] TEXT COLLATE NOCASE,
    [WaitExpire] DATETIME,
    [Auto] BIT,
    [RepeatStage] INTEGER,
    [RepeatTask] INTEGER,
    [RepeatMax] INTEGER,
    [Repeated] INTEGER,
    [Key] VARCHAR(255) COLLATE NOCASE,
    [ShowHelpInDialog] BIT,
    [WRoles] VARCHAR(255) COLLATE NOCASE,
    [DRoles] VARCHAR(255) COLLATE NOCASE,
    [CompleteInDays] INTEGER,
    [CompleteInDaysWorkingDays] BIT,
    [DueForCompletion] DATETIME,
    [UID] VARCHAR(255) COLLATE NOCASE,
    [MultipleParentTask] BIT,
    [ParentUID] VARCHAR(255) COLLATE NOCASE,
    [DocumentName] VARCHAR(255) COLLATE NOCASE,
    [NotesPrompt] VARCHAR(255) COLLATE NOCASE,
    [Check] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [WFVALIDLIFECYCLE] (
    [LifeCycleID] INTEGER,
    [SaveName] VARCHAR(255) COLLATE NOCASE,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [EntityClassification] VARCHAR(255) COLLATE NOCASE,
    [DeterminingAttribute] VARCHAR(255) COLLATE NOCASE,
    [EntityClassificationKey] VARCHAR(255) COLLATE NOCASE,
    [WRoles] VARCHAR(255) COLLATE NOCASE,
    [DRoles] VARCHAR(255) COLLATE NOCASE,
    [SystemProcess] BIT,
    [StandardProcess] BIT
);
CREATE TABLE [WFValidStage] (
    [LifeCycleID] INTEGER,
    [StageID] INTEGER,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [ParentID] INTEGER,
    [LinkText] VARCHAR(255) COLLATE NOCASE,
    [LinkTag] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [WFValidTask] (
    [LifeCycleID] INTEGER,
    [StageID] INTEGER,
    [TaskID] INTEGER,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [Program] VARCHAR(255) COLLATE NOCASE,
    [ParentID] INTEGER,
    [Rerun] BIT,
    [RerunDropsOut] BIT,
    [StoresNotes] BIT,
    [SQLText] TEXT COLLATE NOCASE,
    [HelpText] TEXT COLLATE NOCASE,
    [Offset] INTEGER,
    [DeleteDiary] BIT,
    [Address] VARCHAR(255) COLLATE NOCASE,
    [CC] VARCHAR(255) COLLATE NOCASE,
    [Subject] VARCHAR(255) COLLATE NOCASE,
    [Body] TEXT COLLATE NOCASE,
    [FormPage] INTEGER,
    [FormName] VARCHAR(255) COLLATE NOCASE,
    [WaitTime] INTEGER,
    [ScriptText] TEXT COLLATE NOCASE,
    [Auto] BIT,
    [RepeatStage] INTEGER,
    [RepeatTask] INTEGER,
    [RepeatMax] INTEGER,
    [Key] VARCHAR(255) COLLATE NOCASE,
    [ShowHelpInDialog] BIT,
    [WRoles] VARCHAR(255) COLLATE NOCASE,
    [DRoles] VARCHAR(255) COLLATE NOCASE,
    [CompleteInDays] INTEGER,
    [CompleteInDaysWorkingDays] BIT,
    [UID] VARCHAR(255) COLLATE NOCASE,
    [MultipleParentTask] BIT,
    [ParentUID] VARCHAR(255) COLLATE NOCASE,
    [DocumentName] VARCHAR(255) COLLATE NOCASE,
    [NotesPrompt] VARCHAR(255) COLLATE NOCASE,
    [Check] VARCHAR(255) COLLATE NOCASE
);
-- 008 query tool
CREATE TABLE [SimplyAnswersDefs] (
    [ItemID] VARCHAR(255) COLLATE NOCASE,
    [ParentID] VARCHAR(255) COLLATE NOCASE,
    [DisplayOrder] INTEGER,
    [DBName] VARCHAR(255) COLLATE NOCASE,
    [DisplayName] VARCHAR(255) COLLATE NOCASE,
    [ValidList] VARCHAR(255) COLLATE NOCASE,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [KeyName] VARCHAR(255) COLLATE NOCASE,
    [Hidden] BIT,
    [System] BIT,
    [ReadOnly] BIT
);
CREATE TABLE [SimplyAnswersKeys] (
    [keyname] VARCHAR(255) COLLATE NOCASE,
    [seq] INTEGER,
    [dbfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [SimplyAnswersQuery] (
    [queryid] INTEGER,
    [queryname] VARCHAR(255) COLLATE NOCASE,
    [description] VARCHAR(255) COLLATE NOCASE,
    [SQLCommand] TEXT COLLATE NOCASE
);
CREATE TABLE [SimplyAnswersQueryFilter] (
    [queryid] INTEGER,
    [ColumnName] VARCHAR(255) COLLATE NOCASE,
    [ComparisonOperator] VARCHAR(255) COLLATE NOCASE,
    [CompareValue] VARCHAR(255) COLLATE NOCASE,
    [LogicalOperator] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validlists] (
    [keyfield] VARCHAR(255) COLLATE NOCASE,
    [option] VARCHAR(255) COLLATE NOCASE,
    [value] VARCHAR(255) COLLATE NOCASE,
    [InUse] BIT,
    [SystemList] BIT,
    [NumericOnly] BIT,
    [DisplayOrder] INTEGER
);
-- web (002 / 001 / 039), older table names included
CREATE TABLE [SelfServiceIUsers] (
    [Id] INTEGER,
    [Username] VARCHAR(255) COLLATE NOCASE,
    [Password] VARCHAR(255) COLLATE NOCASE,
    [Expires] INTEGER,
    [CreateDate] DATETIME,
    [SecurityLevel] INTEGER,
    [AccountDisabled] BIT,
    [ProfileId] INTEGER,
    [SeeDirectReport] BIT,
    [SeeAllSubordinates] BIT,
    [SeeAllEmployees] BIT,
    [AllowManagerToModifyRequests] BIT,
    [TimeSheetAccess] BIT,
    [EmployeeId] INTEGER
);
CREATE TABLE [SelfServiceIProfile] (
    [Id] INTEGER,
    [ProfileTypeId] INTEGER,
    [Page] VARCHAR(255) COLLATE NOCASE,
    [AllowDirectUpdate] BIT,
    [AllowRequest] BIT,
    [AllowDelete] BIT,
    [AllowPersonalUpdate] BIT,
    [AllowEmergencyUpdate] BIT,
    [AllowContactsUpdate] BIT,
    [AllowAbsencesUpdate] BIT,
    [AllowHolidaysUpdate] BIT
);
CREATE TABLE [SelfServiceAuthorizationGroups] (
    [Id] INTEGER,
    [Name] VARCHAR(255) COLLATE NOCASE,
    [EmployeeId] INTEGER,
    [Email] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [SelfServiceAuthorizationRouteEmployee] (
    [ID] INTEGER PRIMARY KEY,
    [EmployeeId] INTEGER,
    [RequestTypeId] INTEGER,
    [AuthorizationGroupsId] INTEGER,
    [AuthorizedByManager] BIT,
    [GoUpManagerChain] BIT
);
CREATE TABLE [SelfServiceAuthorizationRouteHierarchy] (
    [LocCode] VARCHAR(255) COLLATE NOCASE,
    [DeptCode] VARCHAR(255) COLLATE NOCASE,
    [RequestTypeId] INTEGER,
    [AuthorizationGroupsId] INTEGER,
    [AuthorizedByManager] BIT,
    [GoUpManagerChain] BIT
);
CREATE TABLE [SelfServiceAuthorizationRouteCatchAll] (
    [ID] INTEGER PRIMARY KEY,
    [RequestTypeId] INTEGER,
    [AuthorizationGroupsId] INTEGER,
    [AuthorizedByManager] BIT,
    [GoUpManagerChain] BIT
);
CREATE TABLE [SelfServiceEmployeeHolidaysRequest] (
    [Id] INTEGER,
    [EmployeeId] INTEGER,
    [StartDate] DATETIME,
    [EndDate] DATETIME,
    [DurationDays] DOUBLE,
    [RequestStatusTypeId] INTEGER,
    [AuthorizationGroupsId] INTEGER,
    [ManagerId] INTEGER,
    [Note] TEXT COLLATE NOCASE
);
CREATE TABLE [validDepartment] (
    [DeptCode] VARCHAR(255) COLLATE NOCASE,
    [DeptDesc] VARCHAR(255) COLLATE NOCASE,
    [InUse] BIT,
    [Colour] INTEGER
);
CREATE TABLE [validLocation] (
    [LocCode] VARCHAR(255) COLLATE NOCASE,
    [LocDesc] VARCHAR(255) COLLATE NOCASE,
    [InUse] BIT,
    [Colour] INTEGER
);
CREATE TABLE [validAbsenceReason] (
    [Reason] VARCHAR(255) COLLATE NOCASE,
    [BradfordFactor] BIT,
    [InUse] BIT,
    [Colour] INTEGER,
    [Late] BIT
);
CREATE TABLE [validEthnic] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validNationality] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validReligion] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validStatus] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validTitle] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validContactType] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [validHolidayYearProfiles] (
    [keyfield] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [EmployeeJobs] (
    [id] INTEGER,
    [empid] INTEGER,
    [datefrom] DATETIME,
    [dateto] DATETIME,
    [position] VARCHAR(255) COLLATE NOCASE,
    [notes] TEXT COLLATE NOCASE,
    [changereason] VARCHAR(255) COLLATE NOCASE,
    [SalaryBand] VARCHAR(255) COLLATE NOCASE,
    [Shift] VARCHAR(255) COLLATE NOCASE,
    [HoursPerWeek] DOUBLE,
    [Department] VARCHAR(255) COLLATE NOCASE,
    [Location] VARCHAR(255) COLLATE NOCASE,
    [ReportsTo] INTEGER,
    [UserDefChar1] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar2] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar3] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar4] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar5] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar6] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar7] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar8] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar9] VARCHAR(255) COLLATE NOCASE,
    [UserDefChar10] VARCHAR(255) COLLATE NOCASE,
    [UserDefNumber1] DOUBLE,
    [UserDefNumber2] DOUBLE,
    [UserDefNumber3] DOUBLE,
    [UserDefNumber4] DOUBLE,
    [UserDefNumber5] DOUBLE,
    [FTEValue] DOUBLE,
    [Division] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [AttendanceDays] (
    [AttendanceType] SMALLINT,
    [ParentID] INTEGER,
    [Date] DATETIME,
    [Duration] DOUBLE,
    [AMorPM] VARCHAR(255) COLLATE NOCASE
);
CREATE TABLE [DiariedCourse] (
    [DiariedCourseID] INTEGER,
    [CourseCode] VARCHAR(255) COLLATE NOCASE,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [StartDate] DATETIME,
    [EndDate] DATETIME,
    [Duration] DOUBLE,
    [Status] VARCHAR(255) COLLATE NOCASE,
    [ExpiryDate] DATETIME,
    [CPDHours] DOUBLE,
    [Internal] BIT
);
CREATE TABLE [DelegatePlace] (
    [EmployeeID] INTEGER,
    [DiariedCourseID] INTEGER,
    [Status] VARCHAR(255) COLLATE NOCASE,
    [Notes] TEXT COLLATE NOCASE
);
CREATE TABLE [Employee_TrainingNeed] (
    [EmployeeID] INTEGER,
    [TrainingNeed] VARCHAR(255) COLLATE NOCASE,
    [CourseCode] VARCHAR(255) COLLATE NOCASE,
    [TargetDate] DATETIME,
    [Status] VARCHAR(255) COLLATE NOCASE,
    [Narrative] TEXT COLLATE NOCASE
);
CREATE TABLE [EmployeeDocuments] (
    [empid] INTEGER,
    [Description] VARCHAR(255) COLLATE NOCASE,
    [Location] VARCHAR(255) COLLATE NOCASE,
    [ClassType] VARCHAR(255) COLLATE NOCASE,
    [DocCat] VARCHAR(255) COLLATE NOCASE,
    [DateCreated] DATETIME
);
CREATE TABLE [validDocumentCategory] (
    [DocCat] VARCHAR(255) COLLATE NOCASE,
    [InUse] BIT
);
CREATE TABLE [EmployeeAppraisals] (
    [ID] INTEGER
);

-- The web data layer (002) reads employee holiday years from employeeHolidayYear under both name sets
-- (calrinixID/elasid/empid, Name/YearNo) and writes them through the older name EmployeeHolidayYears: one table,
-- the older name a view on it.
CREATE VIEW [EmployeeHolidayYears] AS SELECT [empid], [Profile], [YearNo], [Entitlement], [PrevYear], [Notes], [Open], [StartDate], [EndDate],
    [UserDefChar1], [UserDefChar2], [UserDefChar3], [UserDefChar4], [UserDefChar5], [UserDefChar6], [UserDefChar7], [UserDefChar8], [UserDefChar9], [UserDefChar10],
    [UserDefNumber1], [UserDefNumber2], [UserDefNumber3], [UserDefNumber4], [UserDefNumber5], [BankHolidayProfile] FROM [employeeHolidayYear];
CREATE TRIGGER [EmployeeHolidayYears_insert] INSTEAD OF INSERT ON [EmployeeHolidayYears] BEGIN
    INSERT INTO [employeeHolidayYear] ([id], [calrinixID], [elasid], [empid], [Profile], [Name], [YearNo], [Entitlement], [PrevYear], [Notes], [Open], [StartDate], [EndDate],
        [UserDefChar1], [UserDefChar2], [UserDefChar3], [UserDefChar4], [UserDefChar5], [UserDefChar6], [UserDefChar7], [UserDefChar8], [UserDefChar9], [UserDefChar10],
        [UserDefNumber1], [UserDefNumber2], [UserDefNumber3], [UserDefNumber4], [UserDefNumber5], [BankHolidayProfile])
    VALUES ((SELECT IFNULL(MAX([id]), 0) + 1 FROM [employeeHolidayYear]), NEW.[empid], NEW.[empid], NEW.[empid], NEW.[Profile], NEW.[YearNo], NEW.[YearNo],
        NEW.[Entitlement], NEW.[PrevYear], NEW.[Notes], NEW.[Open], NEW.[StartDate], NEW.[EndDate],
        NEW.[UserDefChar1], NEW.[UserDefChar2], NEW.[UserDefChar3], NEW.[UserDefChar4], NEW.[UserDefChar5], NEW.[UserDefChar6], NEW.[UserDefChar7], NEW.[UserDefChar8], NEW.[UserDefChar9], NEW.[UserDefChar10],
        NEW.[UserDefNumber1], NEW.[UserDefNumber2], NEW.[UserDefNumber3], NEW.[UserDefNumber4], NEW.[UserDefNumber5], NEW.[BankHolidayProfile]);
END;
CREATE TRIGGER [EmployeeHolidayYears_update] INSTEAD OF UPDATE ON [EmployeeHolidayYears] BEGIN
    UPDATE [employeeHolidayYear] SET [Entitlement] = NEW.[Entitlement], [PrevYear] = NEW.[PrevYear], [Notes] = NEW.[Notes], [Open] = NEW.[Open],
        [StartDate] = NEW.[StartDate], [EndDate] = NEW.[EndDate],
        [UserDefChar1] = NEW.[UserDefChar1], [UserDefChar2] = NEW.[UserDefChar2], [UserDefChar3] = NEW.[UserDefChar3], [UserDefChar4] = NEW.[UserDefChar4], [UserDefChar5] = NEW.[UserDefChar5],
        [UserDefChar6] = NEW.[UserDefChar6], [UserDefChar7] = NEW.[UserDefChar7], [UserDefChar8] = NEW.[UserDefChar8], [UserDefChar9] = NEW.[UserDefChar9], [UserDefChar10] = NEW.[UserDefChar10],
        [UserDefNumber1] = NEW.[UserDefNumber1], [UserDefNumber2] = NEW.[UserDefNumber2], [UserDefNumber3] = NEW.[UserDefNumber3], [UserDefNumber4] = NEW.[UserDefNumber4], [UserDefNumber5] = NEW.[UserDefNumber5],
        [BankHolidayProfile] = NEW.[BankHolidayProfile]
    WHERE [empid] = OLD.[empid] AND [Profile] = OLD.[Profile] AND [YearNo] = OLD.[YearNo];
END;
-- the holiday years of each (non-standard) holiday year profile, read and written by 002 clsValidHolidayYearDB
CREATE TABLE [validHolidayYear] (
    [Profile] VARCHAR(255) COLLATE NOCASE,
    [YearNo] VARCHAR(255) COLLATE NOCASE,
    [StartDate] DATETIME,
    [EndDate] DATETIME
);
-- employeeAttendance: the desktop (005) and the web's absence insert (002) write the employee under calrinixID, the web's
-- readers (001, 002) select and read it under the older name elasid: a row written without elasid takes calrinixID.
CREATE TRIGGER [employeeAttendance_elasid] AFTER INSERT ON [employeeAttendance] WHEN NEW.[elasid] IS NULL BEGIN
    UPDATE [employeeAttendance] SET [elasid] = NEW.[calrinixID] WHERE rowid = NEW.rowid;
END;
-- employeeContactDetails the same: 005 (the desktop, the web's approved change requests) writes calrinixID, 001 lists by elasid.
CREATE TRIGGER [employeeContactDetails_elasid] AFTER INSERT ON [employeeContactDetails] WHEN NEW.[elasid] IS NULL BEGIN
    UPDATE [employeeContactDetails] SET [elasid] = NEW.[calrinixID] WHERE rowid = NEW.rowid;
END;
