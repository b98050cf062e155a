using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.Tests
{
    /// <summary>
    /// An application domain whose program is the start (run once, with no input, so that it stops at once). Code that
    /// touches System.Web (Membership, HttpContext) runs here: Mono then reads configuration sections from the start's
    /// config file, not from the test runner's.
    /// </summary>
    public sealed class StartDomain : IDisposable
    {
        private readonly AppDomain _domain;

        public StartDomain()
        {
            string directory = TestContext.CurrentContext.TestDirectory;
            _domain = AppDomain.CreateDomain("start", null, new AppDomainSetup
            {
                ApplicationBase = directory,
                ConfigurationFile = Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe.config")
            });
            _domain.ExecuteAssembly(Path.Combine(directory, "TELRAVIK.ZENSANIA.Host.exe"));
        }

        /// <summary>
        /// An object made in the start's domain, called there through its proxy
        /// </summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// Runs a static method (or a lambda that captures nothing) in the start's domain, on a thread of its own (Mono's
        /// WCF leaves the thread that opened the start's service host in a completed TransactionScope, where NHibernate
        /// opens no session); its assertions fail the test
        /// </summary>
        public void Run(Action code)
        {
            Create<Runner>().Run(code);
        }

        public void Dispose()
        {
            // the domain stays loaded until the test run ends: Mono's unloading of a domain whose
            // timers and database threads still run can crash the test host
        }

        public class Runner : MarshalByRefObject
        {
            public void Run(Action code)
            {
                ExceptionDispatchInfo failure = null;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        code();
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                });
                thread.Start();
                thread.Join();
                if (failure != null)
                {
                    failure.Throw();
                }
            }
        }
    }
}
