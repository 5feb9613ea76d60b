-- For database/schema.sql (issue 3): what the web data layer 001/002 needs beyond the schema of today. Not run by the tests.
-- web 002 reads employee holiday years from employeeHolidayYear under both name sets (calrinixID/elasid/empid,
-- Name/YearNo) and writes them through the legacy name EmployeeHolidayYears: one table, the legacy name a view on it
ALTER TABLE [employeeHolidayYear] ADD [empid] INTEGER;
ALTER TABLE [employeeHolidayYear] ADD [YearNo] VARCHAR(255) COLLATE NOCASE;
ALTER TABLE [employeeHolidayYear] ADD [BankHolidayProfile] VARCHAR(255) COLLATE NOCASE;
DROP TABLE [EmployeeHolidayYears];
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
-- 001 clsEmployeeContact lists an employee's contacts by elasid
ALTER TABLE [employeeContactDetails] ADD [elasid] INTEGER;
