/*
 * Groups partner records by role. Bill-to, carrier, ship-from, ship-to and work group come as
 * lists, and customer and supplier details as single objects. The record is standalone and
 * composes DTOs from the BA.DSCM and BA.OS namespaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class OrderPartnerListDTO
    {
        /// <summary>
        /// None of the lists is initialised, so a role that was never set arrives as null rather
        /// than empty, and callers must check before iterating.
        /// </summary>
        [DataMember]
        public List<EntityDTO> BillTo { get; set; }

        [DataMember]
        public List<EntityDTO> Carrier { get; set; }

        [DataMember]
        public OrgEntityDTO Customer { get; set; }

        [DataMember]
        public CustomerBPDTO CustomerBP { get; set; }

        [DataMember]
        public List<EntityDTO> ShipFrom { get; set; }

        [DataMember]
        public List<EntityDTO> ShipTo { get; set; }

        [DataMember]
        public SupplierBPDTO SupplierBP { get; set; }

        [DataMember]
        public List<WorkGroupDTO> WorkGroup { get; set; }
    }
}
