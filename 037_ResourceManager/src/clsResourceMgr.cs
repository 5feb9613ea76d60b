/*
 * Serves images, scripts and stylesheets embedded as manifest resources in the executing assembly.
 * It can run as an HTTP handler that takes the resource name and prefix from the query string, or
 * through static helpers that load an image into an ImageResource and write it to the current
 * response. Both paths read the stream in 1024-byte chunks into a buffer that doubles when needed.
 * The handler caches responses publicly for a day unless a NoCache parameter is present, and picks
 * the content type from the extension of Res.
 */
using System;
using System.Reflection;
using System.Web;
using System.IO;
namespace ResourceManager
{
    /// <summary>
    /// Holds either image bytes with their content type or a text message. When serving, the bytes
    /// win if present; otherwise the text is written.
    /// </summary>
    public struct ImageResource
    {
        public byte[] ImageData;
        public string TextData;
        public string ContentType;
    }
    public class clsResourceMgr : IHttpHandler
    {
        public clsResourceMgr()
        {
        }

        /// <summary>
        /// Returning true lets ASP.NET reuse one instance across requests, which works because the
        /// class keeps no instance state.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// The name gets a dot between path and name unless the path already ends with one, so
        /// "Images" or "Images." with "logo.png" both give "Images.logo.png". Any exception is
        /// returned in TextData rather than thrown.
        /// </summary>
        public static ImageResource GetImageResourceData(string resourcePath, string resourceName)
        {
            ImageResource retval = new ImageResource();
            try
            {
                Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                Stream s;
                byte[] imageData;
                int position = 0;
                imageData = new byte[1024];
                int read;
                string resource = resourcePath + (resourcePath.EndsWith(".") ? "" : ".") + resourceName;
                s = a.GetManifestResourceStream(resource);

                if (s == null)
                {
                    // A missing resource is written to the response and the response is ended
                    // here, so the returned value carries only TextData.
                    retval.TextData = "Resource " + HttpUtility.HtmlEncode(resource) + " not found";
                    ServeHttpRequestForImageResource(retval);
                    return retval;
                }

                do
                {
                    // The buffer grows whenever fewer than 1024 bytes remain past position.
                    // Starting at 1024 bytes, a full first read leaves position 1024, so the
                    // buffer grows to 2048; after the next full read it grows to 4096. Reading
                    // stops at the first read that returns fewer than 1024 bytes.
                    if (imageData.Length < position + 1024)
                    {
                        byte[] newBuffer = new byte[imageData.Length * 2];
                        Array.Copy(imageData, newBuffer, imageData.Length);
                        imageData = newBuffer;
                    }
                    read = s.Read(imageData, position, 1024);
                    position += read;
                } while (read == 1024);

                // Trims the buffer to the bytes actually read, so ImageData's length equals the
                // content length.
                Array.Resize(ref imageData, position);

                // Uses the text after the last dot, so "logo.png" gives "image/png". A name with
                // no dot gives LastIndexOf of -1, so the whole name is used.
                retval.ContentType = "image/" + resourceName.Substring(resourceName.LastIndexOf(".") + 1);
                retval.ImageData = imageData;

                return retval;

            }
            catch (Exception e)
            {
                retval.ContentType = "";
                retval.ImageData = null;
                // Newlines become <br /> so the trace shows line by line when written as HTML.
                retval.TextData = "Exception: " + e.ToString().Replace(Environment.NewLine, "<br />");
                return retval;
            }
        }

        public static void ServeImageResource(string resourcePath, string resourceName)
        {
            ImageResource imageData = GetImageResourceData(resourcePath, resourceName);
            ServeHttpRequestForImageResource(imageData);
        }

