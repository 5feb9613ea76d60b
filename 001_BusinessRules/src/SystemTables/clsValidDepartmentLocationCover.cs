/*
 * Maps one department–location cover row to business objects: Initials to a clsUser, LocCode to a
 * clsValidLocation and DeptCode to a clsValidDepartment. Each getter builds a new object from the
 * stored code on every read and returns null when the row or that code is missing. Each setter
 * stores only the key taken from the given object. The class has no access modifier, so it is
 * internal to its assembly, and its only constructor leaves DataRow null.
 */
using Microsoft.VisualBasic;
using System.Data;
using DataAccess.SystemTables;
using DataAccess.Common;
using BusinessRules.Common;
using BusinessRules.Location;
using BusinessRules.IUsers;
using BusinessRules.Department;

namespace BusinessRules.SystemTables
{
    class clsValidDepartmentLocationCover : clsBusinessBase
    {


        #region Constructors 
        public clsValidDepartmentLocationCover()
        {
        }

        #endregion

        #region Attributes 
        /// Gets or sets the _IsPersisted, which defines if class exists in database
        public bool IsPersisted
        {
            get
            {
                return _IsPersisted;
            }
            set
            {
                _IsPersisted = value;
            }
        }
        private bool _IsPersisted = true;

        /// Gets or sets the DataRow
        private clsValidDepartmentLocationCoverRow _DataRow;
        private clsValidDepartmentLocationCoverRow DataRow
        {
            get
            {
                if (_DataRow != null)
                {
                    return _DataRow;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _DataRow = value;
            }
        }

        /// Gets or sets the _User
        public clsUser User
        {
            get
            {
                // A new clsUser is built from Initials on every read, so changes made to a
                // returned user are not carried back into this row. The setter copies
                // value.Username into Initials.
                if (DataRow != null && DataRow.Initials != null)
                {
                    return new clsUser(DataRow.Initials);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DataRow.Initials = value.Username;
            }
        }
        /// <summary>
        /// Gets or sets the _Location By Code
        /// </summary>
        public clsValidLocation Location
        {
            get
            {
                if (DataRow != null && DataRow.LocCode != null)
                {
                    return new clsValidLocation(DataRow.LocCode);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Like User's setter, this one reads both the row and value, so it needs a row and
                // a non-null argument.
                DataRow.LocCode = value.LocCode;
            }
        }
        /// <summary>
        /// Gets or sets the _Department By Code
        /// </summary>
        public clsValidDepartment Department
        {
            get
            {
                if (DataRow != null && DataRow.DeptCode != null)
                {
                    return new clsValidDepartment(DataRow.DeptCode);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DataRow.DeptCode = value.DeptCode;
            }
        }

        #endregion
    }
}
