/*
 * Tests business-partner relations between organisations. A relation of role code 10 from an owner
 * to a partner comes with a mirror of code 20 from the partner back to the owner, and the other
 * way round; each mirror points back through OriginalBPID. The tests cover relations made as a
 * side effect of creating a partner organisation, and relations made directly with customer or
 * supplier terms. They also cover order partners, which add entities to a pair's ship-from,
 * ship-to, bill-to and carrier lists. A last test covers the lookups that partner pages use for
 * contacts, storage areas, work groups and order types.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Business partners (a customer relation and its supplier mirror, and the other way), their order partners.
    /// </summary>
    [TestFixture]
    public class BPLogicTests : OrgFixture
    {
        /// <summary>
        /// Creates an organisation owned by, and parented to, owner, with isCreateRelation set and
        /// the given role code; the test below then finds a relation from owner to the new
        /// organisation. It takes the first payment term listed, so at least one payment term must
        /// exist.
        /// </summary>
        private static OrgEntityDTO NewPartner(string code, int owner, int prCode)
        {
            int term = EntityLogic.GetPaymentTermLists().First().PaymentTermID;
            return EntityLogic.SaveOrCreateOrgEntity(new OrgEntityDTO
            {
                EntityCode = code, EntityName = code + " name", ShortName = code, Status = 41, OwnerEntityID = owner, ParentEntityID = owner,
                isCreateRelation = true, PRCode = prCode, BAOrganization = new OrganizationDTO { PaymentTermID = term }
            });
        }

        [Test]
        public void NewPartnerOrganisationIsACustomerWithItsSupplierMirror()
        {
            // The buyer is created under role 10 and the seller under role 20.
            int shop = NewGroup("B33-S").Id;
            int buyer = NewPartner("B33-C", shop, 10).Id;
            int seller = NewPartner("B33-V", shop, 20).Id;
            Reopen();

            // The customer relation from shop to buyer and its supplier mirror from buyer to shop
            // are read, one per direction.
            CustomerBPDTO customer = BPLogic.GetCustomerBP(shop, buyer, 10);
            SupplierBPDTO mirror = BPLogic.GetSupplerBP(buyer, shop, 20);
            Assert.AreEqual(new object[] { shop, buyer, "B33-C" }, new object[] { customer.OwnerEntityID, customer.PartnerEntityID, customer.PartnerEntityCode });
            Assert.AreEqual(customer.Id, mirror.OriginalBPID);
            // Whether a relation exists depends on its role code: the shop-to-buyer relation
            // exists under 10 but not under 20.
            Assert.IsTrue(BPLogic.ValidateIsExistsBP(shop, buyer, 10));
            Assert.IsFalse(BPLogic.ValidateIsExistsBP(shop, buyer, 20));
            Assert.AreEqual(20, BPLogic.GetBP(buyer, shop, 20).GlobalPRCode);
            // Buyer and seller have no relation to each other, and GetBP then returns an object
            // whose Id is 0, not null.
            Assert.AreEqual(0, BPLogic.GetBP(buyer, seller, 20).Id);

            BPDTO read = BPLogic.GetBpById(customer.Id);
            // Reading the relation by id adds isPrimary and the code of the source entity, here
            // the shop.
            Assert.AreEqual(new object[] { 10, true, "B33-S" }, new object[] { read.GlobalPRCode, read.isPrimary, read.SourceEntityCode });
            // Filtered on owner and entity shop, the summary holds both partners; they are sorted
            // here because their listed order is not checked.
            Assert.AreEqual(new[] { buyer, seller }, BPLogic.GetBPSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("OwnerEntity.Id", shop), Filter.Equal("Entity.Id", shop) })
                .Items.Select(p => p.PartnerEntityID).OrderBy(p => p).ToArray());
            // customer relations to the same partner, customer relations of the same entity, supplier relations to the same partner
            int vendor = BPLogic.GetSupplerBP(shop, seller, 20).Id;
            Assert.AreEqual(new[] { customer.Id }, BPLogic.GetPartner(customer.Id, new List<Filter>(), 10).Items.Select(p => p.Id).ToArray());
            Assert.AreEqual(new[] { customer.Id }, BPLogic.GetPartner(vendor, new List<Filter>(), 20).Items.Select(p => p.Id).ToArray());
            Assert.AreEqual(new[] { vendor }, BPLogic.GetPartner(vendor, new List<Filter>(), 30).Items.Select(p => p.Id).ToArray());
            // The customer mirror of that supplier relation, from seller to shop, points back to
            // it.
            Assert.AreEqual(vendor, BPLogic.GetCustomerBP(seller, shop, 10).OriginalBPID);

            // Deleting the customer relation by id also removes its supplier mirror, as the second
            // check shows.
            BPLogic.DeleteBPLists(new List<int> { customer.Id });
            Reopen();
            Assert.IsFalse(BPLogic.ValidateIsExistsBP(shop, buyer, 10));
            Assert.IsFalse(BPLogic.ValidateIsExistsBP(buyer, shop, 20));
        }

        [Test]
        public void RelationIsMadeOnceWithItsMirrorAndKeepsItsTerms()
        {
            // All three are business groups made by the fixture, and none has a relation yet.
            int shop = NewGroup("B33-R").Id;
            int buyer = NewGroup("B33-RC").Id;
            int seller = NewGroup("B33-RV").Id;
            int group = BPGroupId(shop, 10, "KEY");
            // The customer relation is saved with customer terms, including the id of the KEY
            // group made under role 10.
            CustomerBPDTO customer = BPLogic.SaveOrUpdateCustomerRelation(new CustomerBPDTO { OwnerEntityID = shop, EntityID = shop, PartnerEntityID = buyer, Status = 41, BACustomer = new CustomerDTO { CustomerCode = "C-01", CreditLimit = 1000, BPGroupID = group } });
            SupplierBPDTO supplier = BPLogic.SaveOrUpdateSupplierRelation(new SupplierBPDTO { OwnerEntityID = shop, EntityID = shop, PartnerEntityID = seller, Status = 41, BASupplier = new SupplierDTO { VerdorCode = "V-01", GRDiffTolerance = 0.05m } });
            Reopen();

            // A second relation between the same owner and partner throws DataDuplicateException,
            // even without terms.
            Assert.Throws<DataDuplicateException>(() => BPLogic.SaveOrUpdateCustomerRelation(new CustomerBPDTO { OwnerEntityID = shop, EntityID = shop, PartnerEntityID = buyer }));
            Assert.Throws<DataDuplicateException>(() => BPLogic.SaveOrUpdateSupplierRelation(new SupplierBPDTO { OwnerEntityID = shop, EntityID = shop, PartnerEntityID = seller }));
            CustomerBPDTO read = BPLogic.GetCustomerBPById(customer.Id);
            Assert.AreEqual(new object[] { "C-01", 1000m, group }, new object[] { read.BACustomer.CustomerCode, read.BACustomer.CreditLimit, read.BACustomer.BPGroupID });
            // The group name reaches GetBpById from the group set on the customer terms.
            Assert.AreEqual("KEY name", BPLogic.GetBpById(customer.Id).BPGroupName);
            // Saving the customer relation also made its mirror from buyer to shop.
            Assert.AreEqual(shop, BPLogic.GetSupplerBP(buyer, shop, 20).PartnerEntityID);
            Assert.AreEqual("V-01", BPLogic.GetSupplierBPById(supplier.Id).BASupplier.VerdorCode);

            read.BACustomer.CreditLimit = 2500;
            read.Status = 28;
            // SaveOrUpdateCustomerBP stores both the changed credit limit and the changed status.
            BPLogic.SaveOrUpdateCustomerBP(read);
            SupplierBPDTO vendor = BPLogic.GetSupplierBPById(supplier.Id);
            vendor.BASupplier.GRDiffTolerance = 0.1m;
            BPLogic.SaveOrUpdateSupplierBP(vendor);
            Reopen();
            Assert.AreEqual(new object[] { 2500m, 28 }, new object[] { BPLogic.GetCustomerBPById(customer.Id).BACustomer.CreditLimit, BPLogic.GetCustomerBPById(customer.Id).Status });
            Assert.AreEqual(0.1m, BPLogic.GetSupplierBPById(supplier.Id).BASupplier.GRDiffTolerance);

            // Deleting the supplier relation removes its role-10 mirror from seller to shop as
            // well.
            BPLogic.DeleteBPLists(new List<int> { supplier.Id });
            Reopen();
            Assert.IsFalse(BPLogic.ValidateIsExistsBP(shop, seller, 20));
            Assert.IsFalse(BPLogic.ValidateIsExistsBP(seller, shop, 10));
        }

        /// <summary>
        /// Adds one group and reads its id back by business group and code. Single requires that
        /// the code is not already used under that business group.
        /// </summary>
        private static int BPGroupId(int bg, int prCode, string code)
        {
            BPGroupLogic.AddBPGroups(new List<BPGroupDTO> { new BPGroupDTO { BGID = bg, GlobalPRCode = prCode, BPGroupCode = code, BPGroupName = code + " name" } });
            return BPGroupLogic.GetBPGroupsByFilter(new List<Filter> { Filter.Equal("BGEntity.Id", bg), Filter.Equal("BPGroupCode", code) }).Single().Id;
        }

        [Test]
        public void OrderPartnersShipFromShipToAndBillTo()
        {
            int buyer = NewGroup("B33-OB").Id;
            int seller = NewGroup("B33-OS").Id;
            // The depot is an entity owned by the buyer and parented to it.
            int depot = NewEntity("B33-OD", buyer, buyer).Id;
            int bp = BPLogic.SaveOrUpdateSupplierRelation(new SupplierBPDTO { OwnerEntityID = buyer, EntityID = buyer, PartnerEntityID = seller, Status = 41 }).Id;
            // Two order partners name the same depot under types 30 and 40 for the buyer-seller
            // supplier relation.
            BPLogic.AddOrderPartner(new List<OrderPartnerDTO>
            {
                new OrderPartnerDTO { BPID = bp, GlobalPRCode = 20, EntityID = buyer, PartnerEntityID = seller, OrderPartnerEntityID = depot, PartnerType = 30 },
                new OrderPartnerDTO { BPID = bp, GlobalPRCode = 20, EntityID = buyer, PartnerEntityID = seller, OrderPartnerEntityID = depot, PartnerType = 40 }
            });
            Reopen();

            List<OrderPartnerDTO> partners = BPLogic.GetOrderPartnerSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("BPID", bp) }).Items;
            Assert.AreEqual(new[] { "B33-OD", "B33-OD" }, partners.Select(p => p.OrderPartnerEntityCode).ToArray());
            // GetOrderPartner gives the candidate entities for each role of the pair. The depot
            // appears under ship-to and bill-to after the buyer. Ship-from has only the seller,
            // and the carrier list has both buyer and seller.
            OrderPartnerListDTO list = BPLogic.GetOrderPartner(buyer, seller);
            Assert.AreEqual(new[] { "B33-OS" }, list.ShipFrom.Select(p => p.EntityCode).ToArray());
            Assert.AreEqual(new[] { "B33-OB", "B33-OD" }, list.ShipTo.Select(p => p.EntityCode).ToArray());
            Assert.AreEqual(new[] { "B33-OB", "B33-OD" }, list.BillTo.Select(p => p.EntityCode).ToArray());
            Assert.AreEqual(new[] { "B33-OB", "B33-OS" }, list.Carrier.Select(p => p.EntityCode).ToArray());

            // Changing type 30 to 20 adds the depot to ship-from, and deleting the type-40 row
            // takes it out of bill-to; the checks after Reopen show both.
            OrderPartnerDTO shipTo = partners.Single(p => p.PartnerType == 30);
            shipTo.PartnerType = 20;
            BPLogic.UpdateOrderPartner(new List<OrderPartnerDTO> { shipTo });
            BPLogic.DeleteOrderPartner(partners.Where(p => p.PartnerType == 40).ToList());
            Reopen();
            list = BPLogic.GetOrderPartner(buyer, seller);
            Assert.AreEqual(new[] { "B33-OS", "B33-OD" }, list.ShipFrom.Select(p => p.EntityCode).ToArray());
            Assert.AreEqual(new[] { "B33-OB" }, list.BillTo.Select(p => p.EntityCode).ToArray());
        }

        [Test]
        public void PartnerPagesLookUpContactsStorageWorkGroupsAndOrderTypes()
        {
            int shop = NewGroup("B33-L").Id;
            int anna = EntityLogic.SaveOrCreateContact(new ContactDTO { EntityID = shop, ContactCode = "ANNA", ContactName = "Anna", ContactRoleType = 20 }).Id;
            int address = EntityLogic.SaveOrCreateEntityAddress(new EntityAddressDTO { EntityID = shop, AddressCode = "B33", AddressLine1 = "4 Pier" }).Id;
            // The warehouse needs the address saved just above, and the storage area on the next
            // line hangs under this warehouse.
            int warehouse = new WarehouseLogic().SaveOrCreate(new WareHouseSummaryDTO { EntityID = shop, BgID = shop, WarehouseCode = "B33-W", AddressID = address, Status = 41, CreatedUserID = UserId }).Id;
            new WarehouseLogic().SaveOrCreateStorage(new StorageAreaSummaryDTO { EntityID = shop, BgID = shop, WarehouseID = warehouse, StorageAreaCode = "B33-A", DemandGroup = "D", Status = 41, CreatedUserID = UserId });
            new OrderTypeManager().Save(new OrderType { OrderTypeCode = "B33-PO", OrderTypeName = "Purchase" });
            List<Filter> ofShop = new List<Filter> { Filter.Equal("Entity.Id", shop) };

            Assert.AreEqual(new[] { "Anna" }, BPLogic.GetContactListsByFilter(ofShop).Select(p => p.ContactName).ToArray());
            Assert.AreEqual(new[] { "B33-A" }, BPLogic.GetStorageAreaByFilter(ofShop).Select(p => p.StorageAreaCode).ToArray());
            // Order types are looked up by their own code, not by entity.
            Assert.AreEqual(new[] { "Purchase" }, BPLogic.GetOrderTypeByFilters(new List<Filter> { Filter.Equal("OrderTypeCode", "B33-PO") }).Select(p => p.OrderTypeName).ToArray());
            // The department is built from the stored shop entity and saved through its manager,
            // because the work group needs its id.
            Entity entity = new EntityManager().GetById(shop);
            Department buying = new Department { DeptCode = "B33-D", DeptName = "Buying", Entity = entity, BGEntity = entity };
            new DepartmentManager().Save(buying);
            int team = new WorkGroupLogic().SaveWorkGroup(new WorkGroupDTO { EntityID = shop, DeptID = buying.Id, WorkGroupCode = "B33-T", WorkGroupType = 20 });
            // Adding Anna to the work group makes her the group's contact.
            WorkGroupLogic.AddContact(team, new List<int> { anna });
            Reopen();
            Assert.AreEqual(new[] { "B33-T" }, BPLogic.GetWorkGroupByFilter(ofShop).Select(p => p.WorkGroupCode).ToArray());
            // Contacts of a work group come back as id and name pairs.
            Assert.AreEqual(new[] { new KeyValuePair<int, string>(anna, "Anna") }, BPLogic.GetContactByWorkGroup(team).ToArray());
        }
    }
}
