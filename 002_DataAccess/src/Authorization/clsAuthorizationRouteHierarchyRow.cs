/*
 * Concrete row type that adds no members to its abstract base.
 */
using DataAccess.Common;

namespace DataAccess.Authorization
{
	public class clsAuthorizationRouteHierarchyRow : clsAuthorizationRouteHierarchyRow_Base 
	{
	}
}
