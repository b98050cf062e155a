/*
 * Business operations for PR types, each creating its own PRTypeManager or PRTypeAssignManager per
 * call rather than sharing state. Saves and reads convert between PRTypeDTO and the PRType domain
 * object through PRTypeFactory. The group methods first reject id 0 and then an id that loads as
 * null, both with ArgumentOutOfRangeException. Adds and RemoveAllGroups change the loaded type's
 * PRTypeAssigns collection. RemovePUGroups and RemoveAllPUGroups instead delete assignment records
 * through PRTypeAssignManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Factory.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Configuration.Dictionary;

namespace TELRAVIK.ZENSANIA.Business.PU
{

    public class PrTypeLogic
    {

        /// <summary>
        /// Save PR type
        /// </summary>
        public static int SavePRType(PRTypeDTO dto)
        {
            var prType = PRTypeFactory.ConvertDTOToDomain(dto);
            var prTypeMgr = new PRTypeManager();

            prTypeMgr.SaveOrUpdate(prType);
             return prType.Id;
        }
        /// <summary>
        /// Adds an Id greater than 0 filter to the caller's own list, so the list grows with each
        /// call. A null list throws when Add is called.
        /// </summary>
        public static ZENSANIAList<PRTypeDTO> GetPrTypeSummary(PagingOptions pagingOption,
                                                 List<Filter> filters)
        {
            var mgr = new PRTypeManager();
            filters.Add(Filter.GreaterThan("Id", 0));
            ZENSANIAList<PRType> prTypeList = mgr.GetByCriteria(pagingOption, filters);
            ZENSANIAList<PRTypeDTO> prTypeListDto = PRTypeFactory.ConvertDomainToDTO(prTypeList);
            return prTypeListDto;
        }

        public static void RemovePrType(List<int> prTypeIds)
        {
            var prTypeMgr = new PRTypeManager();
            prTypeMgr.Delete(prTypeIds);
        }

        public static PRTypeDTO GetPRTypeById(int id)
        {
            PRTypeManager mgr = new PRTypeManager();
            return PRTypeFactory.ConvertDomainToDTO(mgr.LoadById(id));
        }

        /// <summary>
        /// Unlike SavePRType, this calls CommitChanges after saving. It copies the resulting Id
        /// back onto the same DTO instance it was given and returns that instance.
        /// </summary>
        public static PRTypeDTO SaveOrCreatePRType(PRTypeDTO prTypeDto)
        {
            PRTypeManager mgr = new PRTypeManager();
            PRType type = PRTypeFactory.ConvertDTOToDomain(prTypeDto);
            mgr.SaveOrUpdate(type);
            mgr.CommitChanges();
            prTypeDto.Id = type.Id;
            return prTypeDto;
            
        }

        /// <summary>
        /// Only 0 is rejected up front; other ids, including negative ones, go to LoadById and
        /// throw only if it returns null.
        /// </summary>
        public static List<int> GetPUGroups(int prTypeId)
        {
            if (prTypeId == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeId);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            // Codes come back in the collection's order, with repeats kept, and the list is empty
            // when the type has no assignments.
            List<int> puGroupCodesList = new List<int>();
            foreach (PRTypeAssign typeAssign in type.PRTypeAssigns)
            {
                puGroupCodesList.Add(typeAssign.PUGroupCode);
            }

            return puGroupCodesList;
        }

        public static void AddPUGroups(int prTypeId, List<int> selectedPUGroupCodes)
        {
            if (prTypeId == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeId);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            // Each code in the list yields one new assignment linked back to the type, whether or
            // not the type already has one for that code; an empty list changes nothing.
            foreach (int puGroupCode in selectedPUGroupCodes)
            {
                PRTypeAssign typeAssign = new PRTypeAssign();
                typeAssign.PUGroupCode = puGroupCode;
                typeAssign.PRType = type;
                type.PRTypeAssigns.Add(typeAssign);
            }
        }

        public static void AddAllPUGroups(int prTypeId)
        {
            if (prTypeId == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeId);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            // The candidate codes are the keys of the global PUGroup dictionary.
            List<DictionaryItem> managementList = GlobalSettings.Dictionary[TELRAVIK.Framework.Common.Lookups.DictionaryType.PUGroup].Items.ToList();
            List<int> managementListID = managementList.Select(p => p.Key).ToList();
            List<PRTypeAssign> assignList = type.PRTypeAssigns.ToList();
            List<int> assignedPU = new List<int>();

            foreach (PRTypeAssign typeAssign in assignList)
            {
                assignedPU.Add(typeAssign.PUGroupCode);
            }

            // Except adds only codes not yet assigned and yields each code once. For example,
            // dictionary keys 1, 2, 3, 4 with 2 and 4 assigned add new assignments for 1 and 3.
            foreach (int puId in managementListID.Except(assignedPU))
            {
                PRTypeAssign newTypeAssign = new PRTypeAssign();
                newTypeAssign.PRType = type;
                newTypeAssign.PUGroupCode = puId;
                type.PRTypeAssigns.Add(newTypeAssign);
            }
        }

        public static void RemoveAllGroups(int prTypeID)
        {
            if (prTypeID == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeID");
            }

            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeID);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeID");
            }

            // The loop walks a copy made with ToList, so it never enumerates the collection it is
            // removing from.
            List<PRTypeAssign> typeAssigns = type.PRTypeAssigns.ToList();
            foreach (PRTypeAssign assign in typeAssigns)
            {
                type.PRTypeAssigns.Remove(assign);
            }

        }

        public static void RemovePUGroups(int prTypeId, List<int> selectedPUGroupCodes)
        {
            if (prTypeId == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeId);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of userId");
            }

            // Matching assignments are found by a query on the assignment records, not read from
            // the loaded type's collection. That query requires both the type id and membership of
            // PUGroupCode in the selected codes.
            PRTypeAssignManager prTypeAssignManager = new PRTypeAssignManager();

            var prTypeAssignList = prTypeAssignManager.GetByCriteria(
                                            Filter.Equal("PRType.Id", prTypeId), Filter.In("PUGroupCode", selectedPUGroupCodes)
                                            );
            prTypeAssignList.Items.ForEach(prTypeAssignManager.Delete);
        }

        public static void RemoveAllPUGroups(int prTypeId)
        {
            if (prTypeId == 0)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            // The loaded type serves only as an existence check; the rows deleted below come from
            // GetByPRTypeID.
            PRTypeManager prTypeMgr = new PRTypeManager();
            PRType type = prTypeMgr.LoadById(prTypeId);
            if (type == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of prTypeId");
            }

            PRTypeAssignManager assignManager = new PRTypeAssignManager();

            IList<PRTypeAssign> assigns = assignManager.GetByPRTypeID(prTypeId);
            // Each calls Delete once for every assignment returned, so no type means no deletes.
            assigns.Each(assignManager.Delete);
        }

   
    }
}
