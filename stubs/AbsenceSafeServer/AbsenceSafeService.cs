// Stand-in for the AbsenceSafe web service (absencesafeservice.asmx) that Calrinix.Data's
// Calrinix.Data.AbsenceSafe.Websvc.AbsenceSafeService proxy calls. It answers the four operations from its
// data file (AbsenceSafeServer.xml: client accounts with their AbsenceSafe data, and numbered texts) on
// 127.0.0.1 (SoapServiceHost).
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Services;
using System.Xml.Serialization;

namespace Calrinix.WebServices.AbsenceSafe
{
    public class Client
    {
        public string ClientID;
        public string Password;
        public string Data;
    }

    public class Text
    {
        [XmlAttribute]
        public int ID;
        [XmlText]
        public string Value;
    }

    /// <summary>
    /// The service's data file.
    /// </summary>
    [XmlRoot("AbsenceSafe")]
    public class AbsenceSafeData
    {
        public int InvalidCredentialsTextID;
        public List<Client> Clients = new List<Client>();
        public List<Text> Texts = new List<Text>();

        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AbsenceSafeServer.xml");

        public static AbsenceSafeData Load()
        {
            using (FileStream stream = File.OpenRead(FileName))
                return (AbsenceSafeData)new XmlSerializer(typeof(AbsenceSafeData)).Deserialize(stream);
        }

        public string GetText(int id)
        {
            Text text = Texts.Find(t => t.ID == id);
            return (text == null) ? null : text.Value;
        }
    }

    public static class Program
    {
        /// <summary>
        /// AbsenceSafeServer.exe [port] [data file]
        /// </summary>
        public static void Main(string[] args)
        {
            string port = (args.Length > 0) ? args[0] : "8462";
            if (args.Length > 1)
                AbsenceSafeData.FileName = Path.GetFullPath(args[1]);
            Console.WriteLine("AbsenceSafe service on http://127.0.0.1:{0}/, data {1}", port, AbsenceSafeData.FileName);
            new SoapServiceHost.SoapServer(new AbsenceSafeService(), "http://127.0.0.1:" + port + "/").Run();
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "AbsenceSafeServiceSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class AbsenceSafeService : WebService
    {
        /// <summary>
        /// The client's AbsenceSafe data when the id and password match an account (the id ignoring
        /// case and spaces); null otherwise.
        /// </summary>
        [WebMethod]
        public string GetAbsenceSafeData(string clientID, string password)
        {
            string id = (clientID ?? string.Empty).Replace(" ", "");
            Client client = AbsenceSafeData.Load().Clients.Find(c =>
                string.Equals(c.ClientID, id, StringComparison.OrdinalIgnoreCase) && c.Password == password);
            return (client == null) ? null : client.Data;
        }

        [WebMethod]
        public string GetInvalidCredentialsText()
        {
            AbsenceSafeData data = AbsenceSafeData.Load();
            return data.GetText(data.InvalidCredentialsTextID);
        }

        [WebMethod]
        public string GetText(int textID)
        {
            return AbsenceSafeData.Load().GetText(textID);
        }

        /// <summary>
        /// The numbers of the texts the service holds.
        /// </summary>
        [WebMethod]
        public int[] TextIDs()
        {
            return AbsenceSafeData.Load().Texts.ConvertAll(t => t.ID).ToArray();
        }
    }
}
