// Stand-in host for the web-service stand-ins: serves the [WebMethod]s of one class as SOAP 1.1
// document/literal wrapped operations (what ASP.NET .asmx services answer to the generated proxies)
// on an HttpListener prefix such as http://127.0.0.1:8461/.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace SoapServiceHost
{
    public class SoapServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly object service;
        private readonly string ns;
        private readonly HttpListener listener = new HttpListener();

        public SoapServer(object service, string prefix)
        {
            this.service = service;
            WebServiceAttribute attribute = (WebServiceAttribute)Attribute.GetCustomAttribute(service.GetType(), typeof(WebServiceAttribute));
            ns = (attribute != null) ? attribute.Namespace : WebServiceAttribute.DefaultNamespace;
            listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// Answers requests until the process ends.
        /// </summary>
        public void Run()
        {
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            int status = 200;
            if (context.Request.HttpMethod != "POST")
            {
                status = 405;
                body = string.Empty;
            }
            else
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                try
                {
                    body = Invoke(request);
                }
                catch (Exception e)
                {
                    if (e is TargetInvocationException && e.InnerException != null)
                        e = e.InnerException;
                    status = 500;
                    body = Fault(e);
                }
                Console.WriteLine("{0:u} {1} {2}", DateTime.Now, context.Request.Headers["SOAPAction"], status);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Calls the web method named by the body's first element with the parameters read from its
        /// children, and wraps the result in a &lt;Method&gt;Response/&lt;Method&gt;Result envelope.
        /// </summary>
        private string Invoke(XmlDocument request)
        {
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", SoapNamespace);
            XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
            if (call == null)
                throw new SoapException("No SOAP body.", SoapException.ClientFaultCode);
            MethodInfo method = service.GetType().GetMethod(call.LocalName);
            if (method == null || !Attribute.IsDefined(method, typeof(WebMethodAttribute)))
                throw new SoapException("Unknown operation " + call.LocalName + ".", SoapException.ClientFaultCode);

            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                XmlElement element = null;
                foreach (XmlNode node in call.ChildNodes)
                    if (node is XmlElement && node.LocalName == parameters[i].Name)
                        element = (XmlElement)node;
                if (element != null)
                {
                    XmlSerializer serializer = new XmlSerializer(parameters[i].ParameterType, new XmlRootAttribute(parameters[i].Name) { Namespace = ns });
                    using (XmlNodeReader reader = new XmlNodeReader(element))
                        values[i] = serializer.Deserialize(reader);
                }
            }
            object result = method.Invoke(service, values);

            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement(method.Name + "Response", ns);
                if (method.ReturnType != typeof(void))
                {
                    XmlSerializer serializer = new XmlSerializer(method.ReturnType, new XmlRootAttribute(method.Name + "Result") { Namespace = ns });
                    XmlSerializerNamespaces none = new XmlSerializerNamespaces();
                    none.Add(string.Empty, ns);
                    if (result != null)
                        serializer.Serialize(writer, result, none);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        private static string Fault(Exception e)
        {
            string code = (e is SoapException) ? "soap:Client" : "soap:Server";
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement("soap", "Fault", SoapNamespace);
                writer.WriteElementString("faultcode", code);
                writer.WriteElementString("faultstring", e.Message);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
