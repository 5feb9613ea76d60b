/*
 * Declares the data contract for FTP settings records, fetched by id and inserted, updated or
 * deleted, with no list method.
 */
using System.Data;

namespace Calrinix.Data.Interfaces
{
	public interface IFtpSettingsManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

        FtpSettingsData getFtpSettings(long id);

		bool save(ref FtpSettingsData data);
		bool update(FtpSettingsData data);
		bool delete(long id);
	}
}
