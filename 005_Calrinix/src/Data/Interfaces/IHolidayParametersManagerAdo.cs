/*
 * Declares the data contract for holiday parameter records, fetched by id and inserted, updated or
 * deleted over a connection from setConnection.
 */
using System.Data;

namespace Calrinix.Data.Interfaces
{
	public interface IHolidayParametersManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		HolidayParametersData getHolidayParameters(long id);

		bool save(ref HolidayParametersData data);
		bool update(HolidayParametersData data);
		bool delete(long id);
	}
}
