/*
 * Once this behavior is on a client's endpoint, ApplyClientBehavior registers the same object as a
 * message inspector, and BeforeSendRequest then runs for each outgoing request. It reuses the
 * request's HTTP property when there is one and otherwise adds one. It then sets the Authorization
 * header from the credentials object it was given, which it reads at send time. The reply, binding
 * and dispatch hooks do nothing.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace ZalveRel.Global
{
    // Puts the client's user name and password into each request as an HTTP Basic Authorization
    // header, which the server checks against its users (Mono's WCF cannot carry them as
    // transport credentials).
    public class KimlikBasligi : IEndpointBehavior, IClientMessageInspector
    {
        private readonly ClientCredentials credentials;

        public KimlikBasligi(ClientCredentials credentials)
        {
            this.credentials = credentials;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            object property;
            HttpRequestMessageProperty http;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                http = (HttpRequestMessageProperty)property;
            else
                request.Properties.Add(HttpRequestMessageProperty.Name, http = new HttpRequestMessageProperty());
            // The name and password are joined as name:password and UTF-8 encoded before Base64:
            // for name a and password b, the header is Basic YTpi.
            string kimlik = credentials.UserName.UserName + ":" + credentials.UserName.Password;
            http.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(kimlik));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
