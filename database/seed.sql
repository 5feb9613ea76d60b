-- First rows of a fresh Calrinix database (after schema.sql): what the programs need to start and log in.
-- Desktop, query tool and web log in as ADMIN with password ADMIN.

-- schema version the programs compare with their own Major.Minor version (010 SchemaUpgradeEngine, 039 Login)
INSERT INTO [version] ([versionNumber], [description]) VALUES ('5.0', 'Employersafe');

-- the company
INSERT INTO [company] ([id], [name], [address1], [address2], [address3], [address4], [postcode], [telephone], [fax], [email], [www], [sagePayrollDatabaseLocation], [sageUsername], [sagePassword], [payrollLinkEnabled], [autoGenerationOfNINumbers], [transferOnShutdown], [transferEmployees], [transferAbsences], [sagePayrollTransferInProgress], [installedSagePayrollVersion], [paysdoFileName], [paysdoUIFileName], [customMaxEmployees], [absenceEventsEnabled], [absenceEventsDownloadsEnabled], [autoupdatestate]) VALUES (1, 'Calrinix Company', '1 High Street', '', '', '', 'AB1 2CD', '', '', '', '', '', '', '', 0, 0, 0, 0, 0, 0, '', '', '', 0, 0, 0, 0);
-- the payroll version the payroll link supports: the file version of the payroll program's stand-in (stubs/Payroll)
UPDATE [company] SET [installedSagePayrollVersion] = '1.0.0.0' WHERE [id] = 1;

-- desktop login: ADMIN / ADMIN (passwords are kept as typed and compared without case) with an unrestricted profile
INSERT INTO [loginProfile] ([id], [profileName], [attendance], [reports], [systemMaintenance], [newEmployee], [employeeDetails], [readOnlyEmployee], [deleteEmployee], [configureSageLink]) VALUES (1, 'Administrator', 0, 0, 0, 0, 0, 0, 1, 1);
INSERT INTO [login] ([id], [userID], [password], [lastLogin], [loginProfileID], [securityLevel], [calrinixID]) VALUES (1, 'ADMIN', 'ADMIN', NULL, 1, 0, 0);

-- web (self service) profiles, one per profile type (1 HR, 2 Manager, 3 Employee, 4 Admin, 5 Team leader), and the ADMIN user
INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete], [AllowPersonalUpdate], [AllowEmergencyUpdate], [AllowContactsUpdate], [AllowAbsencesUpdate], [AllowHolidaysUpdate]) VALUES (1, 1, '', 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete], [AllowPersonalUpdate], [AllowEmergencyUpdate], [AllowContactsUpdate], [AllowAbsencesUpdate], [AllowHolidaysUpdate]) VALUES (2, 2, '', 0, 1, 0, 1, 1, 1, 0, 0);
INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete], [AllowPersonalUpdate], [AllowEmergencyUpdate], [AllowContactsUpdate], [AllowAbsencesUpdate], [AllowHolidaysUpdate]) VALUES (3, 3, '', 0, 1, 0, 0, 0, 0, 0, 0);
INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete], [AllowPersonalUpdate], [AllowEmergencyUpdate], [AllowContactsUpdate], [AllowAbsencesUpdate], [AllowHolidaysUpdate]) VALUES (4, 4, '', 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete], [AllowPersonalUpdate], [AllowEmergencyUpdate], [AllowContactsUpdate], [AllowAbsencesUpdate], [AllowHolidaysUpdate]) VALUES (5, 5, '', 0, 1, 0, 1, 1, 1, 0, 0);
INSERT INTO [SelfServiceIUsers] ([Id], [Username], [Password], [Expires], [CreateDate], [SecurityLevel], [AccountDisabled], [ProfileId], [SeeDirectReport], [SeeAllSubordinates], [SeeAllEmployees], [AllowManagerToModifyRequests], [TimeSheetAccess], [EmployeeId]) VALUES (1, 'ADMIN', 'ADMIN', 0, strftime('%Y-%m-%d 00:00:00.000','now'), 0, 0, 4, 1, 1, 1, 1, 0, 0);

