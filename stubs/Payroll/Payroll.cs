// Stand-in for the payroll program, whose own program cannot be had here: only its set-up of a company, which makes
// the company's payroll data file that the payroll SDK stand-in (PAYSDOLib) connects to, and the record of its install
// in the registry that the payroll program's installer makes. The desktop program looks for the payroll program only
// when that key is there, then finds it by its folder and checks its file version
// (Calrinix.SageLink.Payroll.PayrollDLLRegistration).
using System;
using System.IO;
using Microsoft.Win32;

namespace Payroll
{
    public static class Program
    {
        /// <summary>Payroll.exe &lt;company data file&gt; &lt;company name&gt; &lt;user name&gt; [password]</summary>
        public static int Main(string[] args)
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Sage\Sage Payroll For Windows").Close();
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Payroll.exe <company data file> <company name> <user name> [password]");
                return 2;
            }
            if (File.Exists(args[0]))
            {
                Console.Error.WriteLine("The company data file " + args[0] + " already exists.");
                return 1;
            }
            PAYSDOLib.PayrollCompany.Create(args[0], args[1], args[2], args.Length > 3 ? args[3] : string.Empty);
            Console.WriteLine("Company " + args[1] + " set up in " + Path.GetFullPath(args[0]));
            return 0;
        }
    }
}
