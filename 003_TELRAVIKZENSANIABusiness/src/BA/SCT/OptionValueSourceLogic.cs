/*
 * Fetches the value sources for one option name from the manager and returns them as DTOs with the
 * manager's total count.
 */
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class OptionValueSourceLogic
    {
        public static ZENSANIAList<OptionValueSourceDTO> GetOptionValueSource(string optionName)
        {
            OptionValueSourceManager mgr = new OptionValueSourceManager();
            ZENSANIAList<OptionValueSourceDTO> dtos = new ZENSANIAList<OptionValueSourceDTO>();

            // The query by option name is done by the manager; this method only converts the
            // items.
            ZENSANIAList<OptionValueSource> objList = mgr.GetOptionValueSource(optionName);
            dtos.Items = objList.Items.Select(p => OptionValueSourceFactory.ConvertDomainToDTO(p)).ToList();
            dtos.TotalRecordCount = objList.TotalRecordCount;
            return dtos;
        }
    }
}
