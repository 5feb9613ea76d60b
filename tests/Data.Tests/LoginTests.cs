using System;
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Exceptions;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Logins, login profiles and the profile restrictions behind ApplicationData.GetPermission.
    /// </summary>
    [Collection("database")]
    public class LoginTests
    {
        private readonly AdoConnectionManager ado;
        private readonly LoginManagerData logins = new LoginManagerData();
        private readonly LoginProfileManagerData profiles = new LoginProfileManagerData();

        public LoginTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            logins.setLoginManagerAdo(ado.getLoginManagerAdo());
            profiles.setLoginProfileManagerAdo(ado.getLoginProfileManagerAdo());
        }

        private LoginProfileData Profile(string name)
        {
            LoginProfileData data = new LoginProfileData();
            data.setProfileName(name);
            Assert.True(profiles.save(ref data));
            return data;
        }

        [Fact]
        public void LoginChecksPasswordIgnoringCaseAndSpaces()
        {
            // seed: ADMIN / ADMIN
            Assert.True(ado.getLoginManagerAdo().getValidLogin("ad min", "admin"));
            Assert.False(ado.getLoginManagerAdo().getValidLogin("ADMIN", "wrong"));
        }

        [Fact]
        public void NewLoginReadsBackWithItsProfile()
        {
            LoginProfileData clerks = Profile("Clerks");
            LoginData login = new LoginData();
            login.setUserID("jbloggs");
            login.setPassword("secret");
            login.setLoginProfileID(clerks.getID());
            Assert.True(logins.save(ref login));

            LoginData read = logins.getLogin("JBLOGGS");

            Assert.Equal(login.getID(), read.getID());
            Assert.Equal("Clerks", profiles.getLoginProfile(read.getLoginProfileID()).getProfileName());
            Assert.True(ado.getLoginManagerAdo().getValidLogin("jbloggs", "SECRET"));
        }

        [Fact]
        public void UserIdMustBeUnique()
        {
            LoginData copy = new LoginData();
            copy.setUserID("admin");

            Assert.Contains("unique", Assert.Throws<ArgumentException>(() => logins.save(ref copy)).Message);
            LoginData oneill = new LoginData();
            oneill.setUserID("o'neill");
            Assert.True(logins.save(ref oneill));
            LoginData again = new LoginData();
            again.setUserID("o'neill");
            Assert.Contains("unique", Assert.Throws<ArgumentException>(() => logins.save(ref again)).Message);
        }

        [Fact]
        public void ProfileInUseOrAdminCannotBeDeleted()
        {
            Assert.Throws<LoginProfileStillInUseException>(() => profiles.delete(1));    // seed: ADMIN's profile
            LoginProfileData admin = Profile("Admin");
            Assert.Throws<AdminProfileCantBeDeletedException>(() => profiles.delete(admin.getID()));
            LoginProfileData unused = Profile("Unused");

            Assert.True(profiles.delete(unused.getID()));
            Assert.Null(profiles.getLoginProfile(unused.getID()));
        }

        [Fact]
        public void NormalisedProfilesGiveThePermissionsOfTheirOldFlags()
        {
            // through DSN CALRINIX, as the program calls it at start-up
            AdoConnectionManager dsnAdo = new AdoConnectionManager("CALRINIX", 0);
            LoginProfileManagerData dsnProfiles = new LoginProfileManagerData();
            dsnProfiles.setLoginProfileManagerAdo(dsnAdo.getLoginProfileManagerAdo());
            foreach (string key in new[] { Constants.RestrictionKeys.Legacy.Reports, Constants.RestrictionKeys.Employee.MainDetails })
            {
                RestrictionsData restriction = new RestrictionsData();
                restriction.Name = key;
                if (dsnAdo.getRestrictionsManagerAdo().getRestrictionsDetails(key) == null)
                    Assert.True(dsnAdo.getRestrictionsManagerAdo().save(ref restriction));
            }
            LoginProfileData noReports = new LoginProfileData();
            noReports.setProfileName("No reports");
            noReports.setReports(true);
            Assert.True(dsnProfiles.save(ref noReports));
            LoginManagerData dsnLogins = new LoginManagerData();
            dsnLogins.setLoginManagerAdo(dsnAdo.getLoginManagerAdo());
            LoginData user = new LoginData();
            string userID = "norep" + Guid.NewGuid().ToString("N").Substring(0, 6);
            user.setUserID(userID);
            user.setLoginProfileID(noReports.getID());
            Assert.True(dsnLogins.save(ref user));

            LoginProfileManagerData.NormaliseLoginProfileTables("CALRINIX");

            Assert.Equal(RestrictionType.NoAccess, ApplicationData.GetPermission(dsnAdo, userID, Constants.RestrictionKeys.Legacy.Reports));
            Assert.Equal(RestrictionType.Unrestricted, ApplicationData.GetPermission(dsnAdo, userID, Constants.RestrictionKeys.Employee.MainDetails));
        }
    }
}
