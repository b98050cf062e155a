/*
 * Converts work centers between DTO and domain form through WorkCenterFactory and stores or reads
 * them through a WorkCenterManager. Each method creates its own manager, so no state is shared
 * between calls and they can be called in any order. Reads map each domain object back to a DTO. A
 * list request with a page size of zero returns every work center instead of one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using Log4PostSharp;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.BA.OS {
    /// <summary>
    /// Description:  WorkCenter business
    /// </summary>
    public class WorkCenterLogic {
        [Log(AttributeExclude = true)]
        /// <summary>
        /// save the work center object
        /// </summary>
        /// <param name="_dto"></param>
        /// <returns></returns>
        public Int32 SaveWorkCenter(WorkCenterDTO _dto) {
            // The DTO is converted before saving, and the Id is read from the domain object after
            // SaveOrUpdate, so the caller gets whatever Id the manager leaves on it after the
            // save.
            WorkCenter _domain = WorkCenterFactory.ConvertDTOToDomain(_dto);
            WorkCenterManager _manager = new WorkCenterManager();
            _manager.SaveOrUpdate(_domain);
            return _domain.Id;
        }

        [Log(AttributeExclude = true)]
        /// <summary>
        /// remove the work center object by ids
        /// </summary>
        /// <param name="_IDs"></param>
        public void RemoveWorkCenter(List<Int32> _IDs) {
            WorkCenterManager _manager = new WorkCenterManager();
            // The whole id list goes to the manager in one call; this method does nothing per id.
            _manager.Delete(_IDs);
        }

        [Log(AttributeExclude = true)]
        /// <summary>
        /// get the work center list
        /// </summary>
        /// <param name="_filters"></param>
        /// <returns></returns>
        public ZENSANIAList<WorkCenterDTO> GetWorkCenters(PagingOptions pageOptions, List<Filter> _filters) {
            WorkCenterManager _manager = new WorkCenterManager();
            ZENSANIAList<WorkCenterDTO> _dtos = new ZENSANIAList<WorkCenterDTO>();
            // A PageSize of 0 means no paging: GetAll loads every row, _filters is not applied,
            // and the total is the number of items loaded (e.g. 37 rows give TotalRecordCount 37).
            // Any other size lets the manager apply both paging and filters and report the total
            // separately.
            if (pageOptions.PageSize != 0) {
                ZENSANIAList<WorkCenter> _list = _manager.GetByCriteria(pageOptions, _filters);
                _dtos.Items = _list.Items.Select(p => WorkCenterFactory.ConvertDomainToDTO(p)).ToList();
                _dtos.TotalRecordCount = _list.TotalRecordCount;
            } else {
                _dtos.Items = _manager.GetAll().Select(p => WorkCenterFactory.ConvertDomainToDTO(p)).ToList();
                _dtos.TotalRecordCount = _dtos.Items.Count;
            }
            return _dtos;
        }
        [Log(AttributeExclude = true)]
        /// <summary>
        /// get workcenter by id
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public WorkCenterDTO GetWorkCenterByID(int _id) {
            WorkCenterManager _manager = new WorkCenterManager();
            // The LoadById result goes straight to the factory with no check of its own.
            return WorkCenterFactory.ConvertDomainToDTO(_manager.LoadById(_id));
        }
    }
}
