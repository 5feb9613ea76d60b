// Stand-in for the mail server the Self Service pages send through (SelfServiceEmailSettings: smtpServer, smtpPort).
// A plain SMTP receiver on 127.0.0.1: each message it accepts is written to <folder>/<n>.eml.
//   mono SmtpServer.exe [port] [folder]     (port 2525, folder ./mail by default)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpServer
{
    public static class Program
    {
        private static int _count;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "mail");
            Directory.CreateDirectory(folder);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP on 127.0.0.1:" + port + ", mail to " + folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, folder)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string folder)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost SMTP stand-in");
                var message = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (verb == "EHLO") { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                    else if (verb == "HELO") writer.WriteLine("250 localhost");
                    else if (verb == "AUTH")
                    {
                        // Any user name and password are taken.
                        if (line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                        {
                            if (line.Trim().Length <= "AUTH LOGIN".Length) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); }
                            writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine();
                        }
                        writer.WriteLine("235 2.7.0 Authentication successful");
                    }
                    else if (verb == "MAIL") { message.Clear(); message.Append("X-Envelope-From: ").Append(line.Substring(10).Trim()).Append("\r\n"); writer.WriteLine("250 OK"); }
                    else if (verb == "RCPT") { message.Append("X-Envelope-To: ").Append(line.Substring(8).Trim()).Append("\r\n"); writer.WriteLine("250 OK"); }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        int n = Interlocked.Increment(ref _count);
                        File.WriteAllText(Path.Combine(folder, n.ToString("D4") + ".eml"), message.ToString());
                        writer.WriteLine("250 OK queued as " + n);
                    }
                    else if (verb == "RSET") { message.Clear(); writer.WriteLine("250 OK"); }
                    else if (verb == "NOOP") writer.WriteLine("250 OK");
                    else if (verb == "QUIT") { writer.WriteLine("221 Bye"); return; }
                    else writer.WriteLine("502 Command not implemented");
                }
            }
        }
    }
}
