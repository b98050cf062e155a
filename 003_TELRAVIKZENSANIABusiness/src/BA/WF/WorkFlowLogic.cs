/*
 * Runs document approval workflows: it starts a workflow instance from the latest template,
 * records approve and reject decisions, and writes bilingual business messages to the requester
 * and approvers. CreateApproveWorkflowInstance, DoApprove and DoReject follow one pattern. The
 * workflow engine step runs first, outside any database transaction. Messages, instance details
 * and document status are then written inside an NHibernate session transaction, and an exception
 * rolls that back and compensates the engine instance. The active instance of a document is found
 * by querying instance-detail rows and keeping the single one still in process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Validation;
using TELRAVIK.ZENSANIA.Workflow.Engine;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    /// <summary>
    /// Define and control the different workflow definition, each business action has its own workflow.
    /// It can validate the user who has the permission to approve or initialize a workflow.  
    /// </summary>
    public class WorkFlowLogic
    {
        /// <summary>
        /// Starts an approval workflow for a document and returns the engine instance id, or
        /// Guid.Empty when no template applies.
        /// </summary>
        public static Guid CreateApproveWorkflowInstance(int entityId, int msgTypeCode, WFInstanceDetailDTO instanceDetailDto)
        {
            // The message type, entity and requester ids must all be positive before any template
            // lookup or engine call happens.
            ArgumentValidator.Begin()
                .IsGreaterThan<int>(msgTypeCode, 0, "MsgTypeCode")
                .IsGreaterThan<int>(entityId, 0, "EntityId")
                .IsGreaterThan<int>(instanceDetailDto.RequesterID, 0, "RequesterId")
                .End();
            WFTemplateDTO wfTemplateDto = WFTemplateLogic.GetLastestWFTemplate(entityId, msgTypeCode);
            //reutrn if templateId is null
            if (wfTemplateDto == null)
            {
                // With no template there is nothing to approve, so the document goes straight to
                // its accepted status; callers can test the Guid.Empty result to tell that no
                // workflow was started.
                DocumentTypeLogic.UpdateStausAfterAccept((DocumentTypes)instanceDetailDto.DocTypeCode, instanceDetailDto.DocumentID);
                return Guid.Empty;
            }

            //get approver according to workflow template
            Guid instanceId = WorkflowInstanceMgr.CreateWorkflowInstance(wfTemplateDto, instanceDetailDto);

            // The instance and template ids are written onto the DTO before the transaction so
            // that SaveOrUpdate below persists them with the detail row.
            instanceDetailDto.InstanceId = instanceId;
            instanceDetailDto.WFTemplateID = wfTemplateDto.Id;

            // The engine instance already exists at this point; if anything in the transaction
            // throws, the catch rolls back the database writes and aborts that instance so the two
            // stay consistent.
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            try
            {
                session.BeginTransaction();
                //notice to requester on instance init
                WriteApproveMessage(instanceDetailDto, instanceDetailDto.RequesterID, 0, 2, "", ApproveMessageType.Init);
                //notice to need to approver after start workflow. requester is approved here.
                List<int> approverIds = WorkflowInstanceMgr.GetNeedToApproverIds(instanceId, instanceDetailDto.RequesterID);
                // Each approver that the engine reports as still pending gets its own notice with
                // main type 1, while the requester's init record above uses main type 2.
                foreach (int approverId in approverIds)
                {
                    WriteNoticeMessage(instanceDetailDto, approverId, 1, ApproveMessageType.Notice);
                }
                WFInstanceDetailLogic.SaveOrUpdate(instanceDetailDto);

                // The document is set to its committed status in the same transaction as the
                // messages and detail row, so all of them are saved or none are.
                DocumentTypeLogic.UpdateStausAfterCommit((DocumentTypes)instanceDetailDto.DocTypeCode, instanceDetailDto.DocumentID);
                session.CommitTransaction();
                // The instance is unloaded from the engine only after a successful commit.
                WorkflowInstanceMgr.UnloadWorkflowInstance(instanceId);
            }
            catch (Exception ex)
            {
                session.RollbackTransaction();
                WorkflowInstanceMgr.AbortWorkflowInstance(instanceId);
                throw ex;
            }

            return instanceId;
        }

        /// <summary>
        /// Attaches the language rows to the message and saves it; at least one language row is
        /// required.
        /// </summary>
        public static void SaveApproveMsg(BizMsgDTO bizMsgDto, List<BizMsgLangDTO> langDtos)
        {
            ArgumentValidator.Begin()
                .IsNotNull<BizMsgDTO>(bizMsgDto, "BizMsgDTO")
                .IsGreaterThan<int>(langDtos.Count, 0, "BizMsgLangDTO.Count")
                .End();
            bizMsgDto.Langs = langDtos;
            AnnouncementLogic.SaveOrCreate(bizMsgDto);
        }


        /// <summary>
        /// Asks the engine which instance ids the user may act on, then loads the matching detail
        /// rows with a single In filter and converts each to a DTO.
        /// </summary>
        public static List<WFInstanceDetailDTO> GetPriviledgedInstancesByUserId(int loginUserId)
        {
            List<Guid> userInstanceIds = WorkflowInstanceMgr.GetPriviledgedInstancesByUserId(loginUserId);
            List<Filter> filters = new List<Filter>()
            {
              Filter.In("InstanceId",userInstanceIds)
            };
            List<WFInstanceDetailDTO> dtos = new WFInstanceDetailManager()
                .GetByCriteria(filters).Items.ToList().ConvertAll<WFInstanceDetailDTO>(p =>
                {
                    return WFInstanceDetailFactory.ConvertDomainToDTO(p);
                });
            return dtos;
        }

        public static bool HasPriviledge(Guid instanceId, int loginUserId)
        {
            return WorkflowInstanceMgr.HasPriviledge(instanceId, loginUserId);
        }

        /// <summary>
        /// Resolves the document's active instance first and returns false when there is none, or
        /// when more than one instance is in process, because GetActiveInstanceId then yields null.
        /// </summary>
        public static bool HasPriviledge(int docTypeCode, int documentId, int msgTypeCode, int currentUserId)
        {
            Guid? instanceId = GetActiveInstanceId(docTypeCode, msgTypeCode, documentId);
            if (null == instanceId)
            {
                return false;
            }
            return WorkflowInstanceMgr.HasPriviledge(instanceId.Value, currentUserId);
        }



        /// <summary>
        /// Records one approver's approval on the document's active instance, writes the resulting
        /// messages and document status, and returns the instance status the engine reports after
        /// the approval.
        /// </summary>
        public static WFInstanceStatusType DoApprove(WFInstanceDetailDTO instanceDetailDto, string comments)
        {
            //Find the active instance and update the entity os the new active instance.            
            Guid? instanceId = GetActiveInstanceId(instanceDetailDto.DocTypeCode, instanceDetailDto.MsgTypeCode, instanceDetailDto.DocumentID);
            // Approval needs exactly one in-process instance for this document, doc type and
            // message type; otherwise it fails before touching the engine.
            if (null == instanceId || instanceId == Guid.Empty)
            {
                throw new ArgumentException("InstanceId is invalid.");
            }

            // The resolved id is stored on the DTO because the engine calls and message writers
            // below all read it from there.
            instanceDetailDto.InstanceId = instanceId.Value;

            //reload the workflow instance, in case it was ever loaded in process.
            WorkflowInstanceMgr.UnloadWorkflowInstance(instanceDetailDto.InstanceId);
            //approver do approve.
            WorkflowInstanceMgr.DoApprove(instanceDetailDto);
            //At lease one person approved,
            WFInstanceStatusType instanceStatus = WorkflowInstanceMgr.GetInstanceStatus(instanceDetailDto.InstanceId);


            // The engine has already recorded the approval. On failure, the catch reloads the
            // instance and asks for its status again with the extra flag before rethrowing.
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            try
            {
                session.BeginTransaction();

                // The approval record is addressed to the requester, has no sender id and carries
                // the approver's comments.
                WriteApproveMessage(instanceDetailDto, 0, instanceDetailDto.RequesterID, 2, comments, ApproveMessageType.Approve);

                //If no one has approved on the instance, then send notice to the approvers.
                NoticeOrUpdateAfterApprove(instanceStatus, instanceDetailDto);

                session.CommitTransaction();

                //unload workflow instance after db operation.
                WorkflowInstanceMgr.UnloadWorkflowInstance(instanceDetailDto.InstanceId);
            }
            catch (Exception ex)
            {
                session.RollbackTransaction();
                //Because approver do approve, workflow instance should be loaded.
                WorkflowInstanceMgr.LoadWorkflowInstance(instanceDetailDto.InstanceId);
                //recalulate the workflow instance status
                instanceStatus = WorkflowInstanceMgr.GetInstanceStatus(instanceDetailDto.InstanceId, true);
                throw ex;
            }
            return instanceStatus;
        }

        /// <summary>
        /// Notice approver on approve or notice requester on approve finished
        /// </summary>
        /// <param name="instanceStatusType"></param>
        /// <param name="instanceDetailDto"></param>
        private static void NoticeOrUpdateAfterApprove(WFInstanceStatusType instanceStatusType, WFInstanceDetailDTO instanceDetailDto)
        {
            // Chooses follow-up actions from the status after a decision. InProcess sends notices
            // to the approvers still pending. Success and Failed send the requester a final notice
            // and record and set the document's accepted or rejected status. Any other status does
            // nothing.
            List<int> userIds;
            switch (instanceStatusType)
            {
                case WFInstanceStatusType.InProcess:
                    //send message to those approvers.
                    userIds = WorkflowInstanceMgr.GetNeedToApproverIds(instanceDetailDto.InstanceId, instanceDetailDto.RequesterID);
                    foreach (int userId in userIds)
                    {
                        WriteNoticeMessage(instanceDetailDto, userId, 1, ApproveMessageType.Notice);
                    }
                    break;
                case WFInstanceStatusType.Success:
                    //Workflow instance was approved.
                    WriteNoticeMessage(instanceDetailDto, instanceDetailDto.RequesterID, 1, ApproveMessageType.Success);
                    WriteApproveMessage(instanceDetailDto, 0, instanceDetailDto.RequesterID, 2, "", ApproveMessageType.Success);
                    //update document status after finish
                    DocumentTypeLogic.UpdateStausAfterAccept((DocumentTypes)instanceDetailDto.DocTypeCode, instanceDetailDto.DocumentID);
                    break;
                case WFInstanceStatusType.Failed:
                    //Workflow instance was rejected.
                    WriteNoticeMessage(instanceDetailDto, instanceDetailDto.RequesterID, 1, ApproveMessageType.Reject);
                    WriteApproveMessage(instanceDetailDto, 0, instanceDetailDto.RequesterID, 2, "", ApproveMessageType.Failed);
                    //update document status after finish
                    DocumentTypeLogic.UpdateStausAfterReject((DocumentTypes)instanceDetailDto.DocTypeCode, instanceDetailDto.DocumentID);
                    break;
            }
        }

        /// <summary>
        /// Mirrors DoApprove for a rejection, but it does not unload the engine instance after the
        /// commit.
        /// </summary>
        public static WFInstanceStatusType DoReject(WFInstanceDetailDTO instanceDetailDto, string comments)
        {
            //Find the active instance and update the entity os the new active instance.            
            Guid? instanceId = GetActiveInstanceId(instanceDetailDto.DocTypeCode, instanceDetailDto.MsgTypeCode, instanceDetailDto.DocumentID);
            if (null == instanceId || instanceId == Guid.Empty)
            {
                throw new ArgumentException("InstanceId is invalid.");
            }

            instanceDetailDto.InstanceId = instanceId.Value;

            //reload the workflow instance, in case it was ever loaded in process.
            WorkflowInstanceMgr.UnloadWorkflowInstance(instanceDetailDto.InstanceId);
            //approver do reject
            WorkflowInstanceMgr.DoReject(instanceDetailDto);
            //At lease one person approved,
            WFInstanceStatusType instanceStatus = WorkflowInstanceMgr.GetInstanceStatus(instanceDetailDto.InstanceId);

            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            try
            {
                session.BeginTransaction(); 

                // The reject record goes to the requester with the comments. If the engine still
                // reports InProcess after the rejection, NoticeOrUpdateAfterApprove sends fresh
                // notices instead of a final rejection.
                WriteApproveMessage(instanceDetailDto, 0, instanceDetailDto.RequesterID, 2, comments, ApproveMessageType.Reject);

                //If no one has approved on the instance, then send notice to the approvers.
                NoticeOrUpdateAfterApprove(instanceStatus, instanceDetailDto);

  
                session.CommitTransaction();
            }
            catch (Exception ex)
            {
                session.RollbackTransaction();
                //Because approver do approve, workflow instance should be loaded.
                WorkflowInstanceMgr.LoadWorkflowInstance(instanceDetailDto.InstanceId);
                instanceStatus = WorkflowInstanceMgr.GetInstanceStatus(instanceDetailDto.InstanceId, true);
                throw ex;
            }
            return instanceStatus;
        }

        /// <summary>
        /// Syncs a document's status with its most recent workflow, which is the detail row with
        /// the highest Id.
        /// </summary>
        public static void UpdateSlipApproveStaus(DocumentTypes docType, int documentId)
        {
            //the slip takes the status of its latest approve workflow instance.
            WFInstanceDetail instance = new WFInstanceDetailManager().GetByCriteria(new List<Filter>() {
                    Filter.Equal("DocumentID", documentId),
                    Filter.Equal("DocTypeCode", (int)docType)
                }).Items.OrderBy(p => p.Id).LastOrDefault();
            // A document that never had a workflow row keeps its current status.
            if (instance == null)
            {
                return;
            }
            // Success maps to accepted and Failed to rejected; every other engine status, such as
            // InProcess, maps to the committed status.
            switch (WorkflowInstanceMgr.GetInstanceStatus(instance.InstanceId))
            {
                case WFInstanceStatusType.Success:
                    DocumentTypeLogic.UpdateStausAfterAccept(docType, documentId);
                    break;
                case WFInstanceStatusType.Failed:
                    DocumentTypeLogic.UpdateStausAfterReject(docType, documentId);
                    break;
                default:
                    DocumentTypeLogic.UpdateStausAfterCommit(docType, documentId);
                    break;
            }
        }

        /// <summary>
        /// Returns every stored business message whose message type, document id and document code
        /// all equal the given values, converted to DTOs.
        /// </summary>
        public static List<BizMsgDTO> GetApproveHistory(int msgTypeCode, string documentCode, int documentId)
        {
            BizMsgManager mng = new BizMsgManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("MsgTypeCode", msgTypeCode));
            filters.Add(Filter.Equal("DocumentID", documentId));
            filters.Add(Filter.Equal("DocumentCode", documentCode));
            var msgs = mng.GetByCriteria(filters);
            return msgs.Items.Select(p =>
            {
                return BizMsgFactory.ConvertDomainToDTO(p);
            }).ToList();
        }

        public static WFInstanceStatusType GetInstanceStatus(Guid instanceId)
        {
            return WorkflowInstanceMgr.GetInstanceStatus(instanceId);
        }

        /// <summary>
        /// Builds the three equality filters that identify one document's workflow under one
        /// message type.
        /// </summary>
        private static Guid? GetActiveInstanceId(int docTypeCode, int msgTypeCode, int docId)
        {
            return GetActiveInstanceId(new List<Filter>() {
                    Filter.Equal("DocumentID", docId),
                    Filter.Equal("DocTypeCode", docTypeCode),
                    Filter.Equal("MsgTypeCode", msgTypeCode)
                });
        }

        /// <summary>
        /// Loads the matching detail rows and asks the engine for each row's status, so the cost
        /// grows with the number of rows. For example, one Success row plus one InProcess row
        /// returns the InProcess id. No rows, no InProcess row, or two InProcess rows all return
        /// null.
        /// </summary>
        public static Guid? GetActiveInstanceId(List<Filter> filters)
        {
            List<WFInstanceDetailDTO> instances = new WFInstanceDetailManager().GetByCriteria(filters).Items.ToList().ConvertAll<WFInstanceDetailDTO>(p =>
                {
                    return WFInstanceDetailFactory.ConvertDomainToDTO(p);
                });
            if (instances.Count == 0)
            {
                return null;
            }
            var ret = instances.Where(p =>
            {
                return WorkflowInstanceMgr.GetInstanceStatus(p.InstanceId) == WFInstanceStatusType.InProcess;
            }).ToList();
            if (ret.Count != 1)
            {
                return null;
            }

            return ret[0].InstanceId;
        }

        /// <summary>
        /// Falls back to 7 days when the message type is not found or has no ExpireDays value.
        /// </summary>
        private static int GetExpireDays(int msgTypeCode)
        {
            BizMsgTypeManager mng = new BizMsgTypeManager();
            BizMsgType msgType = mng.GetBizMsgTypeByCode(msgTypeCode);
            int expireDays = 7;
            if (msgType != null)
            {
                if (msgType.ExpireDays != null)
                {
                    expireDays = msgType.ExpireDays.Value;
                }
            }
            return expireDays;
        }

        /// <summary>
        /// Builds and saves a notice message to one user, valid from now until now plus the message
        /// type's expiry days.
        /// </summary>
        private static void WriteNoticeMessage(WFInstanceDetailDTO instanceDetailDto, int toUserId, int msgMainTypeId, ApproveMessageType approveMessageType)
        {
            BizMsgDTO bizMsg = new BizMsgDTO();
            bizMsg.BeginDate = DateTime.Now;
            bizMsg.BizMsgMainTypeID = msgMainTypeId;
            bizMsg.CreatedDate = DateTime.Now;
            int loginUserId = 0;
            int.TryParse(System.Runtime.Remoting.Messaging.CallContext.GetData("currentUserId").ToString(), out loginUserId);
            bizMsg.CreatedUserID = 0;
            bizMsg.DocumentCode = instanceDetailDto.DocumentCode;
            bizMsg.DocumentID = instanceDetailDto.DocumentID;
            bizMsg.EndDate = DateTime.Now.AddDays(GetExpireDays(instanceDetailDto.MsgTypeCode));
            bizMsg.FromUserID = 0;
            bizMsg.IsBottom = "";
            // The stored type code is the main type's digits followed by the document's message
            // type digits. For example, main type 1 with MsgTypeCode 205 gives the string "1205",
            // which becomes 1205. If the joined digits exceed the int range, int.Parse throws
            // OverflowException.
            bizMsg.MsgTypeCode = int.Parse(msgMainTypeId.ToString() + instanceDetailDto.MsgTypeCode);
            // Status and WFActionType use the same constants as WriteApproveMessage.
            bizMsg.Status = 40;
            // This title is always replaced, because GenerateLangMessage sets Title for every
            // ApproveMessageType case this class passes in.
            bizMsg.Title = "Need your approve.";
            bizMsg.ToUserID = toUserId;
            bizMsg.WFActionType = 20;
            GenerateLangMessage(bizMsg, instanceDetailDto, "", approveMessageType);
            AnnouncementLogic.SaveOrCreate(bizMsg);
        }

        /// <summary>
        /// Unlike WriteNoticeMessage, this keeps the document's message type code unprefixed, sets
        /// the sender id and passes the comment through as the language description.
        /// </summary>
        private static void WriteApproveMessage(WFInstanceDetailDTO instanceDetailDto, int fromUserId, int toUserId, int msgMainTypeId, string comment, ApproveMessageType approveMessageType)
        {
            BizMsgDTO bizMsg = new BizMsgDTO();
            bizMsg.BeginDate = DateTime.Now;
            bizMsg.BizMsgMainTypeID = msgMainTypeId;
            bizMsg.CreatedDate = DateTime.Now;
            bizMsg.CreatedUserID = 0;
            bizMsg.DocumentCode = instanceDetailDto.DocumentCode;
            bizMsg.DocumentID = instanceDetailDto.DocumentID;
            bizMsg.EndDate = DateTime.Now.AddDays(GetExpireDays(instanceDetailDto.MsgTypeCode));
            bizMsg.FromUserID = fromUserId;
            bizMsg.IsBottom = "";
            bizMsg.MsgTypeCode = instanceDetailDto.MsgTypeCode;
            bizMsg.Status = 40;
            bizMsg.ToUserID = toUserId;
            bizMsg.WFActionType = 20;
            GenerateLangMessage(bizMsg, instanceDetailDto, comment, approveMessageType);
            AnnouncementLogic.SaveOrCreate(bizMsg);
        }

        /// <summary>
        /// Adds an en-US and a zh-CN language row to the message, both with the comment as
        /// description, and sets the message title and the per-language titles from the message
        /// type.
        /// </summary>
        private static void GenerateLangMessage(BizMsgDTO bizMsgDto, WFInstanceDetailDTO instanceDetailDto, string comment, ApproveMessageType approveMessageType)
        {
            List<BizMsgLangDTO> langDtos = new List<BizMsgLangDTO>();
            BizMsgLangDTO enDto = new BizMsgLangDTO();
            BizMsgLangDTO zhCNDto = new BizMsgLangDTO();
            // The list is attached before it is filled; the message holds the same list object, so
            // the two rows added next are part of it.
            bizMsgDto.Langs = langDtos;
            langDtos.Add(enDto);
            langDtos.Add(zhCNDto);
            enDto.BizMsgDesc = comment;
            enDto.LanguageCode = "en-US";
            zhCNDto.BizMsgDesc = comment;
            zhCNDto.LanguageCode = "zh-CN";

            UserManager mng = new UserManager();
            int userId;
            // The acting user id comes from the call context; if its text does not parse, TryParse
            // leaves userId at 0 and LoadById is called with 0.
            int.TryParse(System.Runtime.Remoting.Messaging.CallContext.GetData("currentUserId").ToString(), out userId);
            User user = new User();
            user = mng.LoadById(userId);

            // The message type name is the first placeholder in every title below, followed by the
            // document code.
            string msgTypeName = BizMsgTypeLogic.GetMsgTypeName(instanceDetailDto.MsgTypeCode);
            switch (approveMessageType)
            {
                case ApproveMessageType.Init:
                    bizMsgDto.Title = "Init";
                    enDto.BizMsgTitle = string.Format("{0}:{1} is submited by {2}", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    // The Chinese template puts the user name first, so placeholder {2} leads the
                    // string while the arguments stay in the same order as in English.
                    zhCNDto.BizMsgTitle = string.Format("{2}提交审批{0}:{1}", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    break;
                case ApproveMessageType.Notice:
                    bizMsgDto.Title = "Notice";
                    // Notice titles name no user, because they ask the recipient to act rather
                    // than report who acted.
                    enDto.BizMsgTitle = string.Format("{0}:{1} need your approve", msgTypeName, instanceDetailDto.DocumentCode);
                    zhCNDto.BizMsgTitle = string.Format("{0}:{1} 需要您的审批", msgTypeName, instanceDetailDto.DocumentCode);
                    break;
                case ApproveMessageType.Approve:
                    bizMsgDto.Title = "Approved";
                    enDto.BizMsgTitle = string.Format("{0}:{1} has been approved by {2}", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    zhCNDto.BizMsgTitle = string.Format("{0}:{1} 通过{2}审批", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    break;
                case ApproveMessageType.Reject:
                    bizMsgDto.Title = "Approve reject";
                    enDto.BizMsgTitle = string.Format("{0}:{1} has been rejected by {2}", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    zhCNDto.BizMsgTitle = string.Format("{0}:{1} 被{2}拒绝", msgTypeName, bizMsgDto.DocumentCode, user.UserName);
                    break;
                case ApproveMessageType.Success:
                    bizMsgDto.Title = "Approve success";
                    // The final Success and Failed titles omit the user name, since they report
                    // the outcome of the whole workflow and not one person's decision.
                    enDto.BizMsgTitle = string.Format("{0}:{1} has been approved finally", msgTypeName, bizMsgDto.DocumentCode);
                    zhCNDto.BizMsgTitle = string.Format("{0}:{1} 最终审批通过", msgTypeName, bizMsgDto.DocumentCode);
                    break;
                case ApproveMessageType.Failed:
                    bizMsgDto.Title = "Approve failed";
                    enDto.BizMsgTitle = string.Format("{0}:{1} has been rejected", msgTypeName, bizMsgDto.DocumentCode);
                    zhCNDto.BizMsgTitle = string.Format("{0}:{1} 最终审批未通过", msgTypeName, bizMsgDto.DocumentCode);
                    break;
            }
        }
    }
}
