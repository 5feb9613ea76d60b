using System;
using Calrinix.Ado;

namespace Calrinix.Data.Abstractors
{
    /// <summary>
    /// Program Options is a table with <c>string</c> option name followed by <c>string</c> value pairs.
    /// This class abstracts that table, so database developers do not need to know the table's name or
    /// field names.  The program options table contents should correspond to the program options that a
    /// specific window calls the 'Program Options', which is available from the Menu at the top left
    /// corner of the window under the 'Tools' main menu item.
    /// To use this class, simply call the static methods provided.  Example:
    /// 
    /// // Program Option Examples:
    /// // Option Setter:
    /// ProgramOptions.SetOptionValue("ONLY RECEPTION SHARES ACCESSION NUMBERS", OnlyReception.Checked, currentConnection.ConnectionString);
    /// 
    /// // Option Getter:
    /// if (bool.Parse((string)ProgramOptions.GetOptionValue("ONLY RECEPTION SHARES ACCESSION NUMBERS", currentConnection.ConnectionString).getOptionValue())) {
    ///     OnlyReception.Checked = true;
    /// } else {
    ///     OnlyReception.Checked = false;
    /// }
    /// 
    /// NOTE: Program option values are limited to a length of 255 characters.
    /// If you need to store more, consider breaking it up into multiples, like: "OPTIONNAME1", "OPTIONNAME2", "OPTIONNAME3"...
    /// Then use those option names to retrieve the object and concatenate the value in your code.
    /// </summary>
    public static class ProgramOptions
    {
        /// <summary>
        /// Returns the value of the option, if it exists, or null if it doesn't.
        /// Note: if <c>null</c> is returned, then no option exists.  If any value
        /// (including String.Empty <c>""</c>) is returned, the option does exist,
        /// but just doesn't have a value of anything yet.
        /// 
        /// If the option doesn't exist yet, this method can be passed the dsn as a convenience.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="dsn">Databse connection string</param>
        /// <returns>The option with name OptionName, or null if not found.</returns>
        public static ProgramOptionsData GetOptionValue(string OptionName, string dsn)
        {
            // Empty strings are rejected with ArgumentNullException as well as null.
            if (string.IsNullOrEmpty(OptionName)) { throw new ArgumentNullException("OptionName"); }
            if (string.IsNullOrEmpty(dsn)) { throw new ArgumentNullException("dsn"); }

            // Every call builds its own connection manager from dsn; nothing is cached between
            // calls.
            AdoConnectionManager manager = new AdoConnectionManager(dsn, 0);
            ProgramOptionsManagerData pomd = new ProgramOptionsManagerData();
            pomd.setProgramOptionsManagerAdo(manager.getProgramOptionsManagerAdo());

            ProgramOptionsData pod = pomd.getProgramOption(OptionName);
            if (null == pod) {
                return null;
            } else {
                return pod;
            }
        }

        /// <summary>
        /// Returns the string value of the option, if it exists, or null if it doesn't.
        /// Note: if <c>null</c> is returned, then no option exists.  If any value
        /// (including String.Empty <c>""</c>) is returned, the option does exist,
        /// but just doesn't have a value of anything yet.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="dsn">Databse connection string</param>
        /// <returns>The option with name OptionName, or null if not found.</returns>
        public static string GetStringOptionValue(string OptionName, string dsn)
        {
            ProgramOptionsData pod = GetOptionValue(OptionName, dsn);
            if (null == pod) { return null; }
            return pod.getOptionValue();
        }

