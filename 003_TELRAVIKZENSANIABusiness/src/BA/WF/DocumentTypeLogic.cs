/*
 * Resolves localized document type records and moves workflow-driven documents to a new status.
 * GetDocumentByCode reads a document type for the current UI culture. The three UpdateStaus
 * methods each switch on the document type enum, call that module's status-update method with the
 * document id, and then commit the shared NHibernate session. The commit, accept and reject paths
 * cover the same ten document types, but a branch does not always pass the status its method name
 * suggests, so read each branch on its own. Callers supply only the enum value and the document
 * id.
 */
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.IM;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.Business.QM;

using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.DataAccess;
using System.Threading;

namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    public class DocumentTypeLogic
    {
        public static DocumentType GetDocumentByCode(int code)
        {
            var manager = new DocumentTypeManager();
            var filterList = new List<Filter>();
            // The filter uses the thread's UI culture name, so the same code can return different
            // records, or none, under different cultures. When several rows match, the first item
            // in the manager's order is returned.
            filterList.Add(Filter.Equal("LanguageCode", Thread.CurrentThread.CurrentUICulture.Name));
            filterList.Add(Filter.Equal("DocTypeCode", code));
            var list = manager.GetByCriteria(filterList);
            if (list.Items.Count > 0)
            {
                return list.Items[0];
            }
            // Null means no record exists for this code in the current language, so callers must
            // check for it.
            return null;
        }

        /// <summary>
        /// Sends a committed workflow step to the module that owns the document. Eight of the ten
        /// listed types get StatusValues.Committed. A type outside the switch goes straight to the
        /// commit.
        /// </summary>
        public static void UpdateStausAfterCommit(DocumentTypes docType, int documentId)
        {
            switch (docType)
            {
                case DocumentTypes.Announcement:
                    AnnouncementLogic.UpdateAnnouncementStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.IMTransfer:
                    InvTransferLogic.UpdateTransferStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.PHCSlip:
					// PHC slips use a submit-by-workflow call rather than a plain status update,
					// with the status passed as its second argument.
					PHCSlipLogic.SubmitPHCSlipByWorkFlow(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.InvAdjustment:
                    InvAdjustmentLogic.UpdateInvAdjustmentStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.PU_PurchaseReq:
                    PurchaseLogic.UpdatePRStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.PU_Offer:
                    OfferLogic.UpdateOfferStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.PU_Inspection:
                    InspectionLogic.SubmitInspectionByWorkflow(documentId, StatusValues.ReceiptRejected);
                    break;
                case DocumentTypes.PU_PRT:
                    PRTLogic.UpdatePRTStatus(documentId, StatusValues.ReceiptRejected);
                    break;
                case DocumentTypes.PU_Order:
                    PUOrderLogic.UpdateOrderStatus(documentId, StatusValues.Committed);
                    break;
                case DocumentTypes.PU_GR:
                    GRLogic.UpdateGRStatus(documentId, StatusValues.Committed);
                    break;
            }
            // One commit after the switch covers whichever branch ran. There is no default case,
            // so an unlisted document type reaches this line with no status call and only commits
            // the session as it stands.
            NHibernateSessionManager.Instance.Session.CommitChanges();
        }

        /// <summary>
        /// On the accept path, most types get StatusValues.Accepted, but purchase requisitions and
        /// inspections get ApprovedByFinance instead.
        /// </summary>
        public static void UpdateStausAfterAccept(DocumentTypes docType, int documentId)
        {
            switch (docType)
            {
                case DocumentTypes.Announcement:
                    AnnouncementLogic.UpdateAnnouncementStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.IMTransfer:
                    InvTransferLogic.UpdateTransferStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.PHCSlip:
					PHCSlipLogic.SubmitPHCSlipByWorkFlow(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.InvAdjustment:
                    InvAdjustmentLogic.UpdateInvAdjustmentStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.PU_PurchaseReq:
                    // For example, accepting purchase requisition 42 calls UpdatePRStatus(42,
                    // ApprovedByFinance), and the session is then committed below.
                    PurchaseLogic.UpdatePRStatus(documentId, StatusValues.ApprovedByFinance);
                    break;
                case DocumentTypes.PU_Offer:
                    OfferLogic.UpdateOfferStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.PU_Inspection:
                    InspectionLogic.SubmitInspectionByWorkflow(documentId, StatusValues.ApprovedByFinance);
                    break;
                case DocumentTypes.PU_Order:
                    PUOrderLogic.UpdateOrderStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.PU_PRT:
                    PRTLogic.UpdatePRTStatus(documentId, StatusValues.Accepted);
                    break;
                case DocumentTypes.PU_GR:
                    GRLogic.UpdateGRStatus(documentId, StatusValues.Accepted);
                    break;
            }
            NHibernateSessionManager.Instance.Session.CommitChanges();
        }

		/// <summary>
		/// The reject path lists the same types as the other two methods. A new document type needs
		/// a case in all three, or it will only reach the bare commit.
		/// </summary>
		public static void UpdateStausAfterReject(DocumentTypes docType, int documentId)
        {
            switch (docType)
            {
                case DocumentTypes.Announcement:
                    AnnouncementLogic.UpdateAnnouncementStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.IMTransfer:
                    InvTransferLogic.UpdateTransferStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PHCSlip:
					PHCSlipLogic.SubmitPHCSlipByWorkFlow(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.InvAdjustment:
                    InvAdjustmentLogic.UpdateInvAdjustmentStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PU_PurchaseReq:
                    PurchaseLogic.UpdatePRStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PU_Offer:
                    OfferLogic.UpdateOfferStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PU_Inspection:
                    InspectionLogic.SubmitInspectionByWorkflow(documentId, StatusValues.ReceiptAccepted);
                    break;
                case DocumentTypes.PU_Order:
                    PUOrderLogic.UpdateOrderStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PU_PRT:
                    PRTLogic.UpdatePRTStatus(documentId, StatusValues.Rejected);
                    break;
                case DocumentTypes.PU_GR:
                    GRLogic.UpdateGRStatus(documentId, StatusValues.Rejected);
                    break;
            }
            // This is the same single commit as the other paths, and it runs for every docType
            // value.
            NHibernateSessionManager.Instance.Session.CommitChanges();
        }
    }
}
