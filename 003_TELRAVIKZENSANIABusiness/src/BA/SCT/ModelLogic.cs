/*
 * Lists modules as ModelDTOs, choosing between a filtered query and the manager's GetModel call.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class ModelLogic
    {
      public static ZENSANIAList<ModelDTO> GetModel(List<Filter> _filters)
      {
          ModuleManager mgr= new ModuleManager();
          ZENSANIAList<ModelDTO> result = new ZENSANIAList<ModelDTO>();
          ZENSANIAList<Module> module = new ZENSANIAList<Module>();
          // Only a null filter list falls back to GetModel; an empty but non-null list still goes
          // through GetByCriteria. In both cases TotalRecordCount is copied from the manager
          // result.
          if (_filters!=null)
          {
              module=mgr.GetByCriteria(_filters);
          }
          else{module =  mgr.GetModel();}
          result.Items= module.Items.Select(p=>ModelFactory.ConvertDomainToDTO(p)).ToList();
          result.TotalRecordCount = module.TotalRecordCount;
          return result;
      }
    }
}
