/*
 * Exposes the IUsers database class, built over either a supplied or a newly created clsBaseDB.
 */
using System.Data.SqlClient;
using DataAccess.Common;

namespace DataAccess.IUsers
{
    public class clsIUsersDB : clsIUsersDB_Base
    {
        internal clsIUsersDB( clsBaseDB db ) : base( db ) {}
        public clsIUsersDB() : base( new clsBaseDB() ) {}
    }
}
