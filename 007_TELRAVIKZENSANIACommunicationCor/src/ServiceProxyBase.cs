using System;
using System.ServiceModel;
using TELRAVIK.ZENSANIA.Service.Core;
using TELRAVIK.Framework.Trace.ClientInspector;
using Log4PostSharp;

namespace TELRAVIK.ZENSANIA.Communication.Core
{
    /// <summary>
    /// This class is used to connect service in product and send request to server
    /// </summary>
    /// <typeparam name="ServiceInterface">Proxy type</typeparam>
    /// <typeparam name="InheritType">Type which's derived from this class</typeparam>
    public class ServiceProxyBase<ServiceInterface, InheritType>
        where ServiceInterface : class
    {
        /// <summary>
        /// The locker
        /// </summary>
        private static object _locker = new object();

        /// <summary>
        /// The service factory
        /// </summary>
        private static ChannelFactory<ServiceInterface> _serviceFactory;

        /// <summary>
        /// Gets the service factory.
        /// </summary>
        /// <value>The service factory.</value>
        private static ChannelFactory<ServiceInterface> ServiceFactory
        {
            // Double-checked locking builds the factory once per closed generic type, because
            // static fields are separate for each ServiceInterface/InheritType pair. The outer
            // check avoids taking the lock after the first build.
            get
            {
                if (_serviceFactory == null)
                {
                    lock (_locker)
                    {
                        if (_serviceFactory == null)
                        {
                            // read EndPointAddress  of custom attribute
                            var customAttr = (EndPointAddressAttribute)Attribute.GetCustomAttribute(typeof(InheritType), typeof(EndPointAddressAttribute));
                            // InheritType must carry EndPointAddressAttribute. Without it,
                            // customAttr is null and reading the key throws NullReferenceException
                            // instead of this ArgumentException.
                            if (string.IsNullOrEmpty(customAttr.ServiceAddressKey))
                            {
                                throw new ArgumentException("ServiceAddressKey can't be null or empty in EndPointAddressAttribute");
                            }

                            var defaultBinding = new BasicHttpBinding();
                            // Raises the received message limit from the binding default of 65,536
                            // bytes to 500,000,000 bytes (about 477 MB), so large responses are
                            // not rejected.
                            defaultBinding.MaxReceivedMessageSize = 500000000;
                            var factory = new ChannelFactory<ServiceInterface>(defaultBinding,
                                                                                new EndpointAddress(customAttr.GetServiceEndPointAddress()));

                            // Behaviors are added before the factory is published and before any
                            // channel is created, while the endpoint description can still change.
                            factory.Endpoint.Behaviors.Add(new CultureBehaviour());
                            factory.Endpoint.Behaviors.Add(new CurrentUserBehavior());
                            // Trace support on client 
                            var traceInspector = new TraceClientEndpointBehavior();
                            factory.Endpoint.Behaviors.Add(traceInspector);
                            // The volatile write publishes the fully configured factory, so a
                            // thread passing the unlocked outer check never sees a partly built
                            // one.
                            System.Threading.Volatile.Write(ref _serviceFactory, factory);
                        }
                    }
                }
                return _serviceFactory;
            }
        }

        /// <summary>
        /// Executes the specified action.
        /// </summary>
        /// <typeparam name="ReturnType">Return type</typeparam>
        /// <param name="action">operation on service</param>
        /// <returns></returns>
        public static ReturnType Execute<ReturnType>(Func<ServiceInterface, ReturnType> action)
        {
            // Each call gets a fresh channel, which CleanService closes or aborts afterwards.
            // Channels are not reused across calls.
            var service = ServiceFactory.CreateChannel();

            try
            {
                return action(service);

            }
            catch (FaultException e)
            {
                (service as ICommunicationObject).Abort();
                // Only FaultException is translated into a framework exception. Communication,
                // timeout and other errors pass through unchanged after cleanup.
                throw GetWebExceptionFromServiceFault(e);
            }
            finally
            {
                CleanService(service);
            }
        }

        /// <summary>
        /// Gets web exception from service message.
        /// </summary>
        /// <param name="faultException">service fault exception</param>
        /// <returns></returns>
        private static TELRAVIK.Framework.Exception.ExceptionBase GetWebExceptionFromServiceFault(FaultException faultException)
        {
            TELRAVIK.Framework.Exception.ExceptionBase webException = null;
            int errorCode;

            // The fault code name must be an integer, optionally prefixed with underscores. For
            // example, "_42" gives 42. A name that does not parse becomes UnknownException.
            if (int.TryParse(faultException.Code.Name.TrimStart('_'), out errorCode))
            {
                // The cast accepts any integer, including values not defined in
                // ExceptionErrorCode.
                var code = (Framework.Exception.ExceptionErrorCode)errorCode;

                if (code == Framework.Exception.ExceptionErrorCode.UnknownException)
                {
                    // UnknownException wraps the whole fault. Every other code keeps the fault's
                    // message and inner exception.
                    webException = new Framework.Exception.UnknownException(faultException);
                }
                else
                {
                    webException = new TELRAVIK.Framework.Exception.ExceptionBase(code, faultException.Message,
                                                                            faultException.InnerException);
                }
            }
            else
            {
                webException = new TELRAVIK.Framework.Exception.UnknownException(faultException);
            }

            return webException;
        }

        /// <summary>
        /// Service operation with an out parameter.
        /// </summary>
        /// <typeparam name="T1">The service type.</typeparam>
        /// <typeparam name="T2">The type of the out parameter.</typeparam>
        /// <typeparam name="ReturnType2">The return type.</typeparam>
        /// <param name="service">The service.</param>
        /// <param name="outParamter">The out paramter.</param>
        /// <returns></returns>
        public delegate ReturnType2 Action<T1, T2, ReturnType2>(T1 service, out T2 outParamter);

        /// <summary>
        /// Executes the specified action.
        /// </summary>
        /// <typeparam name="OutParamterType">The type of the out paramter.</typeparam>
        /// <typeparam name="ReturnType">The return type.</typeparam>
        /// <param name="action">The action.</param>
        /// <param name="outParamter">The out paramter.</param>
        /// <returns></returns>
        public static ReturnType Execute<OutParamterType, ReturnType>(Action<ServiceInterface,
                                                                             OutParamterType,
                                                                             ReturnType>
                                                                              action,
                                                                      out OutParamterType outParamter)
        {
            var service = ServiceFactory.CreateChannel();
            outParamter = default(OutParamterType);

            try
            {
                // The action writes the out value straight into the caller's parameter.
                return action(service, out outParamter);

            }
            catch (FaultException e)
            {
                (service as ICommunicationObject).Abort();
                throw GetWebExceptionFromServiceFault(e);
            }
            finally
            {
                CleanService(service);
            }
        }

        /// <summary>
        /// Executes the specified action.
        /// </summary>
        /// <param name="action">The action.</param>
        public static void Execute(Action<ServiceInterface> action)
        {
            var service = ServiceFactory.CreateChannel();

            try
            {
                action(service);

            }
            catch (FaultException e)
            {
                var communication = (service as ICommunicationObject);
                communication.Abort();

                throw GetWebExceptionFromServiceFault(e);
            }
            finally
            {
                CleanService(service);
            }
        }

        /// <summary>
        /// Clean the service
        /// </summary>
        /// <param name="service">The service to clean</param>
        private static void CleanService(ServiceInterface service)
        {
            // A faulted channel cannot be closed cleanly, so it is only aborted. Communication and
            // timeout errors from Close are swallowed after aborting, so they do not hide the
            // call's own result.
            var communication = (service as ICommunicationObject);
            if (communication.State == CommunicationState.Faulted)
            {
                communication.Abort();
            }
            else
            {
                try
                {
                    communication.Close();
                }
                catch (CommunicationException)
                {
                    communication.Abort();
                }
                catch (TimeoutException)
                {
                    communication.Abort();
                }
                catch (Exception)
                {
                    communication.Abort();
                    // Rethrows with the original stack trace. Because this runs from a finally
                    // block, it replaces any exception already propagating from the call.
                    throw;
                }
            }
        }
    }
}
