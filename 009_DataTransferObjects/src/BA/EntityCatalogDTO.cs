/*
 * Links an entity to a catalog group by holding the two integer identifiers, both of which are 0
 * when not set.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class EntityCatalogDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int CatalogGroupID { get; set; }

        [DataMember]
        public int EntityID { get; set; }
    }
}
