using BusinessRules.Common;
using Xunit;

namespace WebLibraries.Tests
{
    // The holiday planner colours a request by comparing its status text with the status's enum name
    // (clsEmployeeHolidaysRequestSet.CreatePlannerTable); both must agree although the enum now carries the
    // web pages' other names for the same values.
    public class RequestStatusTests
    {
        [Fact]
        public void StatusTextMatchesItsEnumName()
        {
            foreach (clsRequestStatusType.Values value in new[] { clsRequestStatusType.Values.Pending, clsRequestStatusType.Values.Cancelled,
                clsRequestStatusType.Values.Authorised, clsRequestStatusType.Values.Rejected })
            {
                Assert.Equal(value.ToString(), new clsRequestStatusType(value).ToString());
            }
        }
    }
}
