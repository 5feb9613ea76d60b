/*
 * Declares the data contract for logins: fetch by id or user id, list, credential check,
 * uniqueness check, reports-to list, last-login stamp, and insert, update and delete.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface ILoginManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		LoginData getLogin(long id);
		LoginData getLogin(string userID);
		ArrayList getLoginList();
        /// <summary>
        /// Takes a user id and password and returns a bool.
        /// </summary>
        bool getValidLogin(string userID, string password);
        bool isLoginUnique(string userID, long id);

        ArrayList getReportsToList(string userID);
        /// <summary>
        /// Returns nothing and takes the user id with the date to record.
        /// </summary>
        void setLastLogin(string userID, DateTime date);
        
		bool save(ref LoginData data);
		bool update(LoginData data);
		bool delete(long id);
	}
}
