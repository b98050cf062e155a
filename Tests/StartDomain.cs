using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.Tests
{
    /// <summary>
    /// The application domain whose program is the start (run once, with no input, so that it stops at once). Code that
    /// touches System.Web (Membership, HttpContext) runs here: Mono then reads configuration sections from the start's
    /// config file, not from the test runner's. One for the test run, kept to its end: Mono does not survive a second
    /// start in one process, even after the first one's domain is unloaded. The start serves its service on a free port
    /// here, not on the one of its config file: Mono's WCF keeps a port bound until the process ends, and the start that
    /// the service tests run (and other developers' tests) need that one.
    /// </summary>
    public sealed class StartDomain
    {
        /// <summary>
        /// Built on first use and never replaced, so the domain lives until the process ends.
        /// </summary>
        private static StartDomain _instance;
        private readonly AppDomain _domain;

        private StartDomain()
        {
            string directory = TestContext.CurrentContext.TestDirectory;
            string configurationFile = Path.Combine(directory, "start.config");
            // The host's own config is copied, with only its service address moved to a free port.
            File.WriteAllText(configurationFile, File.ReadAllText(Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe.config"))
                .Replace("http://127.0.0.1:8733/", "http://127.0.0.1:" + FreePort() + "/"));
            // ApplicationBase is the test directory, so the host and the test assemblies load from
            // the same place.
            _domain = AppDomain.CreateDomain("start", null, new AppDomainSetup
            {
                ApplicationBase = directory,
                ConfigurationFile = configurationFile
            });
            // ExecuteAssembly runs the host's entry point and returns when it ends.
            _domain.ExecuteAssembly(Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe"));
        }

        public static StartDomain Instance
        {
            get { return _instance ?? (_instance = new StartDomain()); }
        }

        /// <summary>
        /// An object made in the start's domain, called there through its proxy
        /// </summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            // T must derive from MarshalByRefObject, so the caller gets a proxy. Its assembly must
            // load from the start domain's ApplicationBase.
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// Runs a static method (or a lambda that captures nothing) in the start's domain, on a thread of its own (Mono's
        /// WCF leaves the thread that opened the start's service host in a completed TransactionScope, where NHibernate
        /// opens no session); its assertions fail the test
        /// </summary>
        public void Run(Action code)
        {
            // The delegate is passed across domains. A lambda that captures nothing refers only to
            // a static method, which the other domain can resolve.
            Create<Runner>().Run(code);
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once, so the
            // host can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public class Runner : MarshalByRefObject
        {
            public void Run(Action code)
            {
                // Written by the thread and read only after Join, so the exception reaches the
                // caller's thread.
                ExceptionDispatchInfo failure = null;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        code();
                    }
                    catch (Exception ex)
                    {
                        // Capture keeps the original stack trace for the rethrow.
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                });
                thread.Start();
                thread.Join();
                if (failure != null)
                {
                    // Rethrows in the calling domain, so a failed assertion fails the test.
                    failure.Throw();
                }
            }
        }
    }
}
