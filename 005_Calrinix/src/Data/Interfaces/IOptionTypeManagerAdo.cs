/*
 * Declares a read-only data contract for option types: besides setConnection it has only a fetch
 * by id and a full list.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IOptionTypeManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		OptionTypeData getOptionType(long id);
		ArrayList getOptionTypeList();
	}
}
