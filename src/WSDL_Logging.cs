/*
 * Logs every SOAP request and reply of a client endpoint at debug level through
 * SimpleClient.logger. LoggingBehavior, once added to an endpoint, attaches LoggingInspector to
 * the client runtime, so WCF calls the inspector around each call.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Mirinex.Log;

namespace Mirinex.ISDS
{

    public class WSDL_Logging
    {
        public class LoggingInspector : IClientMessageInspector
        {
            public object? BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
            {
                SimpleClient.logger.Debug("REQUEST:\n" + request.ToString());
                // No correlation state is needed, so AfterReceiveReply receives null as
                // correlationState.
                return null;
            }

            public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
            {
                // Buffering reads the original reply, and a WCF message can be read only once, so
                // the original can no longer be passed on.
                System.ServiceModel.Channels.MessageBuffer buffer = reply.CreateBufferedCopy(int.MaxValue);
                System.ServiceModel.Channels.Message copy = buffer.CreateMessage();

                SimpleClient.logger.Debug("RESPONSE:\n" + copy.ToString());

                // The consumed reply is replaced with a fresh message from the same buffer, so the
                // rest of the client pipeline still gets a readable reply.
                reply = buffer.CreateMessage();
            }
        }

        public class LoggingBehavior : IEndpointBehavior
        {
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime runtime)
            {
                runtime.ClientMessageInspectors.Add(new LoggingInspector());
            }

            public void AddBindingParameters(ServiceEndpoint ep, System.ServiceModel.Channels.BindingParameterCollection bp)
            {
            }
            public void ApplyDispatchBehavior(ServiceEndpoint ep, EndpointDispatcher ed)
            {
            }
            public void Validate(ServiceEndpoint ep)
            {
            }
        }
    }
}
