/*
 * Tests document types in two ways. First, a document type's name follows the thread's UI culture,
 * and an unknown code gives null. Second, for each kind of document, the status set by
 * DocumentTypeLogic after accept, commit and reject. AssertStatuses saves a new document through
 * ServiceCall and runs the three steps on its id. After each step it reads the stored status back
 * and compares it with the expected value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.WF;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Document types in the current language, and the status each kind of document takes when its approval
    /// is committed, accepted or rejected.
    /// </summary>
    [TestFixture]
    public class DocumentTypeLogicTests
    {
        [Test]
        public void DocumentTypeIsNamedInTheCurrentLanguage()
        {
            // The current UI culture is saved and restored in finally, so the cultures set here do
            // not stay on the thread after the test.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // The same code gives the Chinese name under zh-CN and the English name under
                // en-US.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                Assert.AreEqual("申购单", DocumentTypeLogic.GetDocumentByCode((int)DocumentTypes.PU_PurchaseReq).DocTypeName);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.AreEqual("Purchase Requisition", DocumentTypeLogic.GetDocumentByCode((int)DocumentTypes.PU_PurchaseReq).DocTypeName);
                // A code with no document type gives null, not an exception.
                Assert.IsNull(DocumentTypeLogic.GetDocumentByCode(999));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// Saves document with ServiceCall.Make, then applies accept, commit and reject in that
        /// order. After each step it reloads the document and checks its status, with a message
        /// naming the type and step. The parameters list committed before accepted, while the steps
        /// run accept first.
        /// </summary>
        private static void AssertStatuses<T>(DocumentTypes type, T document, StatusValues committed, StatusValues accepted, StatusValues rejected) where T : BusinessBase<int>
        {
            int id = ServiceCall.Make(document).Id;
            NHibernateSessionManager.Instance.Session.Close();
            // Each call loads T by id inside ServiceCall.Run and reads its Status property by
            // reflection, cast through int to StatusValues. T must therefore have a Status
            // property holding an int.
            Func<StatusValues> status = () => ServiceCall.Run(() => (StatusValues)(int)typeof(T).GetProperty("Status").GetValue(NHibernateSessionManager.Instance.Session.GetISession().Get<T>(id)));
            DocumentTypeLogic.UpdateStausAfterAccept(type, id);
            Assert.AreEqual(accepted, status(), type + " accepted");
            DocumentTypeLogic.UpdateStausAfterCommit(type, id);
            Assert.AreEqual(committed, status(), type + " committed");
            DocumentTypeLogic.UpdateStausAfterReject(type, id);
            Assert.AreEqual(rejected, status(), type + " rejected");
        }

        /// <summary>
        /// (A requisition made approved already is accepted without making its purchase plans, which are the purchase module's.)
        /// </summary>
        [Test]
        public void EachDocumentTakesItsStatusAfterCommitAcceptAndReject()
        {
            // The sign-in runs once before all the document kinds are saved.
            ServiceCall.SignIn();
            AssertStatuses(DocumentTypes.Announcement, new BizMsg(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.IMTransfer, new InvTransfer(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.PHCSlip, new PHCSlip { PHCSlipCode = "B40" }, StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.InvAdjustment, new InvAdjustment(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            // The requisition starts at ArgeeToPurchase; accepting it gives ApprovedByFinance
            // rather than Accepted.
            AssertStatuses(DocumentTypes.PU_PurchaseReq, new PR { Status = (int)StatusValues.ArgeeToPurchase }, StatusValues.Committed, StatusValues.ApprovedByFinance, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.PU_Offer, new Offer(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            // Inspection and return documents expect receipt statuses where the other kinds expect
            // Committed or Accepted.
            AssertStatuses(DocumentTypes.PU_Inspection, new Inspection(), StatusValues.ReceiptRejected, StatusValues.ApprovedByFinance, StatusValues.ReceiptAccepted);
            AssertStatuses(DocumentTypes.PU_Order, new Order(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.PU_PRT, new PRT(), StatusValues.ReceiptRejected, StatusValues.Accepted, StatusValues.Rejected);
            AssertStatuses(DocumentTypes.PU_GR, new GR(), StatusValues.Committed, StatusValues.Accepted, StatusValues.Rejected);
        }
    }
}
