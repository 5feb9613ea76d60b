using System;
using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;
using Xunit;

namespace WebLibraries.Tests
{
    // 001 BusinessRules over the database: routing a holiday request to an authorisation group, and the
    // request's life from saved (pending) to authorised.
    public class AuthorisationTests
    {
        public AuthorisationTests()
        {
            TestDatabase.Make();
        }

        private static clsAuthorizationGroups Group(string name)
        {
            clsAuthorizationGroups group = new clsAuthorizationGroups();
            group.Name = name;
            group.Email = "approvers@127.0.0.1";
            group.Employee = new clsEmployee(TestDatabase.Manager);
            group.Update();
            return group;
        }

        [Fact]
        public void EmployeeRouteResolvesToItsGroup()
        {
            clsAuthorizationRouteEmployee route = new clsAuthorizationRouteEmployee();
            route.Employee = new clsEmployee(TestDatabase.Employee);
            route.RequestType = new clsRequestType(clsRequestType.Values.HolidayRequest);
            route.AuthorizationGroups = Group("Route approvers");
            route.AuthorizedByManager = true;
            route.Update();

            clsAuthorizationRouteEmployee resolved = new clsAuthorizationRouteEmployee(TestDatabase.Employee, (int)clsRequestType.Values.HolidayRequest);

            Assert.True(resolved.IsPersisted);
            Assert.Equal("Route approvers", resolved.AuthorizationGroups.Name);
            Assert.Equal(TestDatabase.Manager, resolved.AuthorizationGroups.Employee.Id);
            Assert.True(resolved.AuthorizedByManager);
        }

        [Fact]
        public void HolidayRequestIsSavedAuthorisedAndReadBack()
        {
            clsEmployeeHolidaysRequest request = new clsEmployeeHolidaysRequest();
            request.Employee = new clsEmployee(TestDatabase.Employee);
            request.StartDate = new DateTime(2034, 8, 14);
            request.EndDate = new DateTime(2034, 8, 18);
            request.DurationDays = 5;
            request.RequestStatusType = new clsRequestStatusType(clsRequestStatusType.Values.Pending);
            request.AuthorisationGroupsId = Group("Request approvers").Id;
            request.Note = "Summer";
            request.Update(true);

            clsEmployeeHolidaysRequest pending = new clsEmployeeHolidaysRequest(request.Id);
            Assert.True(pending.RequestStatusType.IsPending);
            pending.RequestStatusType = new clsRequestStatusType(clsRequestStatusType.Values.Authorised);
            pending.Manager = new clsEmployee(TestDatabase.Manager);
            pending.Update(false);

            clsEmployeeHolidaysRequest read = new clsEmployeeHolidaysRequest(TestDatabase.Employee, new DateTime(2034, 8, 14));
            Assert.Equal(request.Id, read.Id);
            Assert.True(read.RequestStatusType.IsAuthorised);
            Assert.Equal(TestDatabase.Manager, read.Manager.Id);
            Assert.Equal(5, read.DurationDays);
            Assert.Equal("Summer", read.Note);
        }
    }
}