-- single-row settings (make-db.sh points the document folders at the run folder)
INSERT INTO [systemParameters] ([id], [includeStatutoryHolidays], [absenceBaseline], [certifyUpdates]) VALUES (1, 1, 0.0, 0);
INSERT INTO [holidayParameters] ([id], [includeStatutoryHolidays]) VALUES (1, 1);
INSERT INTO [documentSettings] ([id], [stationeryLocation], [savedDocumentsLocation], [riskAssessmentsLocation], [savedPhotosLocation]) VALUES (1, 'Stationery', 'Documents', 'RiskAssessments', 'Photos');
INSERT INTO [ftpSettings] ([id], [clientID], [lastUpload], [allowUpload], [password]) VALUES (1, '1001', '1900-01-01 00:00:00.000', 1, '');
INSERT INTO [SelfServiceEmailSettings] ([id], [smtpServer], [smtpPort], [subjectRequest], [bodyHolidayRequest], [subjectAuthoriser], [bodyAuthoriser], [SMTPUsername], [SMTPPassword]) VALUES (1, '127.0.0.1', '25', 'Holiday request', 'A holiday request has been made.', 'Holiday request authorised', 'Your holiday request has been authorised.', '', '');

-- the current holiday year (calendar year of the day the database is made)
INSERT INTO [holidayYear] ([id], [name], [startDate], [endDate]) VALUES (1, strftime('%Y','now'), strftime('%Y-01-01 00:00:00.000','now'), strftime('%Y-12-31 00:00:00.000','now'));

