/*
 * Builds quality inspection records from a goods-receipt detail, and provides queries and status
 * changes for those inspections. GenerateInspection reads the receipt detail and finds the
 * inspection group through the item's purchase data. For each inspection solution in that group,
 * it saves one Inspection header, then one InspectionDetail per standard task, then one
 * InspectionKPI per task KPI, and returns the generated inspection codes. The summary methods
 * either page through the manager or load every match, then convert rows to DTOs;
 * GetInspectionSimpleSummary builds a projection as an expression tree instead. Every status
 * change, apart from SubmitInspectionByWorkflow, ends in UpdateInspectionStatus, which loads the
 * inspection, sets the status and commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.QM;
using System.Linq.Expressions;
using System.Web;
using TELRAVIK.Framework.Common;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.ZENSANIA.Workflow.Engine;
using TELRAVIK.ZENSANIA.Business.Workflow.Order;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Business.QM
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing is shared between calls apart from what
    /// the managers persist.
    /// </summary>
    public class InspectionLogic
    {
        /// <summary>
        /// Creates the inspections for one receipt line and returns their codes, in the order the
        /// group's solutions are listed. It throws if the line is not marked for inspection, has no
        /// inspection group code, or has null master data. Save calls already made before a later
        /// throw are not undone by this method.
        /// </summary>
        public static List<string> GenerateInspection(int grDetailId, int itemId, int createdUserId)
        {
            string needInspection = "";

            GRDetail grDetail = new GRDetailManager().GetById(grDetailId);

            // The initial empty string is always replaced here by the value stored on the receipt
            // detail.
            needInspection = grDetail.NeedInspection;

            //throw NotNeedInspectionException
            if (needInspection != "Y")
            {
                // Only the exact string "Y" passes the check above; "N", "y", an empty string or
                // null all end up here.
                NotNeedInspectionException ex = new NotNeedInspectionException(grDetail.Item.ItemCode);
                throw ex;
            }

            // The item is read from the receipt detail, but the itemId argument is what goes to
            // the purchase-data lookup and onto each inspection below.
            Item item = grDetail.Item;

            int stdItemId = item.StdItem.Id;
            int entityId = item.StdItem.Entity.Id;
            int bgEntityId = item.StdItem.Entity.BGEntity.Id;
            // The standard item, its entity and the entity's BG entity are all passed along to
            // pick the purchase data for this item.
            ItemPurchaseData purchaseData = ProdDataLogic.GetPurchaseDataBySCTOption(stdItemId, itemId, entityId, bgEntityId);

            // The code stays null both when no purchase data is found and when the purchase data
            // carries no group code; both cases throw below.
            int? inspectionGroupCode = null;

            if (purchaseData != null)
            {
                inspectionGroupCode = purchaseData.InspectionGroupCode;
            }

            //throw NotFoundInspectionGroupCodeException
            if (inspectionGroupCode == null)
            {
                NotFoundInspectionGroupCodeException ex = new NotFoundInspectionGroupCodeException(grDetail.Item.ItemCode);
                throw ex;
            }

            // Each InspectionSolution assigned to the group yields one inspection. A null list
            // throws, but an empty list returns an empty code list without saving anything.
            List<InspectionSolution> iss = new InspectionGroupAssignManager().GetByInspectionGroupCode(inspectionGroupCode.Value);

            //throw NotCompletedInspectionMasterDataException
            if (iss == null)
            {
                NotCompletedInspectionMasterDataException ex = new NotCompletedInspectionMasterDataException();
                throw ex;
            }

            List<string> inspCodes = new List<string>();

            // The inspection type comes from the dictionary's default item, not from the solution.
            // The cast requires that default item to be a CultureKeyValuePair<int, string>.
            int inspectionTypeRecd = ((CultureKeyValuePair<int, string>)GlobalSettings.Dictionary[DictionaryType.QM_Inspection_Type].DefaultItem).Key;


            // The inspection method is taken the same way, from the default item of the
            // QM_Inspection_Method dictionary.
            int inspectionMethodFull = ((CultureKeyValuePair<int, string>)GlobalSettings.Dictionary[DictionaryType.QM_Inspection_Method].DefaultItem).Key;

            string inspectionCode = "";
            // Every inspection made in one call shares the values set up here: today's document
            // date, no start or end date, department 0, no employee, the shipped quantity and the
            // initial status.
            DateTime? docDate = DateTime.Today;           
            DateTime? startDate = null;
            DateTime? endDate = null;
            int relatedDocType = (int)FlowDocType.GR;
            // The GR header is loaded again by id so that its code and id can be recorded as the
            // related document on each inspection.
            GR gr = new GRManager().GetById(grDetail.GR.Id);
            string relatedDocCode = gr.GRCode;
            int relatedDocId = gr.Id;
            int relatedDocDetailId = grDetailId;
            int deptId = 0;
            int? empId = null;
            string comments = "";
            string umCode = grDetail.UMCode;
            string lotNo = grDetail.LotNo;
            decimal qtyShipped = grDetail.QtyShipped;
            int status = (int)StatusValues.InitialStatus;//"Initial";
            // Updated date equals created date, so a freshly generated record has matching
            // timestamps.
            DateTime createdDate = DateTime.Now;
            DateTime updatedDate = createdDate;

            foreach (InspectionSolution iss_item in iss)
            {
                // A new flex code is requested for every solution, scoped to the entity and to the
                // current thread's UI culture name.
                inspectionCode = UtilityLogic.GenerateFlexCode("QM_Inspection", "InspectionCode", entityId, System.Threading.Thread.CurrentThread.CurrentUICulture.Name,"");

                //throw GenerateInspectionCodeErrorException
                if (inspectionCode == "")
                {
                    // An empty code counts as failure. Inspections saved for earlier solutions in
                    // this loop stay saved.
                    GenerateInspectionCodeErrorException ex = new GenerateInspectionCodeErrorException();
                    throw ex;
                }

                Inspection inspection = new Inspection();

                // The entity, solution, item and user are each loaded again by id on every loop
                // pass, rather than reusing the objects already in hand.
                inspection.Entity = new EntityManager().GetById(entityId);
                inspection.InspectionType = inspectionTypeRecd;
                inspection.InspectionMethod = inspectionMethodFull;
                inspection.InspectionCode = inspectionCode;
                inspection.DocumentDate = docDate;
                // The solution row from the group list is used only for its id; the inspection
                // gets the copy returned by InspectionSolutionManager.
                inspection.InspectionSolution = new InspectionSolutionManager().GetById(iss_item.Id);
                inspection.StartDate = startDate;
                inspection.EndDate = endDate;
                inspection.RelatedDocType = (int)relatedDocType;
                inspection.RelatedDocCode = relatedDocCode;
                inspection.RelatedDocID = relatedDocId;
                inspection.RelatedDocDetailID = relatedDocDetailId;
                inspection.DeptID = deptId;
                inspection.EmpID = empId;
                inspection.Comments = comments;
                inspection.Item = new ItemManager().GetById(itemId);
                inspection.UMCode = umCode;
                inspection.LotNo = lotNo;
                inspection.InspectionQty = qtyShipped;
                inspection.Status = (int)status;
                inspection.CreatedUser = new UserManager().GetById(createdUserId);
                // The updated user is set to the very same object as the created user.
                inspection.UpdatedUser = inspection.CreatedUser;
                inspection.CreatedDate = createdDate;
                inspection.UpdatedDate = updatedDate;

                var manager = new InspectionManager();
                // Save's return value is cast to int and written back as the id, so the detail and
                // KPI rows saved below point at a header that has an id.
                int id = (int)manager.Save(inspection);

                inspection.Id = id;

                // The code is added only after the header save returns, so a save that throws
                // leaves it out of the result.
                inspCodes.Add(inspection.InspectionCode);

                //save detail

                List<StdTask> stdTaskList = new InspectionSolutionDetailManager().GetByInspectionSolutionId(iss_item.Id);

                //throw NotCompletedInspectionMasterDataException
                if (stdTaskList == null)
                {
                    // A null task list throws after the header is already saved. An empty list
                    // instead leaves a header with no details.
                    NotCompletedInspectionMasterDataException ex = new NotCompletedInspectionMasterDataException();
                    throw ex;
                }

                foreach (StdTask st_item in stdTaskList)
                {
                    // Task name and description are copied from the standard task, so later edits
                    // to the task do not change this detail.
                    InspectionDetail detail = new InspectionDetail();

                    detail.Inspection = inspection;
                    detail.StdTask = st_item;
                    detail.TaskName = st_item.TaskName;
                    detail.TaskDesc = st_item.TaskDesc;
                    detail.StartDate = null;
                    detail.EndDate = null;
                    detail.Comments = "";
                    detail.CreatedUser = inspection.CreatedUser;
                    detail.UpdatedUser = detail.CreatedUser;
                    // The detail takes its timestamps and users from the header, so header,
                    // details and KPIs of one run all carry the same created time.
                    detail.CreatedDate = inspection.CreatedDate;
                    detail.UpdatedDate = inspection.UpdatedDate;

                    var detailManager = new InspectionDetailManager();
                    // The saved id is written back so that each KPI row below can reference its
                    // detail.
                    int detailId = (int)detailManager.Save(detail);

                    detail.Id = detailId;

                    // This looks up the row linking this solution to this task, to get the link's
                    // id. If the lookup returns null, reading Id throws a NullReferenceException.
                    int isDetail = new InspectionSolutionDetailManager().GetInspectionSolutionDetail(iss_item.Id, st_item.Id).Id;
                    // KPIs are selected by solution and by that link id, so the same task can
                    // carry different KPIs under different solutions.
                    List<KPI> kpiList = new InspectionSolutionKPIManager().GetInspectionSolutionKPI(iss_item.Id, isDetail);

                    //throw NotCompletedInspectionMasterDataException
                    if (kpiList == null)
                    {
                        // A null KPI list throws, leaving the header and this detail already
                        // saved. An empty list just leaves the detail without KPIs.
                        NotCompletedInspectionMasterDataException ex = new NotCompletedInspectionMasterDataException();
                        throw ex;
                    }

                    foreach (KPI kpi_item in kpiList)
                    {
                        InspectionKPI inspectionKPI = new InspectionKPI();
                        inspectionKPI.Inspection = inspection;
                        inspectionKPI.InspectionDetail = detail;
                        inspectionKPI.StdTaskID = st_item.Id;
                        inspectionKPI.KPIID = kpi_item.Id;
                        inspectionKPI.KPIName = kpi_item.KPIName;
                        // The target value is fetched with a separate query for each KPI.
                        // ActualValue starts empty, ready for whoever records the result.
                        inspectionKPI.TargetValue = new InspectionSolutionKPIManager().GetByInspectionSolutionID(iss_item.Id, isDetail, kpi_item.Id).TargetValue;
                        inspectionKPI.ActualValue = "";
                        inspectionKPI.Comments = "";
                        inspectionKPI.CreatedUser = inspection.CreatedUser;
                        inspectionKPI.UpdatedUser = inspection.CreatedUser;
                        inspectionKPI.CreatedDate = inspection.CreatedDate;
                        inspectionKPI.UpdatedDate = inspection.UpdatedDate;

                        var kpiManager = new InspectionKPIManager();
                        // The id returned by this save is not kept, because nothing else
                        // references the KPI rows.
                        kpiManager.Save(inspectionKPI);
                    }                    
                }
            }

            // One code per solution processed. The list is empty when the group has no solutions.
            return inspCodes;
        }

        /// <summary>
        /// Builds the projection p =&gt; new InspectionSummaryDTO { Id = p.Id, ..., ItemName =
        /// p.Item.StdItem.ItemName } by hand as an expression tree and hands it to manager.Search,
        /// so the manager receives it together with the filters and paging. Each property is found
        /// by its accessor name. If a name no longer matches, GetMethod returns null and
        /// Expression.Bind or Expression.Property throws.
        /// </summary>
        public static ZENSANIAList<InspectionSummaryDTO> GetInspectionSimpleSummary(PagingOptions pagingOptions, List<Framework.Common.Collections.Filter> filters)
        {
            var manager = new InspectionManager();
            // The single lambda parameter that every member access below starts from.
            ParameterExpression pExp = Expression.Parameter(typeof(Inspection), "p");

            // Looks up the DTO's parameterless constructor, public or not; the DTO needs one for
            // the projection to build.
            NewExpression ne = Expression.New(typeof(InspectionSummaryDTO).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null));

            // Id, EntityID, ItemID and InspectionSolutionID are read through
            // BusinessBase<int>.get_Id. The other bindings read Inspection's own getters or follow
            // a navigation, for example DeptName comes from p.Department.DeptName and EmpName from
            // p.Employee.EmployeeName.
            var memberBindings = new MemberBinding[]{
                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(pExp, typeof(BusinessBase<int>).GetMethod("get_Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_DeptID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_DeptID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_DocumentDate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(DateTime?) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_DocumentDate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_EmpID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int?) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_EmpID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),
                    
                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_InspectionCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_InspectionCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_RelatedDocCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_RelatedDocCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),
                    
                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_Comments", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_Comments", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),
                                        
                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_Status", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(pExp, typeof(Inspection).GetMethod("get_Status", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_EntityID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Entity", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(BusinessBase<int>).GetMethod("get_Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_ItemID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Item", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(BusinessBase<int>).GetMethod("get_Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_InspectionSolutionID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(int) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_InspectionSolution", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(BusinessBase<int>).GetMethod("get_Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_InspectionSolutionName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_InspectionSolution", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(InspectionSolution).GetMethod("get_InspectionSolutionName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_DeptName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Department", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department).GetMethod("get_DeptName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_EmpName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Employee", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee).GetMethod("get_EmployeeName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_ItemCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Item", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(Item).GetMethod("get_ItemCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),

                    Expression.Bind(typeof(InspectionSummaryDTO).GetMethod("set_ItemName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,  new Type[] { typeof(string) }, null),
                                    Expression.Property(Expression.Property(Expression.Property(pExp, typeof(Inspection).GetMethod("get_Item", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null))
                                                        , typeof(Item).GetMethod("get_StdItem", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                                        )
                                        , typeof(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem).GetMethod("get_ItemName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null)
                        )
                    ),
                };

            // Combines the constructor call and all the bindings into a single object initializer.
            MemberInitExpression mie = Expression.MemberInit(ne, memberBindings);

            // The initializer is wrapped as Expression<Func<Inspection, InspectionSummaryDTO>>
            // over the same parameter p, so the manager receives a tree rather than a compiled
            // delegate.
            ZENSANIAList<InspectionSummaryDTO> dtoList =  manager.Search<InspectionSummaryDTO>(filters, pagingOptions, Expression.Lambda<Func<Inspection, InspectionSummaryDTO>>(mie, pExp));

            return dtoList;

        }

        /// <summary>
        /// A page size of 0 means no paging. For example, with 55 matching rows and PageSize 20,
        /// one page of rows comes back with TotalRecordCount taken from the manager's result. With
        /// PageSize 0, all 55 rows come back and TotalRecordCount is set to 55 from the list
        /// itself.
        /// </summary>
        public static ZENSANIAList<InspectionDTO> GetInspectionSummary(PagingOptions pagingOptions, List<Framework.Common.Collections.Filter> filters)
        {
            
            var manager = new InspectionManager();
            ZENSANIAList<InspectionDTO> summaryList = new ZENSANIAList<InspectionDTO>();

            if (pagingOptions.PageSize != 0)
            {
                // The paged overload returns both the page's rows and the total count; each row is
                // converted with InspectionFactory.
                ZENSANIAList<Inspection> dataList = manager.GetByCriteria(pagingOptions,filters);
                summaryList.Items = dataList.Items.Select(p => InspectionFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = dataList.TotalRecordCount;
            }
            else
            {
                // The unpaged overload receives only the filters, so the total is simply the
                // number of rows converted.
                summaryList.Items = manager.GetByCriteria(filters).Items.Select(p => InspectionFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = summaryList.Items.Count;
            }

            return summaryList;
        }

        /// <summary>
        /// Same paging rule as GetInspectionSummary, applied to inspection detail rows and
        /// converted with InspectionDetailFactory.
        /// </summary>
        public static ZENSANIAList<InspectionDetailDTO> GetInspectionDetailSummary(PagingOptions pagingOptions, List<Framework.Common.Collections.Filter> filters)
        {
            var manager = new InspectionDetailManager();
            ZENSANIAList<InspectionDetailDTO> summaryList = new ZENSANIAList<InspectionDetailDTO>();

            if (pagingOptions.PageSize != 0)
            {
                ZENSANIAList<InspectionDetail> dataList = manager.GetByCriteria(pagingOptions, filters);
                summaryList.Items = dataList.Items.Select(p => InspectionDetailFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = dataList.TotalRecordCount;
            }
            else
            {
                summaryList.Items = manager.GetByCriteria(filters).Items.Select(p => InspectionDetailFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = summaryList.Items.Count;
            }

            return summaryList;          
        }

        /// <summary>
        /// Same paging rule again, this time for inspection KPI rows converted with
        /// InspectionKPIFactory.
        /// </summary>
        public static ZENSANIAList<InspectionKPIDTO> GetInspectionKPISummary(PagingOptions pagingOptions, List<Framework.Common.Collections.Filter> filters)
        {
            var manager = new InspectionKPIManager();
            ZENSANIAList<InspectionKPIDTO> summaryList = new ZENSANIAList<InspectionKPIDTO>();

            if (pagingOptions.PageSize != 0)
            {
                ZENSANIAList<InspectionKPI> dataList = manager.GetByCriteria(pagingOptions, filters);
                summaryList.Items = dataList.Items.Select(p => InspectionKPIFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = dataList.TotalRecordCount;
            }
            else
            {
                summaryList.Items = manager.GetByCriteria(filters).Items.Select(p => InspectionKPIFactory.ConvertDomainToDTO(p)).ToList();
                summaryList.TotalRecordCount = summaryList.Items.Count;
            }

            return summaryList;
        }

        /// <summary>
        /// Whatever GetById returns, including a missing row, goes straight to the factory, so the
        /// not-found case depends on InspectionFactory.
        /// </summary>
        public static InspectionDTO GetInspectionById(int id)
        {
            var manager = new InspectionManager(); 
            
            Inspection iss = manager.GetById(id);
            
            InspectionDTO issDTO = InspectionFactory.ConvertDomainToDTO(iss);

            return issDTO;
        }

        /// <summary>
        /// A null DTO is ignored without an error. Otherwise the converted header goes to
        /// SaveOrUpdate, which handles both new and existing rows.
        /// </summary>
        public static void SaveInspectionHead(InspectionDTO headDTO)
        {       
            if (headDTO != null)
            {
                var manager = new InspectionManager();
                Inspection head = InspectionFactory.ConvertDTOToDomain(headDTO);

                manager.SaveOrUpdate(head);
            }
        }

        /// <summary>
        /// Only the Updated collection of the records is read; each entry is converted and passed
        /// to SaveOrUpdate on its own.
        /// </summary>
        public static void SaveInpectionDetail(ZENSANIARecords<InspectionDetailDTO> detailDTOs)
        {
            var manager = new InspectionDetailManager();

            if (detailDTOs.Updated.Count > 0)
            {
                foreach (InspectionDetailDTO dto in detailDTOs.Updated)
                {
                    InspectionDetail Detail = InspectionDetailFactory.ConvertDTOToDomain(dto);

                    manager.SaveOrUpdate(Detail);

                }
            }
        }

        /// <summary>
        /// Same handling as the detail save: only the Updated KPI records are converted and saved,
        /// one at a time.
        /// </summary>
        public static void SaveInpectionKPI(ZENSANIARecords<InspectionKPIDTO> kpiDTOs)
        {
            var manager = new InspectionKPIManager();

            if (kpiDTOs.Updated.Count > 0)
            {
                foreach (InspectionKPIDTO dto in kpiDTOs.Updated)
                {
                    InspectionKPI kpiDetail = InspectionKPIFactory.ConvertDTOToDomain(dto);

                    manager.SaveOrUpdate(kpiDetail);

                }
            }
        }

        /// <summary>
        /// Each id is cancelled through UpdateInspectionStatus, which commits each one separately;
        /// ids of 0 are skipped there. A null list throws on Count.
        /// </summary>
        public static void CancelInspection(List<int> inspectionIds)
        {
            if (inspectionIds.Count > 0)
            {
                foreach (int inspectionId in inspectionIds)
                {                    
                    UpdateInspectionStatus(inspectionId, StatusValues.Cancel);
                }
            }
        }

        /// <summary>
        /// Puts each inspection back to the initial status. Like cancel, it does not look at the
        /// current status first.
        /// </summary>
        public static void UnCancelInspection(List<int> inspectionIds)
        {
            if (inspectionIds.Count > 0)
            {
                foreach (int inspectionId in inspectionIds)
                {
                    UpdateInspectionStatus(inspectionId, StatusValues.InitialStatus);
                }
            }
        }

        /// <summary>
        /// An id of 0 is ignored; any other id goes to Submit without checking the status it has
        /// now.
        /// </summary>
        public static void SubmitInspection(int inspectionId)
        {
            if (inspectionId != 0)
            {
                UpdateInspectionStatus(inspectionId, StatusValues.Submit);
            }
        }

        /// <summary>
        /// Unlike the other status methods, this one has no zero-id check and no status rule: it
        /// sets whatever status it is given and commits immediately.
        /// </summary>
        public static void SubmitInspectionByWorkflow(int inspectionId,StatusValues status)
        {
            var manager = new InspectionManager();
            Inspection inspection = manager.LoadById(inspectionId);
            inspection.Status = (int)status;

            manager.Update(inspection);
            manager.CommitChanges();
        }

        /// <summary>
        /// Sets StartDate to the current time and calls Update through this method's own manager.
        /// UpdateInspectionStatus then loads the inspection again through a new manager, sets
        /// Inspecting and commits.
        /// </summary>
        public static void StartInsepction(int inspectionId)
        {
            if (inspectionId != 0)
            {
                var manager = new InspectionManager();
                Inspection inspection = manager.LoadById(inspectionId);
                inspection.StartDate = DateTime.Now;

                manager.Update(inspection);

                UpdateInspectionStatus(inspectionId, StatusValues.Inspecting);
            }
        }

        /// <summary>
        /// Mirrors StartInsepction: it sets EndDate to the current time, calls Update, then hands
        /// off to UpdateInspectionStatus to set Inspected and commit.
        /// </summary>
        public static void EndInsepction(int inspectionId)
        {
            if (inspectionId != 0)
            {
                var manager = new InspectionManager();
                Inspection inspection = manager.LoadById(inspectionId);
                inspection.EndDate = DateTime.Now;

                manager.Update(inspection);

                UpdateInspectionStatus(inspectionId, StatusValues.Inspected);
            }
        }

        /// <summary>
        /// The single path for status changes. It loads the inspection with LoadById, sets the
        /// numeric status, then calls Update and CommitChanges. Any status can replace any other;
        /// only an id of 0 is skipped.
        /// </summary>
        public static void UpdateInspectionStatus(int inspectionId, StatusValues status)
        {
            if (inspectionId != 0)
            {
                var manager = new InspectionManager();
                Inspection inspection = manager.LoadById(inspectionId);
                inspection.Status = (int)status;

                manager.Update(inspection);
                manager.CommitChanges();
            }
        }
    }
}
