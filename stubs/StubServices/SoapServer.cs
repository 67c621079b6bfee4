/*
 * Stand-in SOAP 1.1 server for the EDM and RFI services, not the real services: an HttpListener
 * that sends a path ending Edm.asmx to EdmService and one ending GetRfi.asmx to RfiService. The
 * body's first element names the operation; the service method of that name gets each parameter
 * from the child element of the same name, and its result goes back as OpResponse/OpResult. An
 * exception becomes a SOAP fault.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace StubServices
{
    /// <summary>
    /// Serves both stand-in services on one HttpListener prefix until disposed.
    /// </summary>
    public class SoapServer : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string EdmNamespace = "http://tempuri.org/";
        private const string RfiNamespace = "http://www.bralanor.com/schemas/F2BRFIWebService";

        private HttpListener _listener = new HttpListener();
        private EdmService _edm;
        private RfiService _rfi;

        /// <summary>
        /// Starts listening on the prefix (such as http://127.0.0.1:8080/) with the sample data in
        /// the folder.
        /// </summary>
        public SoapServer(string pPrefix, string pDataFolder)
        {
            _edm = new EdmService(pDataFolder);
            _rfi = new RfiService(pDataFolder);
            _listener.Prefixes.Add(pPrefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => Handle(context));
            }
        }

        private void Handle(HttpListenerContext pContext)
        {
            string path = pContext.Request.Url.AbsolutePath;
            object service = path.EndsWith("Edm.asmx") ? (object)_edm : path.EndsWith("GetRfi.asmx") ? _rfi : null;
            string ns = service == _edm ? EdmNamespace : RfiNamespace;
            if (service == null)
            {
                pContext.Response.StatusCode = 404;
                pContext.Response.Close();
                return;
            }

            MemoryStream reply = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(reply, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(pContext.Request.InputStream);
                    XmlElement operation = request.DocumentElement.GetElementsByTagName("Body", SoapNamespace)[0].ChildNodes.OfType<XmlElement>().First();
                    MethodInfo method = service.GetType().GetMethod(operation.LocalName);
                    if (method == null)
                    {
                        throw new InvalidOperationException("Unknown operation " + operation.LocalName);
                    }
                    object[] args = method.GetParameters().Select(p => ReadParameter(operation, p, ns)).ToArray();
                    object result;
                    try
                    {
                        result = method.Invoke(service, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                    writer.WriteStartElement(operation.LocalName + "Response", ns);
                    new XmlSerializer(method.ReturnType, new XmlRootAttribute(operation.LocalName + "Result") { Namespace = ns }).Serialize(writer, result);
                    writer.WriteEndElement();
                }
                catch (Exception ex)
                {
                    pContext.Response.StatusCode = 500;
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", ex.Message);
                    // A fault without detail would tell the client that a header failed.
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            pContext.Response.ContentType = "text/xml; charset=utf-8";
            pContext.Response.ContentLength64 = reply.Length;
            pContext.Response.OutputStream.Write(reply.ToArray(), 0, (int)reply.Length);
            pContext.Response.Close();
        }

        /// <summary>
        /// Reads the parameter from the operation's child element of the same name; a missing or
        /// nil element gives the type's default.
        /// </summary>
        private static object ReadParameter(XmlElement pOperation, ParameterInfo pParameter, string pNamespace)
        {
            XmlElement element = pOperation[pParameter.Name, pNamespace];
            if (element == null || element.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true")
            {
                return pParameter.ParameterType.IsValueType ? Activator.CreateInstance(pParameter.ParameterType) : null;
            }
            XmlSerializer serializer = new XmlSerializer(pParameter.ParameterType, new XmlRootAttribute(pParameter.Name) { Namespace = pNamespace });
            return serializer.Deserialize(new XmlNodeReader(element));
        }
    }
}
