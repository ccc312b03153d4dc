// Stand-in for PasswordDigestBehavior, the endpoint behavior the ONVIF proxies get: it hands the user and
// password to the HTTP digest login of the binding and, when the first option character is not "0"
// ("include security header"), adds a WS-Security UsernameToken with a password digest to every request.
using System;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;

namespace onvif.services
{
    public class PasswordDigestBehavior : IEndpointBehavior
    {
        private readonly string userName;
        private readonly string password;
        private readonly bool securityHeader;

        public PasswordDigestBehavior(string userName, string password, string options)
        {
            this.userName = userName;
            this.password = password;
            securityHeader = string.IsNullOrEmpty(options) || options[0] != '0';
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            ClientCredentials credentials = endpoint.Behaviors.Find<ClientCredentials>();
            if (credentials != null)
            {
                credentials.HttpDigest.ClientCredential = new NetworkCredential(userName, password);
                // Mono's HTTP channel reads the digest login from here.
                credentials.UserName.UserName = userName;
                credentials.UserName.Password = password;
            }
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            if (securityHeader)
                clientRuntime.MessageInspectors.Add(new UsernameTokenInspector(userName, password));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }

        private class UsernameTokenInspector : IClientMessageInspector
        {
            private readonly string userName;
            private readonly string password;

            public UsernameTokenInspector(string userName, string password)
            {
                this.userName = userName;
                this.password = password;
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                request.Headers.Add(new SecurityHeader(userName, password));
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }
        }

        /// <summary>wsse:Security with a UsernameToken: digest = Base64(SHA1(nonce + created + password)).</summary>
        private class SecurityHeader : MessageHeader
        {
            private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
            private readonly string userName;
            private readonly byte[] nonce = new byte[16];
            private readonly string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            private readonly string digest;

            public SecurityHeader(string userName, string password)
            {
                this.userName = userName;
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(nonce);
                byte[] tail = Encoding.UTF8.GetBytes(created + password);
                byte[] all = new byte[nonce.Length + tail.Length];
                nonce.CopyTo(all, 0);
                tail.CopyTo(all, nonce.Length);
                using (SHA1 sha1 = SHA1.Create())
                    digest = Convert.ToBase64String(sha1.ComputeHash(all));
            }

            public override string Name { get { return "Security"; } }

            public override string Namespace { get { return Wsse; } }

            public override bool MustUnderstand { get { return true; } }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("wsse", "UsernameToken", Wsse);
                writer.WriteElementString("wsse", "Username", Wsse, userName);
                writer.WriteStartElement("wsse", "Password", Wsse);
                writer.WriteAttributeString("Type", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest");
                writer.WriteString(digest);
                writer.WriteEndElement();
                writer.WriteStartElement("wsse", "Nonce", Wsse);
                writer.WriteAttributeString("EncodingType", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary");
                writer.WriteString(Convert.ToBase64String(nonce));
                writer.WriteEndElement();
                writer.WriteElementString("wsu", "Created", Wsu, created);
                writer.WriteEndElement();
            }
        }
    }
}
