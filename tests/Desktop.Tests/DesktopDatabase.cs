using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Calrinix.Ado;
using Calrinix.Data;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The database behind DSN CALRINIX, as the program reaches it: the run's one (ODBCSYSINI set, as in CI) or a
    /// fresh one from database/make-db.sh in a folder of its own. Tests add rows under names of their own, so they
    /// work on a database shared with other tests.
    /// </summary>
    public class DesktopDatabase : IDisposable
    {
        private string folder;

        public DesktopDatabase()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ODBCSYSINI")))
            {
                string root = Path.GetDirectoryName(typeof(DesktopDatabase).Assembly.Location);
                while (!string.IsNullOrEmpty(root) && !File.Exists(Path.Combine(root, "database", "make-db.sh")))
                    root = Path.GetDirectoryName(root);
                if (string.IsNullOrEmpty(root))
                    throw new InvalidOperationException("database/make-db.sh not found above " + typeof(DesktopDatabase).Assembly.Location);

                // kept short: the driver cuts longer database paths
                folder = Path.Combine(Path.GetTempPath(), "cdk-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "database", "make-db.sh") + "\" \"" + folder + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process p = Process.Start(info))
                {
                    string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                        throw new InvalidOperationException("make-db.sh failed: " + output);
                }
                Environment.SetEnvironmentVariable("ODBCSYSINI", folder);
            }
            Ado = new AdoConnectionManager("CALRINIX", 0);
        }

        /// <summary>The connection manager as Main makes it for DSN CALRINIX.</summary>
        public AdoConnectionManager Ado { get; private set; }

        /// <summary>
        /// The program's ApplicationData for a logged-in user, filled as CalrinixForm fills it (ctor and
        /// getLoginProfile): user, connection, login profile, security level, department/location list.
        /// </summary>
        public ApplicationData AppData(string user)
        {
            ApplicationData appData = new ApplicationData();
            appData.setUser(user);
            appData.setAdoConnectionManager(Ado);

            LoginManagerData loginManager = new LoginManagerData();
            loginManager.setLoginManagerAdo(Ado.getLoginManagerAdo());
            LoginData login = loginManager.getLogin(user);
            LoginProfileManagerData profileManager = new LoginProfileManagerData();
            profileManager.setLoginProfileManagerAdo(Ado.getLoginProfileManagerAdo());
            LoginDepartmentLocationManagerData deptLocManager = new LoginDepartmentLocationManagerData();
            deptLocManager.setLoginDepartmentLocationManagerAdo(Ado.getLoginDepartmentLocationManagerAdo());

            appData.setLastLogin(login.getLastLogin());
            appData.setLoginProfile(profileManager.getLoginProfile(login.getLoginProfileID()));
            appData.setSecurityLevel(login.getSecurityLevel());
            appData.setDepartmentLocationList(deptLocManager.getLoginDepartmentLocationList(user));
            return appData;
        }

        public void Dispose()
        {
            if (folder != null)
            {
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }

    [CollectionDefinition("desktop")]
    public class DesktopCollection : ICollectionFixture<DesktopDatabase>
    {
    }

    /// <summary>Reaches the designer fields and handlers of the program's screens, as a user would through them.</summary>
    internal static class Screen
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                        return method.Invoke(owner, args);
                }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>A name no other test uses, so tests can share one database.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }
    }
}
