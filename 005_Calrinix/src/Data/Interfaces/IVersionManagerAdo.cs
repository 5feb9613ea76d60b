/*
 * Declares a single read of version data, which takes no id, after a connection is given through
 * setConnection.
 */
using System.Data;

namespace Calrinix.Data.Interfaces
{
	public interface IVersionManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		VersionData getVersion();
	}
}
