/*
 * OptionManagerData fronts an IOptionManagerAdo that is set through setOptionManagerAdo, forwards
 * lookups to it, and returns null or false while none is set. On top of that it builds id-to-name
 * dictionaries and searches lists already in memory. It also validates names before save and
 * update, refuses some deletes, and moves the full option list to and from XML. OptionData holds
 * one option, adding a type, a name, and in-use and deletable flags to BaseData. Static helpers
 * build a temporary manager to get an option's text, or to find the ID of the location option
 * named "all".
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;

using Calrinix.Ado;
using Calrinix.Xml;
using Calrinix.Data.Enums;
using Calrinix.Data.Report;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
    public class OptionManagerData
    {
        /// <summary>
        /// Null until setOptionManagerAdo is called; each forwarding method checks it first.
        /// </summary>
        private IOptionManagerAdo mAdo = null;

        public OptionManagerData()
        {
        }

        public void setOptionManagerAdo(IOptionManagerAdo m)
        {
            mAdo = m;
        }

        public IOptionManagerAdo getOptionManagerAdo()
        {
            return mAdo;
        }

        public OptionData getOption(long id)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getOption(id);
            }

            return null;
        }

        public OptionData getOptionFromName(String name)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getOptionFromName(name);
            }
            
            return null;
        }

        public ArrayList getAbsenceOptionList(bool all)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getAbsenceOptionList(all);
            }
            
            return null;
        }

        public ArrayList getHolidayOptionList(bool all)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getHolidayOptionList(all);
            }
            
            return null;
        }

        public ArrayList getOptionList()
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getOptionList();
            }

            return null;
        }

        /// <summary>
        /// Defaults nameOrder to true.
        /// </summary>
        public ArrayList getOptionList(DataOptionType typeID, bool all)
        {
            return getOptionList(typeID, all, true);
        }

        public ArrayList getOptionList(DataOptionType[] types, bool all)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getOptionList(types, all);
            }

            return null;
        }

        public ArrayList getOptionList(DataOptionType typeID, bool all, bool nameOrder)
        {
            if (getOptionManagerAdo() != null)
            {
                return getOptionManagerAdo().getOptionList(typeID, all, nameOrder);
            }

            return null;
        }

        /// <summary>
        /// Builds an id-to-name map from the full option list. Items that are not OptionData are
        /// skipped, and a repeated id makes Dictionary.Add throw ArgumentException. Returns null
        /// when no data access object is set.
        /// </summary>
        public Dictionary<long, String> getOptionDictionary()
        {
            ArrayList options = getOptionList();
            if (options == null) { return null; }

            Dictionary<long, String> results = new Dictionary<long, String>(options.Count);

            foreach (object o in options)
            {
                if (o is OptionData)
                {
                    OptionData option = o as OptionData;
                    results.Add(option.getID(), option.getName());
                }
            }

            return results;
        }

        /// <summary>
        /// Works like the overload above but for one type, asking for the list with both the all
        /// and nameOrder flags set to false.
        /// </summary>
        public Dictionary<long, String> getOptionDictionary(DataOptionType type)
        {
            ArrayList options = getOptionList(type, false, false);
            if (options == null) { return null; }

            Dictionary<long, String> results = new Dictionary<long, String>(options.Count);

            foreach (object o in options)
            {
                if (o is OptionData)
                {
                    OptionData option = o as OptionData;
                    results.Add(option.getID(), option.getName());
                }
            }

            return results;
        }

        /// <summary>
        /// Searches the list in order and returns a copy of the first OptionData with the id, so
        /// changing the result does not touch the list. A null list or no match gives null. The
        /// foreach casts every element to OptionData, so the list must hold only that type.
        /// </summary>
        public OptionData getOption(long id, ArrayList list)
        {
            OptionData option = null;

            if (list != null)
            {
                foreach (OptionData d in list)
                {
                    if (d.getID() == id)
                    {
                        option = new OptionData();
                        d.CopyTo(option);
                        break;
                    }
                }
            }

            return option;
        }

        /// <summary>
        /// Gives an empty string when the list is null or the id is not in it.
        /// </summary>
        public String getOptionName(long id, ArrayList list)
        {
            String name = String.Empty;
            OptionData option = getOption(id, list);
            if(option != null) { name = option.getName(); }
            return name;
        }

        /// <summary>
        /// Writes id, type, name, inUse and canDelete for every option to the file. Returns false
        /// when the option list is null or the writer does not open; exceptions are rethrown to
        /// the caller.
        /// </summary>
        public bool exportToXml(String file)
        {
            bool success = false;

            try
            {
                ArrayList options = null;
                options = getOptionList();

                if (options != null)
                {
                    XmlCalrinixDataOptionWriter writer = new XmlCalrinixDataOptionWriter(file);
                    // Elements are written only if the writer opens. success is set after
                    // closeWriter, so false means nothing was exported.
                    if (writer.openWriter())
                    {
                        foreach (OptionData option in options)
                        {
                            writer.addElement(
                                option.getID(),
                                option.getTypeID(),
                                option.getName(),
                                option.getInUse(),
                                option.getCanDelete());
                        }

                        writer.closeWriter();
                        success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return success;
        }

        /// <summary>
        /// A missing file gives an empty list rather than an error. Each element's id and typeID must
        /// parse as Int64, and inUse and canDelete as Boolean ("True" or "False" in any case). A bad value
        /// throws FormatException and stops the whole read.
        /// </summary>
        public ArrayList readFromXml(String file)
        {
            ArrayList items = new ArrayList();

            try
            {
                if (File.Exists(file))
                {
                    XmlCalrinixDataOptionParser parser = new XmlCalrinixDataOptionParser();
                    parser.getXml(file);
                    XmlNodeList nodeList = parser.getElementList();
                    
                    if (nodeList != null)
                    {
                        OptionData option;

                        foreach (XmlElement element in nodeList)
                        {
                            option = new OptionData();

                            // Because a parse error leaves the method, options already parsed from
                            // earlier elements are not returned either.
                            option.setID(Int64.Parse(parser.getID(element)));
                            option.setTypeID(Int64.Parse(parser.getTypeID(element)));
                            option.setName(parser.getName(element));
                            option.setInUse(Boolean.Parse(parser.getInUse(element)));
                            option.setCanDelete(Boolean.Parse(parser.getCanDelete(element)));

                            items.Add(option);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return items;
        }

        /// <summary>
        /// Validation runs before the data access save, so a blank or existing name throws
        /// ArgumentException and nothing is stored. The ref lets the data access layer change data,
        /// for example to set its id. Returns false only while no data access object is set.
        /// </summary>
        public bool save(ref OptionData data)
        {
            bool success = false;

            if (getOptionManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    success = getOptionManagerAdo().save(ref data);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return success;
        }

        /// <summary>
        /// Applies the same blank and existsForType checks as save, then forwards the update.
        /// </summary>
        public bool update(OptionData data)
        {
            bool success = false;

            if (getOptionManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    success = getOptionManagerAdo().update(data);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return success;
        }

        /// <summary>
        /// Runs its checks in order: an option with canDelete false is refused first, then one
        /// still assigned to a record. Either case throws an Exception whose message states the
        /// reason, and the delete runs only if both checks pass.
        /// </summary>
        public bool delete(long id)
        {
            bool success = false;

            if (getOptionManagerAdo() != null)
            {
                try
                {
                    OptionData option = getOption(id);

                    if (!option.getCanDelete())
                    {
                        throw new Exception("This is a system option and cannot be deleted.");
                    }

                    if (getOptionManagerAdo().isOptionBeingUsed(id))
                    {
                        throw new Exception("The option has been assigned to a record and cannot be deleted.");
                    }
                    
                    success = getOptionManagerAdo().delete(id);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return success;
        }

        /// <summary>
        /// The callers call this only after confirming the data access object is set, because the
        /// duplicate check uses it. Problems are thrown rather than returned, so when it returns
        /// the result is always true.
        /// </summary>
        private bool validateData(OptionData data)
        {
            bool valid = true;

            if (data != null)
            {
                if (data.getName().Length == 0)
                {
                    throw new ArgumentException("The value cannot be blank.", "Name");
                }
                if (getOptionManagerAdo().existsForType(data))
                {
                    throw new ArgumentException("The option already exists for this type.", "Name");
                }
            }
            else
            {
                throw new ArgumentException("The object cannot be null.");
            }

            return valid;
        }

        #region Static functions

        /// <summary>
        /// Builds a temporary manager from the connection manager's option data access. A missing
        /// option gives an empty string. A NullReferenceException, such as one from a null ado,
        /// gives "unknown".
        /// </summary>
        public static string GetOptionTextSafely(long optionID, AdoConnectionManager ado)
        {
            try
            {
                OptionManagerData optionManager = new OptionManagerData();
                optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
                OptionData optionData = optionManager.getOption(optionID);
                return optionData == null ? string.Empty : optionData.getName();
            }
            catch (NullReferenceException)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Unlike the overload above, a null manager throws ArgumentNullException instead of
        /// returning "unknown".
        /// </summary>
        public static string GetOptionTextSafely(long optionID, OptionManagerData optionManager)
        {
            if (optionManager == null)
                throw new ArgumentNullException("optionManager");

            try
            {
                OptionData optionData = optionManager.getOption(optionID);
                return optionData == null ? string.Empty : optionData.getName();
            }
            catch (NullReferenceException)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Returns the ID of the first location option whose name equals "all" in any case, so
        /// "All" and "ALL" both match. The location list is requested with the all flag set to
        /// true. Returns 0 for a null or empty dsn, an empty list, or no such option.
        /// </summary>
        public static long GetAllLocationDataOptionID(string dsn)
        {
            if (String.IsNullOrEmpty(dsn))
                return 0;

            var adoAccess = new Calrinix.Ado.AdoConnectionManager(dsn, (short)0);
            var optionManager = new OptionManagerData();
            optionManager.setOptionManagerAdo(adoAccess.getOptionManagerAdo());
            var optionList = Calrinix.Utils.Generics.ConvertToList<OptionData>(optionManager.getOptionList(DataOptionType.LOCATION, true));

            if (optionList != null && optionList.Count > 0)
            {
                var allOption = optionList.Find(option => option.getName().Equals("all", StringComparison.InvariantCultureIgnoreCase));

                if (allOption != null)
                    return allOption.ID;
            }

            return 0;
        }

        #endregion Static functions
    }

    /// <summary>
    /// Both flags default to true and the name to an empty string, so a new option is in use and
    /// deletable until set otherwise.
    /// </summary>
    public class OptionData : BaseData
    {
        protected long typeID = 0;
        protected string name = String.Empty;
        protected bool inUse = true;
        protected bool canDelete = true;

        public OptionData()
        {
        }

        /// <summary>
        /// Makes the option show as its name wherever it is converted to text.
        /// </summary>
        public override string ToString()
        {
            return getName();
        }

        /// <summary>
        /// Fills an existing object after the base class copies its own fields; a null target is
        /// ignored.
        /// </summary>
        public void CopyTo(OptionData data)
        {
            if (data != null)
            {
                base.CopyTo(data);
                data.setTypeID(getTypeID());
                data.setName(getName());
                data.setInUse(getInUse());
                data.setCanDelete(getCanDelete());
            }
        }

        public long getTypeID()
        {
            return typeID;
        }

        public void setTypeID(long id)
        {
            typeID = id;
        }
        
        public string getName()
        {
            return name;
        }

        public void setName(string txt)
        {
            name = txt;
        }

        public bool getInUse()
        {
            return inUse;
        }

        public void setInUse(bool b)
        {
            inUse = b;
        }

        public bool getCanDelete()
        {
            return canDelete;
        }

        public void setCanDelete(bool b)
        {
            canDelete = b;
        }
    }
}