-- option list types (Calrinix.Data.Enums.DataOptionType) and the options the drop-downs read
INSERT INTO [dataType] ([id], [name]) VALUES (1, 'Title');
INSERT INTO [dataType] ([id], [name]) VALUES (2, 'Marital Status');
INSERT INTO [dataType] ([id], [name]) VALUES (3, 'Position');
INSERT INTO [dataType] ([id], [name]) VALUES (4, 'Absence Reason');
INSERT INTO [dataType] ([id], [name]) VALUES (5, 'Ethnic Origin');
INSERT INTO [dataType] ([id], [name]) VALUES (6, 'Religion');
INSERT INTO [dataType] ([id], [name]) VALUES (7, 'Relation');
INSERT INTO [dataType] ([id], [name]) VALUES (8, 'Nationality');
INSERT INTO [dataType] ([id], [name]) VALUES (9, 'Contact');
INSERT INTO [dataType] ([id], [name]) VALUES (10, 'Time Period');
INSERT INTO [dataType] ([id], [name]) VALUES (11, 'Attendance');
INSERT INTO [dataType] ([id], [name]) VALUES (12, 'Location');
INSERT INTO [dataType] ([id], [name]) VALUES (13, 'Department');
INSERT INTO [dataType] ([id], [name]) VALUES (14, 'Notes Category');
INSERT INTO [dataType] ([id], [name]) VALUES (15, 'Document Type');
INSERT INTO [dataType] ([id], [name]) VALUES (16, 'Job Reason');
INSERT INTO [dataType] ([id], [name]) VALUES (17, 'Medical Type');
INSERT INTO [dataType] ([id], [name]) VALUES (18, 'Leaving Reason');
INSERT INTO [dataType] ([id], [name]) VALUES (19, 'Disciplinary');
INSERT INTO [dataType] ([id], [name]) VALUES (20, 'Notice Period');
INSERT INTO [dataType] ([id], [name]) VALUES (21, 'Course');
INSERT INTO [dataType] ([id], [name]) VALUES (22, 'EHS Risk Category');
INSERT INTO [dataType] ([id], [name]) VALUES (23, 'Benefit');
INSERT INTO [dataType] ([id], [name]) VALUES (24, 'Absence Event');
INSERT INTO [dataType] ([id], [name]) VALUES (25, 'Request Type');
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (1, 1, 'Mr', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (2, 1, 'Mrs', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (3, 1, 'Miss', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (4, 1, 'Ms', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (5, 1, 'Dr', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (6, 2, 'Single', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (7, 2, 'Married', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (8, 2, 'Divorced', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (9, 2, 'Widowed', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (10, 3, 'Manager', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (11, 3, 'Administrator', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (12, 3, 'Operative', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (13, 4, 'Sickness', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (14, 4, 'Medical Appointment', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (15, 4, 'Family Emergency', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (16, 4, 'Unauthorised', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (17, 5, 'White', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (18, 5, 'Mixed', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (19, 5, 'Asian', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (20, 5, 'Black', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (21, 5, 'Other', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (22, 6, 'None', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (23, 6, 'Christian', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (24, 6, 'Muslim', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (25, 6, 'Hindu', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (26, 6, 'Jewish', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (27, 6, 'Other', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (28, 7, 'Spouse', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (29, 7, 'Partner', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (30, 7, 'Parent', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (31, 7, 'Sibling', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (32, 7, 'Friend', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (33, 8, 'British', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (34, 8, 'Irish', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (35, 8, 'Other', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (36, 9, 'Home', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (37, 9, 'Work', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (38, 10, 'Weekly', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (39, 10, 'Monthly', 1, 1);
-- the attendance categories Holiday and Absence are 68 and 69: the payroll link (009) and the bank holidays (005) name them by id
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (68, 11, 'Holiday', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (69, 11, 'Absence', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (42, 11, 'Training', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (43, 12, 'All', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (44, 12, 'Head Office', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (45, 12, 'Branch Office', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (46, 13, 'Administration', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (47, 13, 'Sales', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (48, 13, 'Production', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (49, 14, 'General', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (50, 14, 'Appraisal', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (51, 15, 'Letter', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (52, 15, 'Contract', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (53, 16, 'New Starter', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (54, 16, 'Promotion', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (55, 16, 'Transfer', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (56, 17, 'Doctor', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (57, 17, 'Dentist', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (58, 18, 'Resignation', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (59, 18, 'Retirement', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (60, 18, 'Dismissal', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (61, 19, 'Verbal Warning', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (62, 19, 'Written Warning', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (63, 19, 'Final Written Warning', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (64, 19, 'Dismissal', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (65, 20, 'One Week', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (66, 20, 'One Month', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (67, 21, 'First Aid', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (40, 21, 'Health and Safety', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (41, 22, 'Fire', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (70, 22, 'Manual Handling', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (71, 23, 'Company Car', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (72, 23, 'Health Insurance', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (73, 24, 'Trigger Point', 1, 1);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (74, 25, 'Holiday Request', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (75, 25, 'Employee Details', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (76, 25, 'Employee Contact Details', 1, 0);
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (77, 25, 'Emergency Contact', 1, 0);
-- the holiday reason the dashboards, the holiday grids and the desktop's reports find bank holidays by (by name)
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (78, 4, 'Bank Holiday', 1, 0);
-- the disciplinary outcome a new disciplinary starts with (the start form looks it up by name)
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (79, 19, 'Unknown', 1, 0);
-- the holiday reason for ordinary holidays (the web's holiday pages look it up by name; the desktop offers the reasons marked holiday)
INSERT INTO [dataOption] ([id], [typeid], [name], [inuse], [candelete]) VALUES (80, 4, 'Annual Leave', 1, 1);

-- option properties: absence reasons (Bradford factor, sick pay) and attendance categories (planner colour, holiday);
-- the planner colour as the program stores it (Color.ToArgb: red, orange, yellow, grey, green, red, blue, green, green)
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (1, 13, 1, -65536, 1, 0, 0, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (2, 14, 0, -32768, 0, 0, 0, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (3, 15, 1, -256, 0, 0, 0, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (4, 16, 1, -8355712, 0, 0, 0, 1);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (5, 68, 0, -16711936, 0, 0, 1, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (6, 69, 0, -65536, 0, 0, 0, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (7, 42, 0, -16776961, 0, 0, 0, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (8, 78, 0, -16711936, 0, 0, 1, 0);
INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (9, 80, 0, -16711936, 0, 0, 1, 0);

-- what a login profile can restrict (System→User Profile Maintenance), by the names the programs ask for
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (1, 'Legacy.EmployeeDetails', 'Opening employees'' details from the search, home page and tasks. Read only lets the user look without changing them.', 'Employee Details');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (2, 'Legacy.NewEmployee', 'Adding new employees.', 'New Employee');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (3, 'Legacy.DeleteEmployee', 'Deleting employees.', 'Delete Employee');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (4, 'Legacy.Attendance', 'The company attendance page and adding absences for many employees at once.', 'Attendance');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (5, 'Legacy.Reports', 'The Reports menu and page.', 'Reports and Charts');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (6, 'Legacy.SystemMaintenance', 'The System menu and page: users, profiles, drop-down lists, holiday years and the other settings.', 'System Maintenance');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (7, 'Legacy.ConfigureSageLink', 'Configuring the link to the payroll program.', 'Configure Payroll Link');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (8, 'Employee.MainDetails', 'An employee''s main details: name, address, NI number, photo.', 'Main Details');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (9, 'Employee.Attendance', 'An employee''s absences and holidays.', 'Employee Attendance');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (10, 'Employee.AttendanceSummary', 'An employee''s attendance calendar and Bradford factor.', 'Attendance Summary');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (11, 'Employee.Benefits', 'An employee''s benefits.', 'Benefits');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (12, 'Employee.Documents', 'An employee''s letters and attached documents.', 'Documents');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (13, 'Employee.DisciplinaryGrievance', 'An employee''s disciplinary and grievance procedures.', 'Disciplinary / Grievance');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (14, 'Employee.EmergencyContacts', 'An employee''s emergency and medical contacts.', 'Emergency Contacts');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (15, 'Employee.JobSalary', 'An employee''s jobs and pay.', 'Job / Salary');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (16, 'Employee.NotesReminders', 'Notes and reminders kept on an employee.', 'Notes / Reminders');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (17, 'Employee.OtherDetails', 'An employee''s leaving, bank, work pattern, notice and holiday details.', 'Other Details');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (18, 'Employee.OtherProcedures', 'An employee''s procedures other than disciplinary and grievance.', 'Other Procedures');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (19, 'Employee.Qualifications', 'An employee''s qualifications.', 'Qualifications');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (20, 'Employee.Training', 'An employee''s training courses.', 'Training');
INSERT INTO [Restrictions] ([id], [name], [description], [displayName]) VALUES (21, 'Employee.VehicleDetails', 'An employee''s vehicles.', 'Vehicle Details');

-- the web's older option tables
INSERT INTO [validAbsenceReason] ([Reason], [BradfordFactor], [InUse], [Colour], [Late]) VALUES ('Sickness', 1, 1, 255, 0);
INSERT INTO [validAbsenceReason] ([Reason], [BradfordFactor], [InUse], [Colour], [Late]) VALUES ('Medical Appointment', 0, 1, 33023, 0);
INSERT INTO [validAbsenceReason] ([Reason], [BradfordFactor], [InUse], [Colour], [Late]) VALUES ('Family Emergency', 1, 1, 65535, 0);
INSERT INTO [validAbsenceReason] ([Reason], [BradfordFactor], [InUse], [Colour], [Late]) VALUES ('Unauthorised', 1, 1, 8421504, 0);

-- workflow definitions (013/014): one stage of user tasks per procedure; the desktop starts '<type>P' (Disciplinary, Grievance, New Starter, Maternity)
INSERT INTO [WFVALIDLIFECYCLE] ([LifeCycleID], [SaveName], [Description], [EntityClassification], [DeterminingAttribute], [EntityClassificationKey], [WRoles], [DRoles], [SystemProcess], [StandardProcess]) VALUES (1, 'DisciplinaryP', 'Disciplinary', '', '', '', '', '', 0, 1);
INSERT INTO [WFVALIDLIFECYCLE] ([LifeCycleID], [SaveName], [Description], [EntityClassification], [DeterminingAttribute], [EntityClassificationKey], [WRoles], [DRoles], [SystemProcess], [StandardProcess]) VALUES (2, 'New StarterP', 'New Starter', '', '', '', '', '', 0, 1);
INSERT INTO [WFVALIDLIFECYCLE] ([LifeCycleID], [SaveName], [Description], [EntityClassification], [DeterminingAttribute], [EntityClassificationKey], [WRoles], [DRoles], [SystemProcess], [StandardProcess]) VALUES (3, 'GrievanceP', 'Grievance', '', '', '', '', '', 0, 1);
INSERT INTO [WFVALIDLIFECYCLE] ([LifeCycleID], [SaveName], [Description], [EntityClassification], [DeterminingAttribute], [EntityClassificationKey], [WRoles], [DRoles], [SystemProcess], [StandardProcess]) VALUES (4, 'MaternityP', 'Maternity', '', '', '', '', '', 0, 1);
INSERT INTO [WFValidStage] ([LifeCycleID], [StageID], [Description], [ParentID], [LinkText], [LinkTag]) VALUES (1, 1, 'Disciplinary procedure', 0, '', '');
INSERT INTO [WFValidStage] ([LifeCycleID], [StageID], [Description], [ParentID], [LinkText], [LinkTag]) VALUES (2, 1, 'New starter procedure', 0, '', '');
INSERT INTO [WFValidStage] ([LifeCycleID], [StageID], [Description], [ParentID], [LinkText], [LinkTag]) VALUES (3, 1, 'Grievance procedure', 0, '', '');
INSERT INTO [WFValidStage] ([LifeCycleID], [StageID], [Description], [ParentID], [LinkText], [LinkTag]) VALUES (4, 1, 'Maternity procedure', 0, '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (1, 1, 1, 'Investigation meeting', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 6, 'DisciplinaryFormAllegation', 0, '', 0, 0, 0, 0, '1', 0, '', '', 0, 0, '1.1.1', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (1, 1, 2, 'Disciplinary hearing', 'WAITTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 4, 'ProcedureFormResponse', 0, '', 0, 0, 0, 0, '2', 0, '', '', 14, 0, '1.1.2', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (1, 1, 3, 'Confirm the outcome in writing', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 3, 'ProcedureFormPrint', 0, '', 0, 0, 0, 0, '3', 0, '', '', 0, 0, '1.1.3', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (2, 1, 1, 'Issue the contract', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 5, 'ProcedureFormInstruction', 0, '', 0, 0, 0, 0, '1', 0, '', '', 0, 0, '2.1.1', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (2, 1, 2, 'Induction', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 1, 'ProcedureFormNotes', 0, '', 0, 0, 0, 0, '2', 0, '', '', 0, 0, '2.1.2', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (3, 1, 1, 'Grievance meeting', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 1, 'ProcedureFormNotes', 0, '', 0, 0, 0, 0, '1', 0, '', '', 0, 0, '3.1.1', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (3, 1, 2, 'Confirm the decision in writing', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 3, 'ProcedureFormPrint', 0, '', 0, 0, 0, 0, '2', 0, '', '', 0, 0, '3.1.2', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (4, 1, 1, 'Confirm the leave dates', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 1, 'ProcedureFormNotes', 0, '', 0, 0, 0, 0, '1', 0, '', '', 0, 0, '4.1.1', 0, '', '', '', '');
INSERT INTO [WFValidTask] ([LifeCycleID], [StageID], [TaskID], [Description], [Program], [ParentID], [Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary], [Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Key], [ShowHelpInDialog], [WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask], [ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES (4, 1, 2, 'Plan the return to work', 'USERTASK', 0, 1, 0, 0, NULL, '', 0, 0, '', '', '', '', 1, 'ProcedureFormNotes', 0, '', 0, 0, 0, 0, '2', 0, '', '', 0, 0, '4.1.2', 0, '', '', '', '');

-- query tool (008): field definitions, join keys and value lists
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE', '', 0, '', 'Employee', '', 'Employee details', '', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE.EMPLOYEEID', 'EMPLOYEE', 1, 'employee.employeeID', 'Employee ID', '', 'Employee reference', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE.SURNAME', 'EMPLOYEE', 2, 'employee.surname', 'Surname', '', 'Surname', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE.FORENAME', 'EMPLOYEE', 3, 'employee.forename', 'Forename', '', 'Forename', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE.GENDER', 'EMPLOYEE', 4, 'employee.gender', 'Gender', 'GENDER', 'Gender', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEE.STARTDATE', 'EMPLOYEE', 5, 'employee.startDate', 'Start date', '', 'Date employed', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEEJOB', '', 0, '', 'Job', '', 'Job history', '', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEEJOB.STARTDATE', 'EMPLOYEEJOB', 1, 'employeeJob.startDate', 'Job start date', '', 'Job start date', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersDefs] ([ItemID], [ParentID], [DisplayOrder], [DBName], [DisplayName], [ValidList], [Description], [KeyName], [Hidden], [System], [ReadOnly]) VALUES ('EMPLOYEEJOB.BASICPAY', 'EMPLOYEEJOB', 2, 'employeeJob.basicPay', 'Basic pay', '', 'Basic pay', 'EMPID', 0, 1, 1);
INSERT INTO [SimplyAnswersKeys] ([keyname], [seq], [dbfield]) VALUES ('EMPID', 1, 'employee.id');
INSERT INTO [SimplyAnswersKeys] ([keyname], [seq], [dbfield]) VALUES ('EMPID', 2, 'employeeJob.calrinixID');
INSERT INTO [validlists] ([keyfield], [option], [value], [InUse], [SystemList], [NumericOnly], [DisplayOrder]) VALUES ('GENDER', 'Female', 'False', 1, 1, 1, 1);
INSERT INTO [validlists] ([keyfield], [option], [value], [InUse], [SystemList], [NumericOnly], [DisplayOrder]) VALUES ('GENDER', 'Male', 'True', 1, 1, 1, 2);
-- the holiday request templates the web app looks up (category: the 'Holiday Request' option 74): the request sent to the
-- employee's request group (EmailType.SendHolidayRequest 5: {0} name, {1} request, {2} days remaining, {3} entitlement) and
-- the status sent back (EmailType.HolidayRequestStatus_6 6: {0} start, {1} end, {2} status)
INSERT INTO [EmailTemplates] ([id], [emailType], [requestCategoryID], [subjectText], [bodyText], [showChangeDetails]) VALUES (1, 5, 74, 'Holiday request', 'Employersafe Self Service' || char(13, 10, 13, 10) || '{0} has requested a holiday.' || char(13, 10) || '{1}' || char(13, 10) || 'Days remaining: {2} of {3}', 0);
INSERT INTO [EmailTemplates] ([id], [emailType], [requestCategoryID], [subjectText], [bodyText], [showChangeDetails]) VALUES (2, 6, 74, 'Holiday request status', 'Employersafe Self Service' || char(13, 10, 13, 10) || 'Your holiday from {0} to {1} is {2}.', 0);
