using System;
namespace DataAccess.Authorization
{

	#region clsAuthorizationRouteEmployeeRow_Base - GENERATED, DO NOT EDIT!
    public abstract class clsAuthorizationRouteEmployeeRow_Base
    {
		private System.Int64  _employeeId;
        private System.Int16  _requestTypeId;
        private System.Int64  _authorizationGroupsId;
		private bool _authorizedByManager;
        private bool _goUpManagerChain;

		private bool _employeeIdNull = true;
		private bool _requestTypeIdNull = true;
		private bool _authorizationGroupsIdNull = true;

        public clsAuthorizationRouteEmployeeRow_Base () {}

	    public System.Int64  EmployeeId
		{
			get{ return this._employeeId;} 
			set{ this._employeeIdNull = false; this._employeeId = value;}
		}

		public bool IsEmployeeIdNull
		{
			get{ return this._employeeIdNull;} 
			set{ this._employeeIdNull = value;}
		}

	    public System.Int16  RequestTypeId
		{
			get{ return this._requestTypeId;} 
			set{ this._requestTypeIdNull = false; this._requestTypeId = value;}
		}

		public bool IsRequestTypeIdNull
		{
			get{ return this._requestTypeIdNull;} 
			set{ this._requestTypeIdNull = value;}
		}

	    public System.Int64  AuthorizationGroupsId
		{
			get{ return this._authorizationGroupsId;} 
			set{ this._authorizationGroupsIdNull = false; this._authorizationGroupsId = value;}
		}

		public bool IsAuthorizationGroupsIdNull
		{
			get{ return this._authorizationGroupsIdNull;} 
			set{ this._authorizationGroupsIdNull = value;}
		}

        public bool AuthorizedByManager
        {
            get { return _authorizedByManager; }
            set { _authorizedByManager = value; }
        }

        public bool GoUpManagerChain
        {
            get { return _goUpManagerChain; }
            set { _goUpManagerChain = value; }
        }
    }
	#endregion

	public class clsAuthorizationRouteEmployeeRow : clsAuthorizationRouteEmployeeRow_Base
	{
		public clsAuthorizationRouteEmployeeRow () {}

	}
}
