/*
 * Declares the data contract for option records, with absence, holiday and type-filtered lists,
 * in-use and per-type existence checks, a lookup by name, and insert, update and delete.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IOptionManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		OptionData getOption(long id);
        ArrayList getAbsenceOptionList(bool all);
        ArrayList getHolidayOptionList(bool all);
        ArrayList getOptionList();
        /// <summary>
        /// One overload takes an array of DataOptionType values; the next takes a single type and
        /// adds a nameOrder flag.
        /// </summary>
        ArrayList getOptionList(Enums.DataOptionType[] types, bool all);
        ArrayList getOptionList(Enums.DataOptionType typeID, bool all, bool nameOrder);
        bool isOptionBeingUsed(long id);
        /// <summary>
        /// Takes the whole OptionData record rather than an id or type.
        /// </summary>
        bool existsForType(OptionData data);

        bool save(ref OptionData data);
		bool update(OptionData data);
		bool delete(long id);
        OptionData getOptionFromName(string name);
	}
}
