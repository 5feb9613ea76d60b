/*
 * Checks whether a newer release of a product is offered. It fetches an XML releases document,
 * checks that the document is really the releases page, and compares the product's advertised
 * version with the running version. If a newer version is offered, it collects that release's
 * details and mirror download addresses. All the public IsUpdateAvailable overloads fill in
 * defaults and then funnel into the six-argument one. That method calls FetchHttpDocument, then
 * GetReleaseDate, and returns a bool plus a populated UpdateDetails. Every failure path returns
 * false rather than throwing, and each is traced. RequestState and CalrinixUpdateParameters are
 * plain data holders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Calrinix.Utils.ProductUpdate
{
    #region RequestState

    /// <summary>
    /// Holds a request, its response and stream, and a read buffer of BUFFER_SIZE bytes allocated
    /// once per instance. The downloaded data starts as null until something fills it.
    /// </summary>
    public class RequestState
    {
        // This class stores the State of the request.
        private const int BUFFER_SIZE = 1024;
        public byte[] downloadedData;
        public byte[] bufferRead;
        public WebRequest request;
        public WebResponse response;
        public Stream responseStream;
        public RequestState()
        {
            bufferRead = new byte[BUFFER_SIZE];
            downloadedData = null;
            request = null;
            responseStream = null;
        }
    }

    #endregion

    #region UpdateDetails

    /// <summary>
    /// Result record filled in by IsUpdateAvailable. Each field keeps its default unless the check
    /// gets far enough to set it, so a false result can still carry partial data.
    /// </summary>
    public class UpdateDetails
    {
        public string UpdateVersion;
        public string UpdateReleaseNotesUrl;
        public DateTime? UpdateReleaseDate;
        /// <summary>
        /// Created eagerly so the mirror loop can Add to it and the final Count check needs no null
        /// test. The special-version branch replaces the whole list.
        /// </summary>
        public List<string> UpdateDownloadUrls = new List<string>();
        public string UpdateMD5Checksum;
        /// <summary>
        /// Set only when fetching the releases document throws a WebException; other failures leave
        /// it null and are only traced.
        /// </summary>
        public Exception updateException = null;
    }

    #endregion

    #region UpdateChecker

    public static class UpdateChecker
    {
        /// <summary>
        /// Templates filled in with string.Format. The product name and version are placed inside
        /// double quotes, so each lookup is an exact string match on the attribute.
        /// </summary>
        private const string XPATH_NAMED_PRODUCT = "/products/product[@name=\"{0}\"]";
        private const string XPATH_VERSIONED_INSTALLER_FOR_PRODUCT = "installer[@version=\"{0}\"]";
        private const string XPATH_INSTALLER_RELEASENOTESURL = "releasenotesurl";
        private const string XPATH_INSTALLER_MIRRORS = "mirror";

        /// <summary>
        /// Filled lazily on the first Trace call and then reused for every later message.
        /// </summary>
        private static string AssemblyName;
        private static void Trace(string message)
        {
            if (AssemblyName == null)
            {
                AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            }

            System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", AssemblyName ?? "", message));
        }


        /// <summary>
        /// Returns the whole response body as a string. The 10-second timeout bounds the wait, and
        /// NoCacheNoStore keeps a cached copy of the releases document from hiding a newer release.
        /// A null proxy leaves the request's default proxy in place. The reader, stream and
        /// response are all disposed, even if reading throws.
        /// </summary>
        private static string FetchHttpDocument(string url, IWebProxy proxy)
        {
            Trace("Requesting " + url);

            WebRequest request = WebRequest.Create(url);

            request.Timeout = 10000;
            request.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);

            if (proxy != null)
            {
                request.Proxy = proxy;
            }

            using (var response = request.GetResponse())
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (var sr = new StreamReader(responseStream))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }


        /// <summary>
        /// Uses proxy settings from ProxyOptions.GetCredentialsFromRegistry and no client ID.
        /// </summary>
        public static bool IsUpdateAvailable(bool Interactive, out UpdateDetails updateDetails)
        {
            return IsUpdateAvailable(ProxyOptions.GetCredentialsFromRegistry(), null, Interactive, out updateDetails);
        }


        public static bool IsUpdateAvailable(bool Interactive, string ClientID, out UpdateDetails updateDetails)
        {
            return IsUpdateAvailable(ProxyOptions.GetCredentialsFromRegistry(), ClientID, Interactive, out updateDetails);
        }


        public static bool IsUpdateAvailable(bool Interactive, IWebProxy proxy, out UpdateDetails updateDetails)
        {
            return IsUpdateAvailable(proxy, null, Interactive, out updateDetails);
        }


        /// <summary>
        /// Takes the name and version from Application, so the result reflects the running Windows
        /// Forms executable.
        /// </summary>
        public static bool IsUpdateAvailable(IWebProxy proxy, string ClientID, bool Interactive, out UpdateDetails updateDetails)
        {
            return IsUpdateAvailable(Application.ProductName, Application.ProductVersion, proxy, ClientID, Interactive, out updateDetails);
        }


        /// <summary>
        /// Steps run in order, and each later step needs the earlier one to have succeeded: fetch,
        /// marker check, parse, find the product, compare versions, find the installer, then read
        /// the mirrors. The heartbeat is sent only when at least one usable mirror is found.
        /// </summary>
        public static bool IsUpdateAvailable(string ProductName, string ProductVersion, System.Net.IWebProxy proxy, string ClientID, bool Interactive, out UpdateDetails updateDetails)
        {
            updateDetails = new UpdateDetails();

            try
            {


                // Read the main releases page; its address is the appSetting ProductUpdateReleasesUrl
                // (http:// or file://), the vendor's page being http://update.vendor.example/releases.xml
                string url = System.Configuration.ConfigurationManager.AppSettings["ProductUpdateReleasesUrl"] ?? "http://127.0.0.1/releases.xml";
                string xmlPage;

                try
                {
                    // Only WebException is handled here. Other exceptions, for example a malformed
                    // configured address, fall through to the outer catch, which reports them.
                    xmlPage = FetchHttpDocument(url, proxy);
                }
                catch (WebException ex)
                {
                    updateDetails.updateException = ex;
                    Trace("WebException while fetching HTTP document: " + ex.Message);
                    return false;
                }


                // A response without the expected marker text is treated as a page substituted by
                // the network rather than the releases document. Only interactive callers see a
                // dialog; otherwise the message goes to the trace output.
                if ((xmlPage != null) && (!(xmlPage.Contains("ELASPRODUCTUPDATE"))))
                {
                    string href =
                        "http://update.vendor.example";
                    string message =
                        ProductName + " just tried to check for updates, but it looks like " +
                        "your company network blocked this operation." + Environment.NewLine + Environment.NewLine + "Please contact your IT department " +
                        "and ask them to \"whitelist\" the following website:" + Environment.NewLine + href;

                    if (Interactive)
                    {
                        MessageBox.Show(message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(message);
                    }

                    return false;
                }


                // Parse the XML
                XmlDocument masterDoc = new XmlDocument();

                try
                {
                    Trace("Parsing xml document of length " + xmlPage.Length);
                    masterDoc.LoadXml(xmlPage);
                }
                catch (XmlException ex)
                {
                    Trace("XmlException caught while loading XML document: " + ex.Message + ". This is being reported to CALRINIX");
                    try
                    {
                        // If reporting throws anything other than FileNotFoundException, it
                        // escapes this catch and reaches the outer catch, which tries to report
                        // that new exception as well.
                        Calrinix.Utils.DefectHandling.ProblemReporter.ReportProblemSilent(ex, true);
                    }
                    catch (FileNotFoundException ex2)
                    {
                        Trace("DefectHandling dll can't be found: " + ex2.Message);
                    }

                    return false;
                }

                XmlElement productElement =
                    (XmlElement)masterDoc.SelectSingleNode(string.Format(XPATH_NAMED_PRODUCT, ProductName));


                if (productElement == null)
                {
                    Trace("No product found that matches '" + ProductName + "'");
                    return false;
                }

                // GetAttribute returns an empty string when the attribute is absent, so a product
                // without offerupdate="yes" is never offered an update.
                if (productElement.GetAttribute("offerupdate") != "yes")
                {
                    Trace("No update is being offered for this product");
                    return false;
                }

                string currentVersion;

                try
                {
                    if (string.IsNullOrEmpty(ProductVersion))
                    {
                        Trace("ProductVersion is null or empty");
                        return false;
                    }

                    // This version skips the releases lookup. It returns true with a fixed
                    // installer path resolved against the releases host, the current time and a
                    // fixed version, with no checksum and no heartbeat.
                    if (ProductVersion == "0.0.0.0")
                    {
                        // on the host of the releases page (the vendor's being http://update.vendor.example)
                        updateDetails.UpdateDownloadUrls = new List<string>() { new Uri(new Uri(url), "/products/employersafe/employersafe-trial-6.1.1329.2.exe").ToString() };
                        updateDetails.UpdateReleaseDate = DateTime.Now;
                        updateDetails.UpdateVersion = "9.9.9.9";
                        return true;
                    }

                    currentVersion = productElement.GetAttribute("currentversion");

                    if (string.IsNullOrEmpty(currentVersion))
                    {
                        Trace("currentversion tag in releases.xml was null or empty");
                        return false;
                    }

                    if (currentVersion == "0.0.0.0")
                    {
                        Trace("currentversion tag in releases.xml is 0.0.0.0");
                        return false;
                    }

                    Version newVersionVersion = new Version(currentVersion);


                    // Equal versions count as no update, so re-running the current release never
                    // offers itself.
                    if (newVersionVersion <= new Version(ProductVersion))
                    {



                        Trace("currentversion tag in releases.xml (" + newVersionVersion.ToString() + ") <= ProductVersion (" + ProductVersion + ")");

                        return false;
                    }
                }
                catch (Exception e)
                {


                    Trace("Exception: " + e.Message);
                    return false;
                }

                // Get the node containing the release details.
                XmlElement installerElement =
                    (XmlElement)productElement.SelectSingleNode(string.Format(XPATH_VERSIONED_INSTALLER_FOR_PRODUCT, currentVersion));

                if (installerElement == null)
                {
                    Trace("No installer element available for the latest apparently available version");
                    return false;
                }

                updateDetails.UpdateReleaseDate = GetReleaseDate(installerElement);
                // An empty string, not null, when the installer element has no md5sum attribute.
                updateDetails.UpdateMD5Checksum = installerElement.GetAttribute("md5sum");
                updateDetails.UpdateVersion = currentVersion;

                XmlElement releaseNotesUrlElement =
                    (XmlElement)installerElement.SelectSingleNode(XPATH_INSTALLER_RELEASENOTESURL);

                if (releaseNotesUrlElement != null)
                {
                    updateDetails.UpdateReleaseNotesUrl = releaseNotesUrlElement.InnerText;
                }

                XmlNodeList mirrorNodes =
                    installerElement.SelectNodes(XPATH_INSTALLER_MIRRORS);

                // SelectNodes returns an empty list rather than null when nothing matches, so no
                // mirrors simply means no URLs are added.
                foreach (XmlNode element in mirrorNodes)
                {
                    XmlElement urlElement = element as XmlElement;

                    if (urlElement != null)
                    {
                        string urlstring = urlElement.GetAttribute("url");
                        if ((!string.IsNullOrEmpty(urlstring)) && (urlstring.ToLower().StartsWith("http://")) && (urlstring.Trim().Length > 7))
                        {
                            Trace("Adding url to list: " + urlstring);
                            updateDetails.UpdateDownloadUrls.Add(urlstring);
                        }
                        else
                        {
                            Trace("url was null or empty, or didn't start with http://, or was <= 7 chars long");
                        }
                    }
                }

                // Even a newer version with an installer counts as no update unless at least one
                // mirror passed the filter.
                if (updateDetails.UpdateDownloadUrls.Count > 0)
                {
                    Trace("Found > 0 urls, returning update IS available");

                    HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("AutoUpdateAvailable", ClientID));

                    return true;
                }
                else
                {
                    Trace("Found 0 urls, no update available");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace("Caught exception: " + ex.Message + ". Reporting to CALRINIX.");

                try
                {
                    Calrinix.Utils.DefectHandling.ProblemReporter.ReportProblemSilent(ex, true);
                }
                catch (Exception ex2)
                {
                    Trace("DefectHandling dll can't be found, " + ex2.GetType().Name + " thrown: " + ex2.Message);
                }

                return false;
            }




        }

        /// <summary>
        /// Returns null instead of throwing whenever the releasedate attribute is missing or is not
        /// a three-part dash-separated numeric date.
        /// </summary>
        private static DateTime? GetReleaseDate(XmlElement installerElement)
        {
            DateTime? retVal = null;

            try
            {
                string dateString = installerElement.GetAttribute("releasedate");

                if (dateString != null)
                {
                    // A missing attribute comes back as an empty string, so this length test also
                    // covers absence. Single-digit months or days without padding give a shorter
                    // string and are rejected.
                    if (dateString.Length == 10)
                    {
                        string[] dateParts = dateString.Split(Convert.ToChar("-"));

                        if (dateParts != null && dateParts.Length == 3)
                        {
                            int year;
                            int month;
                            int day;

                            if (int.TryParse(dateParts[0], out year) && int.TryParse(dateParts[1], out month) && int.TryParse(dateParts[2], out day))
                            {
                                // The DateTime constructor throws for out-of-range parts such as
                                // month 13 or day 31 in a 30-day month; the catch leaves retVal
                                // null.
                                retVal = new DateTime(year, month, day);
                            }
                        }
                    }
                }
            }
            catch
            {
                // An unparsable date leaves the release date unset.
            }

            return retVal;
        }
    }

    /// <summary>
    /// Holds the credentials used to authenticate to a proxy.
    /// </summary>
    public struct CalrinixUpdateParameters
    {
        public NetworkCredential ProxyAuthenticationCredentials;
    }

    #endregion
}