        /// <summary>
        /// Returns the value of the option as an integer if it exists.
        /// Returns 0 otherwise.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="dsn">Databse connection string</param>
        /// <returns>The option with name OptionName, or 0 if not found.</returns>
        public static int GetIntegerOptionValue(string OptionName, string dsn)
        {
            // A missing option and a non-numeric value both give 0, so 0 cannot tell them apart.
            // For example, "12" gives 12, while "3.5" and "abc" give 0.
            ProgramOptionsData pod = GetOptionValue(OptionName, dsn);
            if (null == pod) { return 0; }
            int polongval;
            if (int.TryParse(pod.getOptionValue(), out polongval)) {
                return polongval;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Returns the boolean value of the given option name.  Typically, this method is used
        /// to read 'off/on' checkbox type program options.  If this method cannot find the option
        /// name or it's not parsible, it will return <c>false</c>
        /// </summary>
        /// <param name="OptionName">Option Name</param>
        public static bool GetBooleanOptionValue(string OptionName, string dsn)
        {
            ProgramOptionsData pod = GetOptionValue(OptionName, dsn);
            if (null == pod) { return false; }
            // Case and surrounding whitespace are ignored, so " ON " and "-1" give true. "off", ""
            // and any other text give false.
            switch ((pod.getOptionValue() ?? "").Trim().ToLower()) {
                case "yes": case "on": case "true": case "1": case "-1":    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets a boolean value based off/on option name to ON or OFF with the corresponding value.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="dsn">Databse connection string</param>
        public static void SetBooleanOptionValue(string OptionName, bool NewOptionValue, string dsn)
        {
            // Writes "on" or "off", and GetBooleanOptionValue reads both.
            SetOptionValue(OptionName, NewOptionValue ? "on" : "off", dsn);
        }

        /// <summary>
        /// Sets a program option with the given name and value.  If the option already exists,
        /// then it's value is replaced with the one passed in.  If it doesn't exist, the method
        /// will create it.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="NewOptionValue">New value to set the program option to</param>
        /// <param name="dsn">Databse connection string</param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if NewOptionValue is longer than 255 characters</exception>
        /// <exception cref="ArgumentNullException">Thrown if OptionName is null or empty</exception>
        /// <exception cref="ArgumentNullException">Thrown if dsn is null or empty</exception>
        public static void SetOptionValue(string OptionName, string NewOptionValue, string dsn)
        {
            // The length check runs before the name and dsn checks and counts characters. A null
            // value passes and is stored as given.
            if (NewOptionValue != null && NewOptionValue.Length > 255) { throw new ArgumentOutOfRangeException("NewOptionValue", "Parameter NewOptionValue was " + NewOptionValue.Length + " bytes. Maximum allowable size is 255 bytes."); }
            if (string.IsNullOrEmpty(OptionName)) { throw new ArgumentNullException("OptionName"); }
            if (string.IsNullOrEmpty(dsn)) { throw new ArgumentNullException("dsn"); }

            AdoConnectionManager manager = new AdoConnectionManager(dsn, 0);
            ProgramOptionsManagerData pomd = new ProgramOptionsManagerData();
            pomd.setProgramOptionsManagerAdo(manager.getProgramOptionsManagerAdo());

            ProgramOptionsData pod = pomd.getProgramOption(OptionName);
            // A missing option is created; otherwise the existing row is updated. The lookup and
            // the write are separate calls through pomd.
            if (null == pod) {
                // create it then
                pod = new ProgramOptionsData();
                pod.setOptionName(OptionName);
                pod.setOptionValue(NewOptionValue);
                pomd.save(ref pod);
                return;
            }
  
            pod.setOptionValue(NewOptionValue);
            pomd.update(pod);
        }

        /// <summary>
        /// Same as <see cref="SetOptionValue(string, string, string)"/>, but simply
        /// converts the passed in object value into a string representation.
        /// </summary>
        /// <param name="OptionName">Case-insensitive name of program option to find, eg "Wireless Scanner Gun Present"</param>
        /// <param name="opt">The object to convert into a string and store as a program option</param>
        /// <param name="dsn">Databse connection string</param>
        public static void SetOptionValue(string OptionName, object opt, string dsn)
        {
            // null is stored as "" rather than null, so the option then exists with an empty
            // value. A string argument, a null literal included, binds to the string overload
            // instead, so only non-string values reach this one.
            SetOptionValue(OptionName, (opt ?? "").ToString(), dsn);
        }
    }
}
