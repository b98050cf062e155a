using System;
using System.Collections.Specialized;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;
using TELRAVIK.ZENSANIA.Service.Core;

namespace TELRAVIK.ZENSANIA.Host
{
    /// <summary>
    /// The start: builds the database from the mappings, hands GlobalSettings the in-process service, serves the GlobalSettings service over WCF at the address
    /// of its config section nirvana/serviceSettings, and runs until its input ends or a line is entered.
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

                Console.WriteLine("GlobalSettings service at " + address);
                Console.ReadLine();
            }
        }
    }
}
