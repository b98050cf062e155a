/*
 * Caches all document types, each with its code, language code and name, in a static list. The
 * check and the reload both run under the same lock, so only one caller loads at a time, and force
 * true always rereads from the manager and replaces the cache.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.DocumentType;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Configuration.DocumentType
{
    /// <summary>
    /// DocumentType logic that process business rule for DocumentType
    /// </summary>
    public class DocumentTypeLogic
    {
        private static object _locker = new object();
        private static List<DocumentTypeDTO> cacheData = null;
        public static List<DocumentTypeDTO> GetDocumentType(bool force)
        {
            lock(_locker)
            {
                if(cacheData != null && force == false)
                {
                    return cacheData;
                }
                using (var manager = new DocumentTypeManager())
                {
                    // ToList materializes every row inside the using block, before the manager is
                    // disposed.
                    var result = manager.GetAll().Select(p => new DocumentTypeDTO
                    {
                        DocTypeCode = p.DocTypeCode,
                        LanguageCode = p.LanguageCode,
                        DocTypeName = p.DocTypeName
                    }).ToList();
                    cacheData = result;
                    return result;
                }
            }
        }
    }
}
