/*
 * Reads privileges through a new PrivilegeManager on each call and returns them as DTOs. Two
 * methods sort every privilege by Id. One converts each privilege with PrivilegeFactory, and the
 * other copies only Id, code and name. The third method keeps only the children of one parent Id.
 */
#region

using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

#endregion

namespace TELRAVIK.ZENSANIA.Business.BA.UPM
{
    public class PrivilegeLogic
    {
        public static List<PrivilegeDTO> GetAllPrivilege()
        {
            var iRet = new List<PrivilegeDTO>();
            var privMgr = new PrivilegeManager();
            // Sorting by Id gives callers a stable order, and GetAllPrivilegeSimple uses the same
            // order.
            var privs = privMgr.GetAll().OrderBy(p => p.Id).ToList();
            foreach (var priv in privs)
            {
                iRet.Add(Factory.BA.UPM.PrivilegeFactory.ConvertDomainToDTO(priv));
            }

            return iRet;
        }

        public static List<PrivilegeSimpleDTO> GetAllPrivilegeSimple()
        {
            var iRet = new List<PrivilegeSimpleDTO>();
            var privMgr = new PrivilegeManager();
            var privs = privMgr.GetAll().OrderBy(p => p.Id).ToList();
            foreach (var priv in privs)
            {
                var priSimple = new PrivilegeSimpleDTO();
                priSimple.ID = priv.Id;
                priSimple.Code = priv.PrivilegeCode;
                priSimple.Name = priv.PrivilegeName;
                iRet.Add(priSimple);
            }

            return iRet;
        }

        public static List<PrivilegeDTO> GetChirldPrivilege(int _parent)
        {
            var iRet = new List<PrivilegeDTO>();
            var privMgr = new PrivilegeManager();
            // The null check skips privileges that have no parent, so top-level entries never
            // match. Matches keep the order GetAll returns them in, because nothing sorts them.
            var privs = privMgr.GetAll().Where(p => p.ParentPrivPrivilege != null && p.ParentPrivPrivilege.Id == _parent).ToList();
            foreach (var priv in privs)
            {
                iRet.Add(Factory.BA.UPM.PrivilegeFactory.ConvertDomainToDTO(priv));
            }

            return iRet;
        }
    }
}
