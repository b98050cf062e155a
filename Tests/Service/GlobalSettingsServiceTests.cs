/*
 * Starts the host executable under mono as a child process, once for the fixture, and waits for
 * its first output line announcing the service address. The tests then call
 * GlobalSettingsServiceFacade, which reaches that service over WCF. One test checks the color read
 * from the database and that every other facade call returns something. The other saves a broken
 * dictionary row so the server fails, and checks the failure reaches the client as
 * UnknownException. Teardown closes the host's standard input and kills the host if it has not
 * exited within 20 seconds.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.Communication.Configuration;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Tests.Service
{
    /// <summary>
    /// The start serves the GlobalSettings service; a client's facade reaches it over WCF.
    /// </summary>
    [TestFixture]
    public class GlobalSettingsServiceTests
    {
        private Process _host;

        [OneTimeSetUp]
        public void StartTheHost()
        {
            // Saved before the host starts; the test reads it back through the service with a
            // forced read.
            new ColorManager().Save(new Color { ColorCode = "RD", ColorName = "Red" });
            string exe = Path.Combine(TestContext.CurrentContext.TestDirectory,
                "../../../../019_TELRAVIKZENSANIAHost/bin/Debug/net48/TELRAVIK.ZENSANIA.Host.exe");
            // Standard input is redirected so teardown can close it, and standard output so the
            // host's first line can be read.
            _host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.GetFullPath(exe) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(exe))
            });
            // ReadLine blocks until the host prints, so no test runs before the service has
            // announced itself.
            StringAssert.StartsWith("GlobalSettings service at http://127.0.0.1:8733/", _host.StandardOutput.ReadLine());
        }

        [OneTimeTearDown]
        public void StopTheHost()
        {
            _host.StandardInput.Close();
            // The wait is given in milliseconds: 20 seconds.
            if (!_host.WaitForExit(20000))
            {
                _host.Kill();
            }
        }

        [Test]
        public void EveryCallReachesTheStartAndAnswersFromTheDatabase()
        {
            GlobalSettingsServiceFacade facade = new GlobalSettingsServiceFacade();

            Assert.AreEqual("Red", facade.GetAllColor(true).Single(p => p.Key == "RD").Value);
            Assert.IsNotNull(facade.GetAllStatus());
            Assert.IsNotNull(facade.GetGeographic());
            object[] lists =
            {
                facade.GetAllDictionary(true), facade.GetAllUM(true), facade.GetAllApplication(true), facade.GetAllGlobalPCCode(true),
                facade.GetAllGlobalPRCode(true), facade.GetAllMessageType(true), facade.GetAllSize(true), facade.GetAllAttrSetting(true),
                facade.GetAllMovementReason(true), facade.GetAllMovementType(true), facade.GetAllStdItemUM(true), facade.GetCurrencyDTO(true),
                facade.GetDocumentType(true), facade.GetPaymentTerm(true)
            };
            Assert.IsFalse(lists.Any(p => p == null));
        }

        [Test]
        public void ServerFaultComesBackAsTheFrameworksException()
        {
            DictionaryManager manager = new DictionaryManager();
            // This row has no dictionary type, and with it in the table the server-side
            // GetAllDictionary fails, as the assertion below expects.
            Dictionary typeless = new Dictionary { DicValue = 1, IsDefault = "N", Status = 41 };
            manager.Save(typeless);
            try
            {
                ExceptionBase fault = Assert.Throws<UnknownException>(() => new GlobalSettingsServiceFacade().GetAllDictionary(true));
                Assert.AreEqual(ExceptionErrorCode.UnknownException, fault.ErrorCode);
            }
            finally
            {
                // Deleted in finally so the broken row cannot make later dictionary reads fail.
                manager.Delete(typeless);
            }
        }
    }
}
