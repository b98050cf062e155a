/*
 * A client-only endpoint behavior whose inspector logs the action and remote address before each
 * request, and the elapsed milliseconds after each reply. BeforeSendRequest returns the action and
 * a running stopwatch as the correlation state, which WCF hands back to AfterReceiveReply for the
 * same call.
 */
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using TELRAVIK.Framework.Logging;

namespace TELRAVIK.Framework.Trace.ClientInspector
{
    /// <summary>
    /// 客户端跟踪: 每次服务调用的开始和结束(及耗时)记入服务客户端跟踪日志
    /// </summary>
    public class TraceClientEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new TraceClientInspector());
        }

        /// <summary>
        /// Nothing is added on the service side, so this behavior has no effect on a dispatcher.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }

        private class TraceClientInspector : IClientMessageInspector
        {
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                string action = request.Headers.Action;
                LoggerManager.TraceServiceClientStartLogger.Info(string.Format("{0} {1}", action, channel.RemoteAddress));
                return new object[] { action, Stopwatch.StartNew() };
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                object[] call = (object[])correlationState;
                // call[0] is the action and call[1] is the stopwatch, in the order
                // BeforeSendRequest built the array.
                LoggerManager.TraceServiceClientEndLogger.Info(string.Format("{0} {1} ms", call[0], ((Stopwatch)call[1]).ElapsedMilliseconds));
            }
        }
    }
}
