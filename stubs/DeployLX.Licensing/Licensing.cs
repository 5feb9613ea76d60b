// Stand-in for the DeployLX.Licensing.v3 licensing library (no registry serves it): only the members
// the desktop program calls. It holds no keys and knows no licence: SecureLicenseManager.Validate
// always refuses with NoLicenseException, so nothing passes the program's licence check.
using System;
using System.IO;

namespace DeployLX.Licensing.v3
{
    /// <summary>Thrown by SecureLicenseManager.Validate when no valid licence is available.</summary>
    public class NoLicenseException : SecureLicenseException
    {
        public NoLicenseException(string message) : base(message)
        {
        }
    }

    /// <summary>Thrown for licence files and licences that cannot be read or used.</summary>
    public class SecureLicenseException : Exception
    {
        public SecureLicenseException(string message) : base(message)
        {
        }

        public SecureLicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>The flags a serial number carries (the program reads bits 1, 2 and 4).</summary>
    [Flags]
    public enum SerialNumberFlags
    {
        None = 0
    }

    /// <summary>Support details shown to the user with licence messages.</summary>
    public class SupportInfo
    {
        public string Product;
        public string Phone;
        public string Email;
        public string Company;
    }

    /// <summary>Reads the support details a type declares; the program fills them in itself.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public class LicenseHelpAttribute : Attribute
    {
        public static SupportInfo GetSupportInfo(Type type)
        {
            return new SupportInfo();
        }
    }

    /// <summary>A licence file loaded from disk (its text is kept, nothing in it is trusted).</summary>
    public class LicenseFile
    {
        private string location;
        private string content;

        public void Load(string path)
        {
            try
            {
                content = File.ReadAllText(path);
                location = path;
            }
            catch (IOException ex)
            {
                throw new SecureLicenseException("The licence file " + path + " could not be read.", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new SecureLicenseException("The licence file " + path + " could not be read.", ex);
            }
        }
    }

    /// <summary>What a validation request carries: the licence file to look in and the support details.</summary>
    public class LicenseValidationRequestInfo
    {
        public LicenseFile LicenseFile;
        public SupportInfo SupportInfo;
    }

    /// <summary>The time a licence has left.</summary>
    public class TimeMonitor
    {
        private TimeSpan timeRemaining;

        public TimeMonitor(TimeSpan timeRemaining)
        {
            this.timeRemaining = timeRemaining;
        }

        public TimeSpan TimeRemaining
        {
            get { return timeRemaining; }
        }
    }

    /// <summary>A validated licence. The stand-in never hands one out.</summary>
    public class SecureLicense
    {
        private bool isTrial;
        private bool isUnlocked;
        private SerialNumberFlags flags;
        private TimeMonitor timeMonitor = new TimeMonitor(TimeSpan.Zero);

        public bool IsTrial
        {
            get { return isTrial; }
        }

        public bool IsUnlocked
        {
            get { return isUnlocked; }
        }

        public bool GetFlag(SerialNumberFlags flag)
        {
            return (flags & flag) == flag;
        }

        public TimeMonitor GetTimeMonitor()
        {
            return timeMonitor;
        }

        public void ClearSerialNumbersAndActivationData(bool clearTrial)
        {
            flags = SerialNumberFlags.None;
            isUnlocked = false;
            if (clearTrial)
            {
                isTrial = false;
            }
        }
    }

    /// <summary>Checks for a licence. The stand-in has no licences to find, so it always refuses.</summary>
    public static class SecureLicenseManager
    {
        public static SecureLicense Validate(object instance, Type type, LicenseValidationRequestInfo info)
        {
            throw new NoLicenseException("No licence is available for " + (info != null && info.SupportInfo != null ? info.SupportInfo.Product : "this product") + ".");
        }
    }
}
