/*
 * Puts HTTP Basic credentials on every request of a client endpoint. The behavior attaches an
 * inspector to the client runtime, and the inspector sets the Authorization header on the HTTP
 * request property of each outgoing message.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace Mirinex.ISDS
{
    public class HttpBasicAuthEndpointBehavior : IEndpointBehavior
    {
        private readonly string header;

        /// <summary>
        /// The header is built once as Basic base64(username:password). The third argument is
        /// taken for the caller's form and not sent; its only caller passes it empty.
        /// </summary>
        public HttpBasicAuthEndpointBehavior(string username, string password, string unused)
        {
            header = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime runtime)
        {
            runtime.ClientMessageInspectors.Add(new BasicAuthInspector(header));
        }

        public void AddBindingParameters(ServiceEndpoint ep, BindingParameterCollection bp)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint ep, EndpointDispatcher ed)
        {
        }

        public void Validate(ServiceEndpoint ep)
        {
        }

        private class BasicAuthInspector(string header) : IClientMessageInspector
        {
            public object? BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // A request that already carries an HTTP property keeps its other headers.
                if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var value)
                    || value is not HttpRequestMessageProperty property)
                {
                    property = new HttpRequestMessageProperty();
                    request.Properties[HttpRequestMessageProperty.Name] = property;
                }

                property.Headers["Authorization"] = header;
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }
    }
}
