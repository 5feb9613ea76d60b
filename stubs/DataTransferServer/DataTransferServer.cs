// Stand-in for the vendor's data transfer web service (the SOAP service behind
// Calrinix.DataTransfer.DataTransferService.Listener, which cannot be had). It answers the four calls
// the program makes over HTTP on this machine and keeps everything in a data folder of its own:
//   SendToCalrinix       stores the XML sent as <data>/<clientID>/<transfer type>/<transfer guid>-<n>.xml
//   LogTransferEnd       adds "<transfer guid> ended" to <data>/<clientID>/transfers.log
//   GetFileDownloadList  offers every file under <data>/<clientID>/<transfer type>/ (what was sent with that type,
//                        and anything put there by hand)
//   GetFile              returns one offered file
// Calls whose ClientValidationCode does not belong to the ClientID get a SOAP fault.
// Start: mono DataTransferServer.exe [url] [data folder]
//        (defaults http://127.0.0.1:8731/DataTransfer/Listener.asmx and ./DataTransferData)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DataTransferServer
{
    public class DataTransferServer : IDisposable
    {
        public const string DefaultUrl = "http://127.0.0.1:8731/DataTransfer/Listener.asmx";
        private const string ServiceNamespace = "http://websvc.example/DataTransfer";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly object storeLock = new object();
        private Thread thread;

        public string DataFolder { get; private set; }

        public DataTransferServer(string url, string dataFolder)
        {
            Uri uri = new Uri(url);
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            listener.Prefixes.Add(uri.Scheme + "://" + uri.Host + ":" + uri.Port + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "DataTransferServer" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string response;
            int status = 200;
            try
            {
                XmlDocument request = new XmlDocument();
                using (Stream body = context.Request.InputStream)
                    request.Load(body);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapNamespace);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
                if (call == null)
                    throw new ArgumentException("No SOAP body");
                lock (storeLock)
                    response = Envelope(Answer(call));
            }
            catch (Exception ex)
            {
                status = 500;
                response = Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + Escape(ex.Message) + "</faultstring></soap:Fault>");
            }

            byte[] bytes = Encoding.UTF8.GetBytes(response);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        private string Answer(XmlElement call)
        {
            string clientFolder = ClientFolder(call);
            switch (call.LocalName)
            {
                case "SendToCalrinix":
                    {
                        string folder = Path.Combine(clientFolder, Value(call, "transferType"));
                        Directory.CreateDirectory(folder);
                        string guid = new Guid(Value(call, "transferGuid")).ToString("N");
                        int n = Directory.GetFiles(folder, guid + "-*.xml").Length + 1;
                        File.WriteAllText(Path.Combine(folder, guid + "-" + n + ".xml"), Value(call, "xmlData"), Encoding.UTF8);
                        return "<SendToCalrinixResponse xmlns=\"" + ServiceNamespace + "\" />";
                    }
                case "LogTransferEnd":
                    File.AppendAllText(Path.Combine(clientFolder, "transfers.log"), new Guid(Value(call, "transferGuid")).ToString("N") + " ended" + Environment.NewLine);
                    return "<LogTransferEndResponse xmlns=\"" + ServiceNamespace + "\" />";
                case "GetFileDownloadList":
                    {
                        string type = Value(call, "transferType");
                        string folder = Path.Combine(clientFolder, type);
                        StringBuilder list = new StringBuilder();
                        if (Directory.Exists(folder))
                        {
                            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                            {
                                FileInfo info = new FileInfo(file);
                                string targetPath = info.DirectoryName.Length > folder.Length ? info.DirectoryName.Substring(folder.Length + 1) : "";
                                list.Append("<Download><Filename>").Append(Escape(info.Name)).Append("</Filename>")
                                    .Append("<Bytes>").Append(info.Length).Append("</Bytes>")
                                    .Append("<DownloadType>").Append(DownloadTypeOf(type, info.Name)).Append("</DownloadType>")
                                    .Append("<TargetPath>").Append(Escape(targetPath)).Append("</TargetPath>")
                                    .Append("<ModifiedUtc>").Append(XmlConvert.ToString(info.LastWriteTimeUtc, XmlDateTimeSerializationMode.Utc)).Append("</ModifiedUtc></Download>");
                            }
                        }
                        return "<GetFileDownloadListResponse xmlns=\"" + ServiceNamespace + "\"><GetFileDownloadListResult>" + list + "</GetFileDownloadListResult></GetFileDownloadListResponse>";
                    }
                case "GetFile":
                    {
                        XmlElement download = Child(call, "download");
                        string folder = Path.Combine(clientFolder, TransferTypeOf(Value(download, "DownloadType")));
                        string file = Path.GetFullPath(Path.Combine(Path.Combine(folder, Value(download, "TargetPath")), Value(download, "Filename")));
                        if (!file.StartsWith(Path.GetFullPath(folder) + Path.DirectorySeparatorChar) || !File.Exists(file))
                            throw new FileNotFoundException("No such download: " + Value(download, "Filename"));
                        return "<GetFileResponse xmlns=\"" + ServiceNamespace + "\"><GetFileResult>" + Convert.ToBase64String(File.ReadAllBytes(file)) + "</GetFileResult></GetFileResponse>";
                    }
                default:
                    throw new NotSupportedException("Unknown call " + call.LocalName);
            }
        }

        /// <summary>The caller's folder, after its validation code is checked against its client id.</summary>
        private string ClientFolder(XmlElement call)
        {
            XmlElement credentials = Child(call, "credentials");
            int clientId;
            int code;
            if (!int.TryParse(Value(credentials, "ClientID"), out clientId)
                || !int.TryParse(Value(credentials, "ClientValidationCode"), out code)
                || code != Math.Abs(95386 - 3 * clientId))
                throw new UnauthorizedAccessException("Invalid client credentials");
            string folder = Path.Combine(DataFolder, clientId.ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string DownloadTypeOf(string transferType, string fileName)
        {
            switch (transferType)
            {
                case "StationeryPackDownloads": return "StationeryPack";
                case "GRATemplateDownload": return fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "EHSManifest" : "GRA";
                default: return "Other";
            }
        }

        private static string TransferTypeOf(string downloadType)
        {
            switch (downloadType)
            {
                case "StationeryPack": return "StationeryPackDownloads";
                case "GRA":
                case "EHSManifest": return "GRATemplateDownload";
                default: return "CalrinixDefault";
            }
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement && node.LocalName == name)
                    return (XmlElement)node;
            throw new ArgumentException("Missing " + name + " in " + parent.LocalName);
        }

        private static string Value(XmlElement parent, string name)
        {
            return Child(parent, name).InnerText;
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }

        private static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : DefaultUrl;
            string folder = args.Length > 1 ? args[1] : "DataTransferData";
            DataTransferServer server = new DataTransferServer(url, folder);
            server.Start();
            Console.WriteLine("Data transfer stand-in on " + url + ", data in " + server.DataFolder);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