        private static void ServeHttpRequestForImageResource(ImageResource resource)
        {

            // Clears buffered output first, so only this resource or message is sent. The content
            // type is set only when non-empty. Response.End stops any further output.
            HttpContext.Current.Response.Clear();

            if (!string.IsNullOrEmpty(resource.ContentType))
            {
                HttpContext.Current.Response.ContentType = resource.ContentType;
            }

            if (resource.ImageData != null && resource.ImageData.Length > 0)
            {
                HttpContext.Current.Response.OutputStream.Write(resource.ImageData, 0, resource.ImageData.Length);
            }
            else if (!string.IsNullOrEmpty(resource.TextData))
            {
                HttpContext.Current.Response.Write(resource.TextData);
            }

            HttpContext.Current.Response.End();
        }


        /// <summary>
        /// Path and Res are joined with no dot added, unlike GetImageResourceData, so Path must
        /// carry its own trailing dot. The extension is lowercased, so "LOGO.PNG" matches "png". An
        /// extension not listed sends only the cache headers and no body.
        /// </summary>
        public void ProcessRequest(HttpContext hc)
        {
            Assembly a;
            string Res = hc.Request.QueryString["Res"];
            string Path = hc.Request.QueryString["Path"];
            string Extension = Res.Substring(Res.LastIndexOf(".") + 1).ToLower();
            try
            {
                hc.Response.Clear();
                // Only an absent parameter, which reads as null, takes the cached branch; any
                // NoCache value, empty or not, disables caching.
                if (hc.Request.QueryString["NoCache"] == null)
                {
                    // The one-day public expiry with Res in VaryByParams keeps a separate cached
                    // copy for each Res value.
                    hc.Response.Cache.SetExpires(DateTime.Now.AddDays(1));
                    hc.Response.Cache.SetCacheability(HttpCacheability.Public);
                    hc.Response.Cache.SetValidUntilExpires(false);
                    hc.Response.Cache.VaryByParams["Res"] = true;
                }
                else
                {
                    // An expiry in the past, together with NoCache, makes clients fetch the
                    // resource again.
                    hc.Response.Cache.SetExpires(DateTime.Now.AddDays(-1));
                    hc.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                }

                switch (Extension)
                {
                    case "gif":
                    case "jpg":
                    case "jpeg":
                    case "png":
                        hc.Response.ContentType = "image/" + Extension;

                        a = System.Reflection.Assembly.GetExecutingAssembly();
                        Stream s;
                        int position = 0;
                        byte[] imageData = new byte[1024];

                        Res = Path + Res;
                        s = a.GetManifestResourceStream(Res);
                        if (s == null)
                        {
                            hc.Response.Write("Resource " + HttpUtility.HtmlEncode(Res) + " not found");
                            break;
                        }

                        int read;
                        do
                        {
                            if (imageData.Length < position + 1024)
                            {
                                byte[] newBuffer = new byte[imageData.Length * 2];
                                Array.Copy(imageData, newBuffer, imageData.Length);
                                imageData = newBuffer;
                            }
                            read = s.Read(imageData, position, 1024);
                            position += read;
                        } while (read == 1024);

                        // Writes only the first position bytes, so the unused tail of the buffer
                        // is never sent.
                        hc.Response.OutputStream.Write(imageData, 0, position);
                        break;

                    case "js":
                    case "vb":
                    case "css":
                        if (Extension == "js")
                            hc.Response.ContentType = "text/javascript";
                        if (Extension == "vb")
                            hc.Response.ContentType = "text/vbscript";
                        if (Extension == "css")
                            hc.Response.ContentType = "text/css";
                        a = System.Reflection.Assembly.GetExecutingAssembly();
                        Res = Path + Res;
                        // Reads the whole resource as text and writes it as a single string.
                        StreamReader sr = new StreamReader(a.GetManifestResourceStream(Res));
                        hc.Response.Write(sr.ReadToEnd());
                        break;
                }

            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// Takes the full manifest resource name with no prefix added. The stream is returned
        /// unread, so the caller must read and dispose of it. It is null when no resource has that
        /// name.
        /// </summary>
        public static Stream GetPreset(string InPresetName)
        {
            Assembly assemblyInfo = Assembly.GetExecutingAssembly();
            return assemblyInfo.GetManifestResourceStream(InPresetName);
        }
    }
}
