/*
 * Attaches one message inspector on both the client and the service side of a WCF endpoint. On the
 * client it copies the call context's currentUserId into an outgoing request header; on the
 * service it clears that call context slot when a request arrives and does not read the header.
 */
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace TELRAVIK.ZENSANIA.Service.Core
{
    /// <summary>
    /// 调用方的当前用户(调用上下文的 currentUserId)随请求传给服务; 此标识未经验证, 服务端处理请求时不以他为当前用户
    /// </summary>
    public class CurrentUserBehavior : IEndpointBehavior
    {
        private const string CurrentUserKey = "currentUserId";

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new CurrentUserInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new CurrentUserInspector());
        }

        public void Validate(ServiceEndpoint endpoint) { }

        private class CurrentUserInspector : IClientMessageInspector, IDispatchMessageInspector
        {
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // When no currentUserId is in the call context, the request goes out without this
                // header.
                object userId = CallContext.GetData(CurrentUserKey);
                if (userId != null)
                {
                    // The value is sent as its ToString text under the name currentUserId in the
                    // CultureBehaviour.HeaderNamespace namespace.
                    request.Headers.Add(MessageHeader.CreateHeader(CurrentUserKey, CultureBehaviour.HeaderNamespace, userId.ToString()));
                }
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                // Clears the slot instead of reading the header, so code handling this request
                // finds no currentUserId in its call context unless something sets one later.
                CallContext.SetData(CurrentUserKey, null);
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState) { }
        }
    }
}
