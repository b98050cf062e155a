using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.ZENSANIA.Business.Factory.FI;


using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;

namespace TELRAVIK.ZENSANIA.Business.FI.BA
{
    public class LegalEntityLogic
    {
        /// <summary>
        /// Finds the accounting period of the entity's set of books that contains postDate. Both
        /// bounds are inclusive, so a postDate equal to BeginDate or EndDate matches. If periods
        /// overlap, the first row returned is used.
        /// </summary>
        public static AccountingPeriodDTO GetAccountingInfo(int entityID, DateTime postDate)
        {
            SetOfBookDTO SOBInfo = GetSOBbyEntityID(entityID);

            AccountingPeriodDTO accPeriodInfo = new AccountingPeriodDTO();
            List<AccountingPeriod> accPeriods = new List<AccountingPeriod>();
            AccountingPeriodManager accPeriodManager = new AccountingPeriodManager();
            List<Filter> filters=new List<Filter>();
            filters.Add(Filter.Equal("SOBID",SOBInfo.Id));
            filters.Add(Filter.GreaterEqualThan("EndDate",postDate));
            filters.Add(Filter.LessEqualThan("BeginDate", postDate));
            accPeriods = accPeriodManager.GetByCriteria(filters).Items;
            if (accPeriods.Count > 0)
            {
                accPeriodInfo.AccPeriod = accPeriods[0].AccPeriod;
                accPeriodInfo.AccYear = accPeriods[0].AccYear;
                accPeriodInfo.SOBID = accPeriods[0].SOBID;
            }
            else
                throw new SOBException();

            return accPeriodInfo;
        }

        /// <summary>
        /// Used to calculate the tax rate for the item;
        /// FinanceData should not be changed;
        /// </summary>
        public static decimal GetItemTaxRateValue(int stdItemID,int itemID, int buyerID, int sellerID,int entityID, int bgID)
        {
            // Every path below either assigns the rate or throws, so this zero is never returned.
            decimal taxrate = new decimal(0);

            int? BPTaxGroup = 0;
            int? ItemTaxGroup = 0;

            // The item needs a non-zero tax group. A missing item, a null group and 0 all throw
            // TaxGroupException.
            ItemFinanceData itemDef = ProdDataLogic.GetFinanceDataBySCTOption(stdItemID, itemID, entityID, bgID);
            //In case can not find the itemDefinitionID by the input
                if (itemDef == null || (!itemDef.TaxGroupCode.HasValue) || itemDef.TaxGroupCode == 0)
                {
                   throw new TaxGroupException();
                }
                else
                    ItemTaxGroup = itemDef.TaxGroupCode;

            //IF the current entity is the Buyer Find the BP relationship                
           if (buyerID.Equals(entityID))
            {
                // On the buyer side the BP is looked up with kind 20 and the supplier tax group.
                // On the seller side it is kind 10 and the customer tax group. If the entity is
                // neither buyer nor seller, BPTaxGroup stays 0.
                SupplierBPDTO supplierBP = new SupplierBPDTO();
                //Find the BP details
                BP bp = BPLogic.GetBP(buyerID, sellerID, 20);
                supplierBP = BPLogic.GetSupplierBPById(bp.Id);
                //when get taxgroup from supplierbp to override from itemdefinition
                if (supplierBP.BASupplier != null)
                    BPTaxGroup = supplierBP.BASupplier.BPTaxGroupCode;
            }
            //Find on the Seller side
            else if (sellerID.Equals(entityID))
            {
                CustomerBPDTO customerBP = new CustomerBPDTO();
                //Find the BP details
                BP bp = BPLogic.GetBP(buyerID, sellerID, 10);
                customerBP = BPLogic.GetCustomerBPById(bp.Id);
                //if BP OverRide get the BPTaxGroup from the BP
                if (customerBP.BACustomer != null)
                    BPTaxGroup = customerBP.BACustomer.BPTaxGroupCode;
            }
            //Find the entry of taxassignmnts to find the tax rate against the ItemTaxGroup and historical rate against on the BPTaxGroup
            TaxAssignmentManager tas = new TaxAssignmentManager();
            List<Filter> filters = new List<Filter>();
            // The BP group narrows the search only when it is set and non-zero. Otherwise the
            // first assignment for the item group wins, whatever its BP group.
            filters.Add(Filter.Equal("ItemTaxGroupCode", ItemTaxGroup));

            //BPTaxGroup could be Null -- can not find the BP
            if (BPTaxGroup.HasValue && BPTaxGroup != 0)
                filters.Add(Filter.Equal("BPTaxGroupCode", BPTaxGroup));
            
             ZENSANIAList<TaxAssignment> tax = tas.GetByCriteria(filters);
             // With several matching assignments, the first row's tax category rate is used.
             if (tax.Items.Count > 0)
                 taxrate = tax.Items[0].TaxCategory.TaxRate;
             else
               //Should have default TaxGroup Code assigned
                    throw new TaxGroupException();


            return taxrate;
        }

        public static SetOfBookDTO GetSOBbyEntityID(int entityID)
        {
            SetOfBookDTO SOB = new SetOfBookDTO();
            // Any failure while loading the entity, its legal entity or its set of books is
            // reported as SOBException.
            try
            {
                Entity en = new Entity();
                EntityManager em = new EntityManager();
                //Get the legalIDbased on the entityId
                int LegalID = em.LoadById(entityID).LegalEntity.Id;
                //get the SOBID based on the legalID 
                LegalEntityManager le = new LegalEntityManager();
                LegalEntity legent = new LegalEntity();
                
                legent = le.LoadById(LegalID);
                SOB = SetOfBookFactory.ConvertDomainToDTO(legent.SetOfBook);
            }
            catch (Exception)
            {
                throw new SOBException();
            }

            return SOB;
        }
    }
}
