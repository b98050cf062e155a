using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.Business.Workflow.Order;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;
using TELRAVIK.ZENSANIA.Service.Core;

namespace TELRAVIK.ZENSANIA.Host
{
    /// <summary>
    /// The start: builds the database from the mappings, hands GlobalSettings the in-process service, serves the
    /// GlobalSettings service over WCF at the address of its config section nirvana/serviceSettings, starts the
    /// order workflow runtime, and runs until its input ends or a line is entered.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            NHibernateSessionManager.Instance.BuildSchema(false);
            GlobalSettings.Initialize(new GlobalSettingsService());

            string address = ((NameValueCollection)ConfigurationManager.GetSection("nirvana/serviceSettings"))["GlobalSettingsServiceAddress"];
            using (ServiceHost host = new ServiceHost(typeof(GlobalSettingsService), new Uri(address)))
            {
                ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IGlobalSettings), new BasicHttpBinding { MaxReceivedMessageSize = 500000000 }, "");
                endpoint.Behaviors.Add(new CultureBehaviour());
                endpoint.Behaviors.Add(new CurrentUserBehavior());
                host.Description.Behaviors.Add(new FaultBehavior());
                host.Open();
                StartWorkflowRuntime();

                Console.WriteLine("GlobalSettings service at " + address);
                Console.ReadLine();
                WorkflowHelper.StopRuntime();
            }
        }

        /// <summary>
        /// Starts the order workflow runtime as the web application that hosts WorkflowHelper does: kept in the
        /// application state of the current HTTP context, with the manual scheduler and the order event service.
        /// </summary>
        public static WorkflowRuntime StartWorkflowRuntime()
        {
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            WorkflowRuntime runtime = WorkflowHelper.GetWorkflowRuntime(true);
            runtime.AddService(new ManualWorkflowSchedulerService());
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            exchange.AddService(new OrderServer());
            runtime.StartRuntime();
            return runtime;
        }
    }
}
