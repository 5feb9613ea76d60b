using System;
using SystemSettings;
using Xunit;

namespace WebLibraries.Tests
{
    // 040 SystemSettings: the date strings clsTools makes for #date# SQL, and the role flags read from appSettings.
    public class SystemSettingsTests
    {
        [Fact]
        public void ConvertDateIsNotZeroPadded()
        {
            Assert.Equal("2024-3-5", clsTools.ConvertDate(new DateTime(2024, 3, 5)));
            Assert.Equal("2024-12-25", clsTools.ConvertDate(new DateTime(2024, 12, 25, 18, 30, 0)));
        }

        [Fact]
        public void RoleFlagIsOnOnlyForExactYes()
        {
            Assert.True(clsAppConfig.IsShowPhoneListEmployee);      // "Yes"
            Assert.False(clsAppConfig.IsShowPhoneListManager);      // "yes"
            Assert.False(clsAppConfig.IsShowPhoneListTeamLeader);   // "No"
            Assert.False(clsAppConfig.IsShowPhoneListHR);           // missing
        }
    }
}
