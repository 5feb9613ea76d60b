/*
 * Holds one route-hierarchy row as fields behind get/set properties. RequestTypeId and
 * AuthorizationGroupsId each pair with a null flag that starts true and is cleared by assigning
 * the value, so an unset number reads as null rather than zero. The string and bool properties
 * carry no null tracking.
 */
using System.Data.SqlClient;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	public abstract class clsAuthorizationRouteHierarchyRow_Base
	{
        #region Fields
		private string _locCode; 
		
		private string _deptCode; 
		
		private int _requestTypeId; 
		/// <summary>
		/// True until RequestTypeId is assigned, since the int alone cannot tell 0 from unset.
		/// </summary>
		private bool _requestTypeIdNull = true; 
		
		private long _authorizationGroupsId; 
		private bool _authorizationGroupsIdNull = true; 
		
		private bool _authorizedByManager; 
		
		private bool _goUpManagerChain; 

		#endregion
		
		
		#region Class Properties
		
		public string LocCode
		{
			get { return _locCode; }
			set { _locCode = value; }
		}
		
		public string DeptCode
		{
			get { return _deptCode; }
			set { _deptCode = value; }
		}
		
		public int RequestTypeId
		{
			get { return _requestTypeId; }
			set 
			{
			    _requestTypeIdNull = false;			
			    _requestTypeId = value;
			}
		}
		
		public bool IsRequestTypeIdNull
		{
			get { return _requestTypeIdNull; }
			// Setting this back to true marks the value null but leaves the old stored number in
			// place.
			set { _requestTypeIdNull = value; }
		}	
		
		public long AuthorizationGroupsId
		{
			get { return _authorizationGroupsId; }
			set 
			{
			    _authorizationGroupsIdNull = false;			
			    _authorizationGroupsId = value;
			}
		}
		
		public bool IsAuthorizationGroupsIdNull
		{
			get { return _authorizationGroupsIdNull; }
			set { _authorizationGroupsIdNull = value; }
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

		#endregion
		
	}
}
