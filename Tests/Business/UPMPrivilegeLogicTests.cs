/*
 * Reads the fixed privilege rows through PrivilegeLogic and checks one row by id, the simple
 * list's order and the children of a parent.
 */
using System.Linq;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The privileges (fixed rows), in order and by their parent.
    /// </summary>
    [TestFixture]
    public class UPMPrivilegeLogicTests
    {
        [Test]
        public void PrivilegesAreListedInOrderAndUnderTheirParent()
        {
            PrivilegeDTO users = ServiceCall.Run(() => PrivilegeLogic.GetAllPrivilege()).Single(p => p.Id == 102);
            Assert.AreEqual("UPM.USER", users.PrivilegeCode);
            Assert.AreEqual("Users", users.PrivilegeName);
            Assert.AreEqual(101, users.ParentPrivID);

            // The simple list exposes ID and Name, where the full DTO has Id and PrivilegeName.
            int[] all = ServiceCall.Run(() => PrivilegeLogic.GetAllPrivilegeSimple()).Select(p => p.ID).ToArray();
            Assert.That(all, Is.Ordered.And.SupersetOf(new[] { 1, 101, 102, 103 }));
            Assert.AreEqual("Roles and privileges", ServiceCall.Run(() => PrivilegeLogic.GetAllPrivilegeSimple()).Single(p => p.ID == 103).Name);

            // Children are found by ParentPrivID: 101 has UPM.ROLE and UPM.USER, while 102 has
            // none.
            Assert.AreEqual(new[] { "UPM.ROLE", "UPM.USER" }, ServiceCall.Run(() => PrivilegeLogic.GetChirldPrivilege(101)).Select(p => p.PrivilegeCode).OrderBy(p => p).ToArray());
            Assert.IsEmpty(ServiceCall.Run(() => PrivilegeLogic.GetChirldPrivilege(102)));
        }
    }
}
