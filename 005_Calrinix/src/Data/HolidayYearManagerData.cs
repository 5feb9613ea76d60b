using System;
using System.Collections;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;

namespace Calrinix.Data
{
    /// <summary>
    /// Holiday Year Manager class.
    /// </summary>
    public class HolidayYearManagerData
    {
        #region Class Members

        /// <summary>
        /// Every method checks this adapter first and returns a fixed fallback when it is unset.
        /// </summary>
        private IHolidayYearManagerAdo mAdo = null;

        #endregion

        #region Constructors

        public HolidayYearManagerData() { }

        #endregion

        #region Getters and Setters

        public void setHolidayYearManagerAdo(IHolidayYearManagerAdo m)
        {
            mAdo = m;
        }

        public IHolidayYearManagerAdo getHolidayYearManagerAdo()
        {
            return mAdo;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets a HolidayYearData object from the database with the passed id.
        /// </summary>
        /// <param name="id">The id of the holiday year.</param>
        /// <returns>A HolidayYearData object containing the found holiday year data.</returns>
        public HolidayYearData getHolidayYear(long id)
        {
            // Without an adapter the result is null, the same as when no year is found.
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().getHolidayYear(id);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a HolidayYearData object from the database containing the passed date.
        /// </summary>
        /// <param name="date">The date contained within the holiday year.</param>
        /// <returns>A HolidayYearData object containing the found holiday year data.</returns>
        public HolidayYearData getHolidayYear(DateTime date)
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().getHolidayYear(date);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets an ArrayList of HolidayYearData objects from the database.
        /// </summary>
        /// <returns>An ArrayList of HolidayYearData objects.</returns>
        public ArrayList getHolidayYearList()
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().getHolidayYearList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets an ArrayList for every holiday year which the specified employee has a contract in.
        /// </summary>
        /// <param name="employeeID">The employee id.</param>
        /// <returns>An ArrayList of HolidayYearData objects.</returns>
        public ArrayList getEmployeeYears(long employeeID)
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().getEmployeeYears(employeeID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets an ArrayList for every holiday year where the specified employee does not have a contract in.
        /// </summary>
        /// <param name="employeeID">The employee id.</param>
        /// <returns>An ArrayList of HolidayYearData objects.</returns>
        public ArrayList getNewEmployeeYears(long employeeID)
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().getNewEmployeeYears(employeeID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns whether the holiday year date range conflicts with another year.
        /// </summary>
        /// <param name="data">The holiday year details.</param>
        /// <returns>
        /// True indicates a date conflict.
        /// False indicated no date conflict.
        /// </returns>
        public bool dateConflict(HolidayYearData data)
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().dateConflict(data);
            }
            else
            {
                // With no adapter a conflict is reported, so callers that test first will refuse
                // to save.
                return true;
            }
        }

        /// <summary>
        /// Returns whether the holiday year name is unique within the set of years.
        /// </summary>
        /// <param name="id">The holiday year id to exclude from the test.</param>
        /// <param name="name">The holiday year name.</param>
        /// <returns>True if the name is unique, otherwise false.</returns>
        public bool isUnique(long id, string name)
        {
            if (getHolidayYearManagerAdo() != null)
            {
                return getHolidayYearManagerAdo().isUnique(id, name);
            }
            else
            {
                // With no adapter every name counts as not unique.
                return false;
            }
        }

        /// <summary>
        /// Inserts a holiday year into the database.
        /// </summary>
        /// <param name="data">The holiday year to be saved.  The data is passed in via
        /// call be reference to allow the calling function the opportunity to check
        /// the added data.</param>
        /// <returns>A boolean value indicating the success or failure of the save
        /// function call.</returns>
        public bool save(ref HolidayYearData data)
        {
            // Without an adapter nothing is validated or saved and false is returned. Invalid data
            // throws from validateData before the adapter is called.
            bool success = false;
            if (getHolidayYearManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    success = getHolidayYearManagerAdo().save(ref data);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }

            return success;
        }

        /// <summary>
        /// Updates a holiday year within the database.
        /// </summary>
        /// <param name="data">The holiday year to be updated.</param>
        /// <returns>A boolean value indicating the success or failure of the update
        /// function call.</returns>
        public bool update(HolidayYearData data)
        {
            // Runs the same validation as save. The year's own id is passed to isUnique, so
            // keeping its name does not fail the check.
            bool success = false;
            if (getHolidayYearManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    success = getHolidayYearManagerAdo().update(data);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }

            return success;
        }

        /// <summary>
        /// Deletes the passed holiday year from the database.
        /// </summary>
        /// <param name="id">The id of the holiday year to be deleted.</param>
        /// <returns>A boolean value indicating the success or failure of the delete
        /// function call.</returns>
        public bool delete(long id)
        {
            bool success = false;
            if (getHolidayYearManagerAdo() != null)
            {
                try
                {
                    success = getHolidayYearManagerAdo().delete(id);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }

            return success;
        }

        /// <summary>
        /// Checks run in order and the first failure throws: null object, empty name, name not
        /// unique apart from this id, a start or end date equal to DateTime.MinValue, end before
        /// start, and overlap with another year. An equal start and end is allowed. The method
        /// never returns false.
        /// </summary>
        private bool validateData(HolidayYearData data)
        {
            bool valid = true;

            if (data != null)
            {
                string name = data.getName();
                if (name.Length == 0)
                {
                    throw new ArgumentException("The Name cannot be blank.", "Name");
                }
                if (!isUnique(data.getID(), name))
                {
                    throw new ArgumentException("The Name must be unique.", "Name");
                }

                DateTime startDate = data.getStartDate();
                // DateTime.MinValue is what an unset date looks like here, so it counts as blank.
                if (startDate == DateTime.MinValue)
                {
                    throw new ArgumentException("The date cannot be blank.", "Start Date");
                }

                DateTime endDate = data.getEndDate();
                if (endDate == DateTime.MinValue)
                {
                    throw new ArgumentException("The date cannot be blank.", "End Date");
                }

                if (endDate < startDate)
                {
                    throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
                }

                // This exception is a plain Exception, not an ArgumentException like the others,
                // so catch blocks filtering on ArgumentException will not see it.
                if (dateConflict(data))
                {
                    throw new Exception("The date range for the year cannot overlap another year.");
                }
            }
            else
            {
                throw new ArgumentException("The object cannot be null.");
            }

            return valid;
        }

        /// <summary>
        /// Imports statutory holidays from BankHolidays.dat in the entry assembly's folder. Each
        /// line is name,date. Lines that do not split into exactly two fields are skipped,
        /// including names that contain a comma. A missing file or an unparsable date throws and
        /// stops the import at that line.
        /// </summary>
        public static void CheckBankHolidays(string dsn)
        {
            AdoConnectionManager cm = new AdoConnectionManager(dsn, 0);

            string fileDir = "";
            fileDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            string fileName = System.IO.Path.Combine(fileDir, "BankHolidays.dat");


            using (System.IO.FileStream fs = System.IO.File.OpenRead(fileName))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(fs);

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    string[] data;
                    if ((data = line.Split(new string[] { "," }, StringSplitOptions.None)).Length == 2)
                    {
                        string name = data[0];
                        // DateTime.Parse uses the current culture, so the file's date format must
                        // match the machine's settings.
                        DateTime dt = DateTime.Parse(data[1]);

                        // New managers are made for every line, but they all share the one
                        // connection manager cm.
                        HolidayStatutoryManagerData hsdm = new HolidayStatutoryManagerData();
                        HolidayYearManagerData hydm = new HolidayYearManagerData();

                        hsdm.setHolidayStatutoryManagerAdo(cm.getHolidayStatutoryManagerAdo());
                        hydm.setHolidayYearManagerAdo(cm.getHolidayYearManagerAdo());

                        // Save the bank holiday if it doesn't exist already.
                        if (hsdm.getHolidayStatutoryList(dt, dt).Count == 0)
                        {
                            // Ensure there is a year defined for the bank holiday, else create one.
                            HolidayYearData hydata = hydm.getHolidayYear(dt);
                            // Reached only when no statutory holiday exists on that date. The
                            // holiday is still saved below whether or not a year is found or
                            // created.
                            if (hydata == null)
                            {
                                // Add a year that contains the date the bank holiday resides.
                                ArrayList al = hydm.getHolidayYearList();
                                // al is null only when there is no adapter. In that case no year
                                // is created.
                                if (al != null)
                                {
                                    HolidayYearData prevYear = null;
                                    HolidayYearData year = new HolidayYearData();
                                    if (al.Count > 0)
                                    {
                                        // The last entry of the year list is used as the template
                                        // for the new year's start and end day and month.
                                        prevYear = (HolidayYearData)al[al.Count - 1];
                                    }
                                    if (prevYear != null)
                                    {
                                        // The new year takes the template's start day and month in
                                        // the holiday's calendar year, or the calendar year before
                                        // when the holiday falls before that day and month. For
                                        // example, a template running April 1 to March 31 gives
                                        // April 1 of the start year through March 31 of the
                                        // following year.
                                        int startYear = dt.Year;
                                        if (dt < new DateTime(dt.Year, prevYear.getStartDate().Month, prevYear.getStartDate().Day))
                                        {
                                            startYear = dt.Year - 1;
                                        }
                                        year.setName(startYear.ToString());
                                        year.setStartDate(new DateTime(startYear, prevYear.getStartDate().Month, prevYear.getStartDate().Day));
                                        // A template starting in January is taken to end in the
                                        // same calendar year. Any other start month ends in the
                                        // next year.
                                        if (prevYear.getStartDate().Month == 1)
                                        {
                                            year.setEndDate(new DateTime(startYear, prevYear.getEndDate().Month, prevYear.getEndDate().Day));
                                        }
                                        else
                                        {
                                            year.setEndDate(new DateTime(startYear + 1, prevYear.getEndDate().Month, prevYear.getEndDate().Day));
                                        }
                                        // The year is created only when it overlaps no other year
                                        // and its name is free. Otherwise no year is added and the
                                        // import goes on. save validates again and would throw on
                                        // the same failures.
                                        if (!hydm.dateConflict(year) && hydm.isUnique(year.getID(), year.getName()))
                                        {
                                            hydm.save(ref year);
                                        }
                                    }
                                    else
                                    {
                                        // With no years defined at all, a calendar year named
                                        // after the holiday's year is created.
                                        year.setName(dt.Year.ToString());
                                        year.setStartDate(new DateTime(dt.Year, 1, 1));
                                        year.setEndDate(new DateTime(dt.Year, 12, 31));
                                        hydm.save(ref year);
                                    }
                                }
                            }

                            // Save the bank holiday
                            HolidayStatutoryData hsdata = new HolidayStatutoryData();
                            // A statutory holiday is stored as a single day with start and end
                            // both set to the parsed date and a duration of 0.
                            hsdata.setName(name);
                            hsdata.setStartDate(dt);
                            hsdata.setEndDate(dt);
                            hsdata.setDuration(0);
                            hsdata.setCategoryID(68);
                            hsdata.setReasonID(83);
                            // The holiday is saved only if it does not conflict with an existing
                            // one.
                            if (!hsdm.dateConflict(hsdata))
                            {
                                hsdm.save(ref hsdata);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
