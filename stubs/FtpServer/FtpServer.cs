// Stand-in for the document store's FTP server (ftp.docstore.example in the code, which cannot be reached): a small
// FTP server on 127.0.0.1 serving one folder to one user, with the commands FTPDocument (007) sends through
// FtpWebRequest: USER, PASS, PWD, CWD, TYPE, PASV, PORT, MKD, RMD, DELE, STOR, RETR, LIST (Unix style), SIZE, NOOP, QUIT.
// Start: mono FtpServer.exe <folder> <port> <user> <password>   (then point appSetting FtpSite at 127.0.0.1:<port>)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FtpServer
{
    public class FtpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string user;
        private readonly string password;

        public string Root { get; private set; }
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <param name="port">0 takes a free port (see Port).</param>
        public FtpServer(string root, int port, string user, string password)
        {
            Root = Path.GetFullPath(root);
            Directory.CreateDirectory(Root);
            this.user = user;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "FtpServer" }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                string cwd = "/";
                bool loggedIn = false;
                string givenUser = null;
                TcpListener passive = null;
                IPEndPoint active = null;
                writer.WriteLine("220 Calrinix document store stand-in");
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int space = line.IndexOf(' ');
                        string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                        string argument = space < 0 ? string.Empty : line.Substring(space + 1);

                        if (command == "QUIT") { writer.WriteLine("221 Bye"); return; }
                        if (command == "USER") { givenUser = argument; writer.WriteLine("331 Password required"); continue; }
                        if (command == "PASS")
                        {
                            loggedIn = givenUser == user && argument == password;
                            writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login incorrect");
                            continue;
                        }
                        if (!loggedIn) { writer.WriteLine("530 Not logged in"); continue; }

                        string virtualPath = Combine(cwd, argument);
                        string local = Local(virtualPath);
                        switch (command)
                        {
                            case "SYST": writer.WriteLine("215 UNIX Type: L8"); break;
                            case "NOOP":
                            case "TYPE":
                            case "OPTS": writer.WriteLine("200 OK"); break;
                            case "PWD": writer.WriteLine("257 \"" + cwd + "\" is the current directory"); break;
                            case "CWD":
                                if (local != null && Directory.Exists(local)) { cwd = virtualPath; writer.WriteLine("250 OK"); }
                                else writer.WriteLine("550 No such directory");
                                break;
                            case "PASV":
                                if (passive != null) passive.Stop();
                                passive = new TcpListener(IPAddress.Loopback, 0);
                                passive.Start();
                                active = null;
                                int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                                writer.WriteLine("227 Entering Passive Mode (127,0,0,1," + (port >> 8) + "," + (port & 255) + ")");
                                break;
                            case "PORT":
                                string[] p = argument.Split(',');
                                active = new IPEndPoint(IPAddress.Parse(p[0] + "." + p[1] + "." + p[2] + "." + p[3]), int.Parse(p[4]) * 256 + int.Parse(p[5]));
                                if (passive != null) { passive.Stop(); passive = null; }
                                writer.WriteLine("200 PORT OK");
                                break;
                            case "MKD":
                                if (local == null || Directory.Exists(local) || File.Exists(local)) writer.WriteLine("550 Cannot create " + virtualPath);
                                else { Directory.CreateDirectory(local); writer.WriteLine("257 \"" + virtualPath + "\" created"); }
                                break;
                            case "RMD":
                                if (local == null || !Directory.Exists(local) || Directory.GetFileSystemEntries(local).Length > 0 || virtualPath == "/") writer.WriteLine("550 Cannot remove " + virtualPath);
                                else { Directory.Delete(local); writer.WriteLine("250 Removed"); }
                                break;
                            case "DELE":
                                if (local == null || !File.Exists(local)) writer.WriteLine("550 No such file");
                                else { File.Delete(local); writer.WriteLine("250 Deleted"); }
                                break;
                            case "SIZE":
                                if (local == null || !File.Exists(local)) writer.WriteLine("550 No such file");
                                else writer.WriteLine("213 " + new FileInfo(local).Length);
                                break;
                            case "RETR":
                                if (local == null || !File.Exists(local)) { writer.WriteLine("550 No such file"); break; }
                                Transfer(writer, ref passive, active, data => { byte[] b = File.ReadAllBytes(local); data.Write(b, 0, b.Length); });
                                break;
                            case "STOR":
                                if (local == null || !Directory.Exists(Path.GetDirectoryName(local))) { writer.WriteLine("553 Cannot store " + virtualPath); break; }
                                Transfer(writer, ref passive, active, data => { using (FileStream file = File.Create(local)) data.CopyTo(file); });
                                break;
                            case "LIST":
                            case "NLST":
                                if (argument.StartsWith("-")) { virtualPath = cwd; local = Local(cwd); }
                                if (local == null || (!Directory.Exists(local) && !File.Exists(local))) { writer.WriteLine("550 No such directory"); break; }
                                string listing = List(local, command == "NLST");
                                Transfer(writer, ref passive, active, data => { byte[] b = Encoding.UTF8.GetBytes(listing); data.Write(b, 0, b.Length); });
                                break;
                            default:
                                writer.WriteLine("502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (IOException) { }
                finally
                {
                    if (passive != null) passive.Stop();
                }
            }
        }

        /// <summary>Opens the data connection the client asked for (PASV or PORT), runs the copy and closes it.</summary>
        private static void Transfer(StreamWriter writer, ref TcpListener passive, IPEndPoint active, Action<Stream> copy)
        {
            TcpClient data;
            try
            {
                writer.WriteLine("150 Opening data connection");
                if (passive != null)
                {
                    data = passive.AcceptTcpClient();
                    passive.Stop();
                    passive = null;
                }
                else if (active != null)
                {
                    data = new TcpClient();
                    data.Connect(active);
                }
                else
                {
                    writer.WriteLine("425 Use PORT or PASV first");
                    return;
                }
            }
            catch (SocketException)
            {
                writer.WriteLine("425 Cannot open data connection");
                return;
            }
            using (data)
            using (NetworkStream stream = data.GetStream())
                copy(stream);
            writer.WriteLine("226 Transfer complete");
        }

        private static string List(string local, bool namesOnly)
        {
            StringBuilder listing = new StringBuilder();
            string[] entries = Directory.Exists(local) ? Directory.GetFileSystemEntries(local) : new[] { local };
            foreach (string entry in entries)
            {
                bool directory = Directory.Exists(entry);
                string name = Path.GetFileName(entry);
                if (namesOnly) { listing.Append(name).Append("\r\n"); continue; }
                DateTime modified = directory ? Directory.GetLastWriteTime(entry) : File.GetLastWriteTime(entry);
                long size = directory ? 0 : new FileInfo(entry).Length;
                listing.Append(directory ? "drwxr-xr-x" : "-rw-r--r--")
                    .Append("   1 owner    group ").Append(size.ToString().PadLeft(12)).Append(' ')
                    .Append(modified.ToString("MMM dd HH:mm", CultureInfo.InvariantCulture)).Append(' ')
                    .Append(name).Append("\r\n");
            }
            return listing.ToString();
        }

        private static string Combine(string cwd, string argument)
        {
            string path = argument.StartsWith("/") ? argument : cwd.TrimEnd('/') + "/" + argument;
            string result = "";
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == ".") continue;
                if (part == "..") { int cut = result.LastIndexOf('/'); result = cut <= 0 ? "" : result.Substring(0, cut); continue; }
                result += "/" + part;
            }
            return result.Length == 0 ? "/" : result;
        }

        /// <summary>The file under the served folder for a path of the client's, or null when it would leave it.</summary>
        private string Local(string virtualPath)
        {
            string local = Path.GetFullPath(Path.Combine(Root, virtualPath.TrimStart('/')));
            return local == Root || local.StartsWith(Root + Path.DirectorySeparatorChar) ? local : null;
        }

        public static void Main(string[] args)
        {
            FtpServer server = new FtpServer(args[0], int.Parse(args[1]), args[2], args[3]);
            server.Start();
            Console.WriteLine("FTP stand-in on 127.0.0.1:" + server.Port + ", serving " + server.Root);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
