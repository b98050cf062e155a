/*
 * An endpoint behavior that adds one inspector on both the client and the dispatch side, so the
 * same class writes and reads the culture header. On the client, every request gets a header with
 * the UI culture name of the calling thread. On the service, the header, if present, sets both the
 * UI culture and the formatting culture of the thread handling the request. A request without the
 * header leaves the thread's cultures as they were.
 */
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace TELRAVIK.ZENSANIA.Service.Core
{
    /// <summary>
    /// 调用方线程的界面语言随请求传给服务; 服务端处理请求时采用这种语言
    /// </summary>
    public class CultureBehaviour : IEndpointBehavior
    {
        /// <summary>
        /// Shared with CurrentUserBehavior, which puts its header in the same namespace.
        /// </summary>
        internal const string HeaderNamespace = "http://telravik.com/zensania/service";
        private const string HeaderName = "Culture";

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new CultureInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new CultureInspector());
        }

        public void Validate(ServiceEndpoint endpoint) { }

        private class CultureInspector : IClientMessageInspector, IDispatchMessageInspector
        {
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                request.Headers.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, Thread.CurrentThread.CurrentUICulture.Name));
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                int index = request.Headers.FindHeader(HeaderName, HeaderNamespace);
                if (index >= 0)
                {
                    // A name that is not a known culture makes GetCultureInfo throw, so the
                    // request fails; the same culture also drives number and date formatting.
                    CultureInfo culture = CultureInfo.GetCultureInfo(request.Headers.GetHeader<string>(index));
                    Thread.CurrentThread.CurrentUICulture = culture;
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState) { }
        }
    }
}
