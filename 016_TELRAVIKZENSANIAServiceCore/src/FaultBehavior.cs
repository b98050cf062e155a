/*
 * A service behavior that puts one error handler on every channel dispatcher of the host. The
 * handler turns any exception into a fault whose text is the exception's message and whose code
 * carries the framework error code, so the client can tell kinds of failure apart.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.Service.Core
{
    /// <summary>
    /// 服务端的异常作为错误返回给客户端: 框架异常带它的错误码, 其余为未知异常
    /// (客户端的 ServiceProxyBase 据错误码还原为框架异常)
    /// </summary>
    public class FaultBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(new FaultErrorHandler());
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }

        private class FaultErrorHandler : IErrorHandler
        {
            public bool HandleError(System.Exception error)
            {
                // Returning false leaves the error unhandled, so WCF keeps its default handling
                // after the fault has been sent.
                return false;
            }

            public void ProvideFault(System.Exception error, MessageVersion version, ref Message fault)
            {
                ExceptionBase exception = error as ExceptionBase;
                ExceptionErrorCode code = exception == null ? ExceptionErrorCode.UnknownException : exception.ErrorCode;
                // 错误码作 faultcode 的名字; XML 的名字不能以数字开头, 故前加下划线
                FaultException faultException = new FaultException(error.Message, new FaultCode("_" + (int)code));
                // For an error code of 12, the fault code is named _12.
                fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
            }
        }
    }
}
