/*
 * Checks framework pieces on their own. ArgumentValidator collects failed rules into one
 * ArgumentException thrown at End. The exceptions carry an error code and a resource message,
 * checked here in Chinese, and MultiException joins its members' messages. LoggerManager hands
 * back the same logger for a name and writes to ZENSANIA.log, and DTO equality goes by Id.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.Logging;
using TELRAVIK.Framework.Validation;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Framework
{
    /// <summary>
    /// Logging, argument validation, the exceptions and their error codes, the DTO base.
    /// </summary>
    [TestFixture]
    public class FrameworkPartsTests
    {
        [Test]
        public void ValidatorGathersEveryBrokenRuleAndThrowsAtTheEnd()
        {
            // IsGreaterThan(1, 2) fails because 1 is not greater than 2, while
            // IsLessThanOrEqual(3, 3) passes because the values are equal, so only two messages
            // are expected.
            ArgumentException error = Assert.Throws<ArgumentException>(() => ArgumentValidator.Begin()
                .IsNotNull<string>(null, "name").IsGreaterThan(1, 2, "qty").IsLessThanOrEqual(3, 3, "max").End());

            StringAssert.Contains("Paramter name can not be null.", error.Message);
            StringAssert.Contains("Paratmer qty is not greater than 2.", error.Message);
            StringAssert.DoesNotContain("max", error.Message);
            Assert.DoesNotThrow(() => ArgumentValidator.Begin().IsNotNull("x", "name").IsGreaterThan(2, 1, "qty").End());
        }

        [Test]
        public void ExceptionsCarryTheirErrorCodeAndResourceMessage()
        {
            InsufficientInventoryException shortage = new InsufficientInventoryException();
            Assert.AreEqual(ExceptionErrorCode.InsufficientInventory, shortage.ErrorCode);
            Assert.AreEqual("库存不足。", shortage.Message);
            Assert.AreEqual("批号:L9不匹配。", new LotNotMatchException("L9").Message);

            MultiException all = new MultiException();
            all.Add(shortage);
            all.Add(new StatusErrorException());
            // Messages are joined with CRLF in the order the exceptions were added.
            Assert.AreEqual("库存不足。\r\n状态错误。", all.Message);
        }

        [Test]
        public void LoggerManagerKeepsOneLoggerPerAreaAndWritesTheLog()
        {
            Assert.AreSame(LoggerManager.GetLogger("D2"), LoggerManager.GetLogger("D2"));
            // A fresh Guid makes the line unique, so finding it proves this call wrote it rather
            // than an earlier run.
            string line = "D2 " + Guid.NewGuid();

            LoggerManager.BusinessLogger.Info(line);

            // Single requires exactly one file ending in ZENSANIA.log in the working directory.
            string log = Directory.GetFiles(Environment.CurrentDirectory).Single(p => p.EndsWith("ZENSANIA.log"));
            // FileShare.ReadWrite lets the file be opened while the logger may still hold it open
            // for writing.
            using (StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                StringAssert.Contains("BusinessLogger - " + line, reader.ReadToEnd());
            }
        }

        [Test]
        public void TransferObjectsAreEqualOnlyByTheSameId()
        {
            Assert.AreEqual(new CategoryDTO { Id = 4 }, new CategoryDTO { Id = 4 });
            Assert.AreNotEqual(new CategoryDTO { Id = 4 }, new CategoryDTO { Id = 5 });
            // Two DTOs with the default Id are not equal, so unsaved objects are equal only to
            // themselves, as 444 shows.
            Assert.AreNotEqual(new CategoryDTO(), new CategoryDTO());
            CategoryDTO unsaved = new CategoryDTO();
            Assert.IsTrue(unsaved.Equals(unsaved));
            // Distinct uses both Equals and GetHashCode, so the two DTOs with Id 4 collapsing to
            // one shows the hash also goes by Id.
            Assert.AreEqual(1, new[] { new CategoryDTO { Id = 4 }, new CategoryDTO { Id = 4 } }.Distinct().Count());
        }
    }
}
