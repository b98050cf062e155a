/*
 * Static purchase-order logic that sits between callers working with DTOs and the data-access
 * managers that load and store orders, detail lines, terms and addresses, with factories
 * converting between the two. Saving a new order first stamps accounting data from the buyer's
 * legal entity, may generate an order code, then seeds three order addresses from the partner
 * entities' address books. Detail lines and terms are written one by one, and SaveOrderTotalAmount
 * recomputes the header totals from the stored lines once those lines have changed. The remaining
 * methods are read-only queries for related documents, goods receipts, stock, vendor prices, price
 * history, a stored-procedure price and offers; several of them build native SQL text. Each call
 * creates its own managers, and the class keeps no fields between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Configuration;

using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;

using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.EC;

using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.Factory.SD;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.Business.FI.BA;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;

using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Business.PU
{
	/// <summary>
	/// Holds only static methods; the public constructor creates an instance that carries no state.
	/// </summary>
	public class PUOrderLogic
	{
		public PUOrderLogic()
		{
		}

		/// <summary>
		/// Pages Order entities matching the filters and converts each one to OrderDTO in the order
		/// the manager returns them. TotalRecordCount is copied from the manager result, so callers
		/// see the full match count and not just the size of the page.
		/// </summary>
		public static ZENSANIAList<OrderDTO> GetPUOrderSummary(PagingOptions pagingOption, List<Filter> filters)
		{
			OrderManager manager = new OrderManager();
			ZENSANIAList<OrderDTO> results = new ZENSANIAList<OrderDTO>();

			var items = manager.GetByCriteria(pagingOption, filters);

			items.Items.Select(p => OrderFactory.ConvertDomainToDTO(p))
				.Each(p => results.Items.Add(p));
			results.TotalRecordCount = items.TotalRecordCount;

			return results;

		}

		/// <summary>
		/// Lets the manager project each Order straight into a summary row. The seller name here
		/// comes from ShortName and the buyer name is included, unlike the allocation summary
		/// below.
		/// </summary>
		public static ZENSANIAList<PUOrderSummaryDTO> GetOrderSimpleSummary(PagingOptions pagingOption, List<Filter> filters)
		{
			OrderManager manager = new OrderManager();

			ZENSANIAList<PUOrderSummaryDTO> result = manager.Search<PUOrderSummaryDTO>(filters,
				pagingOption,
				p => new PUOrderSummaryDTO
				{
					Id = p.Id,
					OrderCode = p.OrderCode,
					SellerID = p.SellerEntity.Id,
					SellerName = p.SellerEntity.ShortName,
					PurchaseOrderTypeName = p.PurchaseOrderType.OrderTypeName,
					CreatedDate = p.CreatedDate,
					WorkGroupName = p.PurchaseWorkGroup.WorkGroupName,
					PurchaseAgentName = p.PurchaseAgent.ContactName,
					RequestDate = p.RequestDate,
					RelatedDocID = p.RelatedDocID,
					RelatedDocType = p.RelatedDocType,
					CurrencyCode = p.CurrencyCode,
					TotalAmount = p.TotalAmount,
					CreatedUserName = p.CreatedUser.UserName,
					Status = p.Status,
					BuyerName = p.BuyerEntity.ShortName
				});

			return result;

		}

		/// <summary>
		/// Same projection idea as the PU summary, but the seller name comes from EntityName,
		/// ReferenceNo is added and there is no buyer name. FillPriorityCodeName is looked up for
		/// each row in the global FillPriorityCode dictionary, keyed by the order's code.
		/// </summary>
		public static ZENSANIAList<AllocationOrderSummaryDTO> GetAllocationOrderSimpleSummary(PagingOptions pagingOption, List<Filter> filters)
		{
			OrderManager manager = new OrderManager();

			ZENSANIAList<AllocationOrderSummaryDTO> result = manager.Search<AllocationOrderSummaryDTO>(filters,
				pagingOption,
				p => new AllocationOrderSummaryDTO
				{
					Id = p.Id,
					OrderCode = p.OrderCode,
					SellerID = p.SellerEntity.Id,
					SellerName = p.SellerEntity.EntityName,
					PurchaseOrderTypeName = p.PurchaseOrderType.OrderTypeName,
					CreatedDate = p.CreatedDate,
					WorkGroupName = p.PurchaseWorkGroup.WorkGroupName,
					PurchaseAgentName = p.PurchaseAgent.ContactName,
					RequestDate = p.RequestDate,
					RelatedDocID = p.RelatedDocID,
					RelatedDocType = p.RelatedDocType,
					CurrencyCode = p.CurrencyCode,
					TotalAmount = p.TotalAmount,
					CreatedUserName = p.CreatedUser.UserName,
					Status = p.Status,
					ReferenceNo = p.ReferenceNo,
					FillPriorityCodeName = GlobalSettings.Dictionary[DictionaryType.FillPriorityCode][p.FillPriorityCode].Value,
				});

			return result;

		}


		/// <summary>
		/// Save Or Update
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		public static OrderDTO SaveOrUpdatePUOrder(OrderDTO dto)
		{
			// A null DTO returns null without touching the database.
			if (dto == null)
			{
				return null;
			}
			var manager = new OrderManager();
			var entity = new Order();

			// PostDate is turned into text and parsed back into a DateTime; that date chooses the
			// accounting period for the buyer.
			DateTime strDate=DateTime.Parse(dto.PostDate.ToString());

			// The accounting fields are set on the DTO before conversion, so the entity built on
			// the next step carries them into the save.
			var accounting = LegalEntityLogic.GetAccountingInfo(dto.BuyerID, strDate);
			dto.SOBID = accounting.SOBID;            //账套
			dto.AccPeriod = accounting.AccPeriod;    //期间
			dto.AccYear = accounting.AccYear;        //年

			entity = OrderFactory.ConvertDTOToDomain(dto);

			// Only a new order (Id 0) with isAuto "Y" gets a generated code; otherwise the
			// OrderCode carried over from the DTO is kept.
			if (dto.Id == 0 && dto.isAuto.Equals("Y"))
			{
				var flexFieldParamList = new List<FlexCodeParamDTO>();
				var flexFieldParam = new FlexCodeParamDTO();

				// The seller id is passed as the flex parameter "SellerID" to code generation,
				// which is scoped to table "SD_Order", column "OrderCode", the buyer and the
				// current UI culture name.
				flexFieldParam.Name = "SellerID";
				flexFieldParam.Value = dto.SellerID.ToString();
				flexFieldParamList.Add(flexFieldParam);

              entity.OrderCode = UtilityLogic.GenerateFlexCode("SD_Order", "OrderCode", dto.BuyerID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name,flexFieldParamList);

			}
			manager.SaveOrUpdate(entity);

			// This still tests the incoming dto.Id, which is only overwritten further down, so
			// addresses are generated once, on the first save. entity.Id is read after
			// SaveOrUpdate and used as the new order's key.
			if (dto.Id == 0)
			{
				GenerateOrderAddress(entity.Id, dto.ShipFromID, dto.ShipToID, dto.BillToID);
			}

			// The same DTO instance is returned, now holding the stored id and the accounting
			// fields.
			dto.Id = entity.Id;
			return dto;
		}

		/// <summary>
		/// Sets the header status. A request for Ordered on an order whose seller uses the Online
		/// solution type stores Received on the header instead.
		/// </summary>
		public static void UpdateOrderStatus(int orderID, StatusValues status)
		{
			OrderManager manager = new OrderManager();
			Order entity = manager.LoadById(orderID);

			entity.Status = (int)status;
			if (status.Equals(StatusValues.Ordered))
			{
				if (entity.SellerEntity.SolutionType.Equals((int)TELRAVIK.Framework.Common.Lookups.SolutionType.Online))
				{
					entity.Status = (int)StatusValues.Received;
				}
			}
			manager.Update(entity);

			// This tests the requested status, not the stored one, so online orders still get
			// every detail line marked Ordered. Each line's OrderQty is copied into OriginalPOQty
			// as a snapshot at ordering time.
			if (status.Equals(StatusValues.Ordered))
			{
				// Spelled out with its full namespace to pick the SD detail manager by name.
				TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderDetailManager dManager = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderDetailManager();
				List<OrderDetail> entities = dManager.GetByOrderID(orderID).ToList<OrderDetail>();

				foreach (var item in entities)
				{
					item.OriginalPOQty = item.OrderQty;
					item.LineStatus = (int)StatusValues.Ordered;
					dManager.Update(item);
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="Ids"></param>
		public static void DeletePUOrder(List<int> Ids)
		{
			// A null or empty list returns before any manager is created.
			if (Ids == null || Ids.Count == 0)
			{
				return;
			}
			var manager = new OrderManager();
			manager.Delete(Ids);
		}

		/// <summary>
		/// Get by id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static OrderDTO GetPUOrderById(int Id)
		{
			var manager = new OrderManager();
			var dto = OrderFactory.ConvertDomainToDTO(manager.LoadById(Id));
			// Adds the highest line number stored for the order to the converted DTO.
			var maxLineNo = manager.GetMaxLineNumberById(Id);
			dto.MaxLineNo = maxLineNo;
			return dto;
		}

		#region PUDetail

		/// <summary>
		/// add detail list
		/// </summary>
		/// <param name="dtos"></param>
		public static void AddPUDetailList(List<OrderDetailDTO> dtos)
		{
			// For each line, BaseOrderQty is derived from OrderQty in the line's UM through
			// StdItemLogic.GetBaseQty before conversion, so the stored entity holds both
			// quantities. Lines are saved one at a time, and the header totals are not recomputed
			// here.
			var manager = new OrderDetailManager();
			foreach (var dto in dtos)
			{
				//获得使用UM=>BaseUM的转换系数
				dto.BaseOrderQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.OrderQty);

				var entity = OrderDetailFactory.ConvertDTOToDomain(dto);
				manager.Save(entity);
			}
		}

		/// <summary>
		/// update detail list
		/// </summary>
		/// <param name="dto"></param>
		public static void UpdatePUDetailListList(List<OrderDetailDTO> dtos)
		{
			// Recomputes BaseOrderQty exactly as the add path does, then updates each line.
			var manager = new OrderDetailManager();
			foreach (var dto in dtos)
			{
				//获得使用UM=>BaseUM的转换系数
				dto.BaseOrderQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.OrderQty);

				var entity = OrderDetailFactory.ConvertDTOToDomain(dto);
				manager.Update(entity);
				// CommitChanges runs after every single line, unlike in AddPUDetailList, which
				// never calls it.
				manager.CommitChanges();
			}
		}

		/// <summary>
		/// delete PUDetailList
		/// </summary>
		/// <param name="dtos"></param>
		public static void DeletePUDetailList(List<OrderDetailDTO> dtos)
		{
			// Only each DTO's Id is used; lines are deleted and committed one at a time.
			var manager = new OrderDetailManager();
			foreach (var dto in dtos)
			{
				manager.Delete(dto.Id);
				manager.CommitChanges();
			}
		}

		/// <summary>
		/// get PUDetails
		/// </summary>
		/// <param name="orderId"></param>
		/// <returns></returns>
		public static List<OrderDetailDTO> GetPUDetailsById(int orderId)
		{
			// An orderId of 0 yields null rather than an empty list, so callers must check for
			// null.
			if (orderId == 0)
				return null;

			var dtoList = new List<OrderDetailDTO>();
			var entities = new List<OrderDetail>();

			var manager = new OrderDetailManager();
			entities = manager.GetByOrderID(orderId).ToList<OrderDetail>();

			dtoList = entities.Select(p => OrderDetailFactory.ConvertDomainToDTO(p)).ToList<OrderDetailDTO>();

			return dtoList;
		}

		/// <summary>
		/// get Details Summary
		/// </summary>
		/// <param name="orderId"></param>
		/// <returns></returns>
		public static ZENSANIAList<OrderDetailDTO> GetPUDetailSummaryById(PagingOptions pagingOption, List<Filter> filters, int orderId)
		{
			// Returns null for orderId 0, like GetPUDetailsById.
			if (orderId == 0)
				return null;

			var manager = new OrderDetailManager();
			ZENSANIAList<OrderDetailDTO> result = new ZENSANIAList<OrderDetailDTO>();

			// The Order.Id filter is appended to the caller's own list, so that list grows by one
			// filter on every call that passes it in.
			filters.Add(Filter.Equal("Order.Id", orderId));
			var items = manager.GetByCriteria(pagingOption, filters);

			items.Items.Select(p => OrderDetailFactory.ConvertDomainToDTO(p))
				.Each(p => result.Items.Add(p));
			result.TotalRecordCount = items.TotalRecordCount;
			return result;
		}

		/// <summary>
		/// update order amount
		/// </summary>
		/// <param name="entity"></param>
		public static void SaveOrderTotalAmount(int orderID)
		{
			// Sums Amount, LocalAmount and TaxAmount over the order's rows in sd_orderdetail.
			// Grouping by orderid returns at most one row; for example, lines with Amount 100 and
			// 50 and TaxAmount 13 and 6.5 give TotalAmount 150 and TotalTaxAmount 19.5.
			ZENSANIAList<OrderSumAmountDTO> entities = new ZENSANIAList<OrderSumAmountDTO>();
			var manager = new OrderManager();

			string strSql = "select sum(Amount) as TotalAmount, sum(LocalAmount) as LocalTotalAmount, sum(TaxAmount) as TotalTaxAmount ";
			StringBuilder strValueSql = new StringBuilder("from sd_orderdetail a where");
			strValueSql.Append(" a.orderid = " + orderID + "");
			strValueSql.Append(" group by a.orderid");

			// PageSize is set to 0 on the default options, as in every native query in this class.
			PagingOptions page = PagingOptions.Default;
			page.PageSize = 0;
			// These keys name the result columns mapped onto OrderSumAmountDTO, in the same order
			// as the select list.
			string pKeys = "TotalAmount,LocalTotalAmount,TotalTaxAmount";
			entities = manager.GetByNativeSql<OrderSumAmountDTO>(strSql, strValueSql.ToString(), "order by a.orderid", page, pKeys.Split(','));
			OrderSumAmountDTO order = new OrderSumAmountDTO();
			Order entity = new Order();
			OrderManager mng = new OrderManager();

			entity = mng.LoadById(orderID);
			// An order with no detail rows produces no group and so no row; its totals are then
			// reset to 0 rather than left stale.
			if (entities.Items.Count>0)
			{
				order = entities.Items[0];
				entity.TotalAmount = order.TotalAmount;
				entity.LocalTotalAmount = order.LocalTotalAmount;
				entity.TotalTaxAmount = order.TotalTaxAmount;
			}
			else
			{
				entity.TotalAmount = 0;
				entity.LocalTotalAmount = 0;
				entity.TotalTaxAmount = 0;
			}

			
			// The header is updated and committed on the same manager instance that loaded it.
			mng.Update(entity);
			mng.CommitChanges();
		}

		#endregion

		#region Detail Term
		/// <summary>
		/// Terms are converted and saved one by one, with no commit call here.
		/// </summary>
		public static void AddOrderTermList(List<OrderTermDTO> dtos)
		{
			var manager = new OrderTermManager();

			foreach (var dto in dtos)
			{
				var entity = OrderTermFactory.ConvertDTOToDomain(dto);
				manager.Save(entity);
			}
		}

		/// <summary>
		/// Updates each term from its DTO, with no commit call here.
		/// </summary>
		public static void UpdateOrderTermList(List<OrderTermDTO> dtos)
		{
			var manager = new OrderTermManager();

			foreach (var dto in dtos)
			{
				var entity = OrderTermFactory.ConvertDTOToDomain(dto);
				manager.Update(entity);
			}
		}

		/// <summary>
		/// Deletes terms by Id only, with no commit call here.
		/// </summary>
		public static void DeleteOrderTermList(List<OrderTermDTO> dtos)
		{
			var manager = new OrderTermManager();

			foreach (var dto in dtos)
			{
				manager.Delete(dto.Id);
			}
		}

		/// <summary>
		/// Returns null for orderId 0 and otherwise every term of the order as DTOs.
		/// </summary>
		public static List<OrderTermDTO> GetOrderTermByOrderId(int orderId)
		{
			if (orderId == 0)
			{
				return null;
			}
			var dtoList = new List<OrderTermDTO>();
			var entities = new List<OrderTerm>();
			var manager = new OrderTermManager();

			entities = manager.GetByOrderID(orderId).ToList<OrderTerm>();
			dtoList = entities.Select(p => OrderTermFactory.ConvertDomainToDTO(p)).ToList<OrderTermDTO>();

			return dtoList;
		}
		#endregion

		/// <summary>
		/// Get TradingTerm
		/// </summary>
		/// <param name="filters"></param>
		/// <returns></returns>
		public static List<TradingTermDTO> GetTradingTermLists(List<Filter> filters)
		{
			// The result is not paged; every matching trading term is converted.
			TradingTermManager manager = new TradingTermManager();
			var result = new List<TradingTermDTO>();

			var items = manager.GetByCriteria(filters).Items;
			items.Select(p => TradingTermFactory.ConvertDomainToDTO(p))
				.Each(p => result.Add(p));

			return result;
		}

		/// <summary>
		/// GenerateOrderAddress
		/// </summary>
		/// <param name="orderID"></param>
		/// <param name="shipfromID"></param>
		/// <param name="shiptoID"></param>
		/// <param name="billtoID"></param>
		public static void GenerateOrderAddress(int orderID, int shipfromID, int shiptoID, int billtoID)
		{
			// Builds exactly three addresses in the order ShipFrom, ShipTo, BillTo, then saves
			// them together. For each role, the first address found for the partner entity is
			// used, or an empty placeholder if none is found.
			var addressList = new List<OrderAddressDTO>();

			//frm
			var tmpFrom = new List<OrderAddressDTO>();

			tmpFrom = GetOrderAddessList(orderID, shipfromID, AddressRoleType.ShipFrom);

			if (tmpFrom.Count > 0)
			{
				// The role is overwritten because the first candidate may be a Default-role
				// address. For example, if the ship-from entity has no ShipFrom address but has
				// one Default address, that Default address is copied and stored as ShipFrom.
				tmpFrom[0].AddressRoleType = (int)AddressRoleType.ShipFrom;
				addressList.Add(tmpFrom[0]);
			}
			else
			{
				// The placeholder keeps the order's address set complete at three rows even when
				// the partner has no address.
				addressList.Add(NewEmptyOrderAddress(orderID, AddressRoleType.ShipFrom));
			}


			//to
			var tmpTo = new List<OrderAddressDTO>();
			tmpTo = GetOrderAddessList(orderID, shiptoID, AddressRoleType.ShipTo);
			if (tmpTo.Count > 0)
			{
				tmpTo[0].AddressRoleType = (int)AddressRoleType.ShipTo;

				addressList.Add(tmpTo[0]);
			}
			else
			{
				addressList.Add(NewEmptyOrderAddress(orderID, AddressRoleType.ShipTo));
			}


			//bill
			var tmpBill = new List<OrderAddressDTO>();
			tmpBill = GetOrderAddessList(orderID, billtoID, AddressRoleType.BillTo);
			if (tmpBill.Count > 0)
			{
				tmpBill[0].AddressRoleType = (int)AddressRoleType.BillTo;

				addressList.Add(tmpBill[0]);
			}
			else
			{
				addressList.Add(NewEmptyOrderAddress(orderID, AddressRoleType.BillTo));
			}

			AddOrderAddressList(addressList);
		}

		/// <summary>
		/// Collects an entity's addresses for one role, followed by its Default-role addresses,
		/// each copied into an order address for the given order.
		/// </summary>
		public static List<OrderAddressDTO> GetOrderAddessList(int orderID, int entityID, AddressRoleType type)
		{
			var addressList = new List<OrderAddressDTO>();

			// An id of 0 gives an empty list, which GenerateOrderAddress turns into a placeholder.
			if (entityID == 0 || orderID == 0)
			{
				return addressList;
			}

			var EntityAddressList = new List<EntityAddressDTO>();
			// Role-specific addresses are added first, so index 0 prefers them over Default ones.
			EntityAddressList = EntityLogic.GetEntityAddressList(new List<Filter> { Filter.Equal("Entity.Id", entityID), 
																				    Filter.Equal("AddressRoleType", (int)type),
																																 });
			foreach (var address in EntityAddressList)
			{
				var orderAddress = new OrderAddressDTO();
				ConvertEntityAddressToOrderAddress(orderAddress, address, orderID);
				addressList.Add(orderAddress);
			}

			// Default-role addresses are appended after the role-specific ones as fallbacks.
			var EntityAddressList1 = new List<EntityAddressDTO>();
			EntityAddressList1 = EntityLogic.GetEntityAddressList(new List<Filter> { Filter.Equal("Entity.Id", entityID),
																				 Filter.Equal("AddressRoleType", (int)AddressRoleType.Default),
																															 });
			foreach (var address1 in EntityAddressList1)
			{
				var orderAddress1 = new OrderAddressDTO();
				ConvertEntityAddressToOrderAddress(orderAddress1, address1, orderID);
				addressList.Add(orderAddress1);
			}
			return addressList;
		}

		/// <summary>
		/// Finds the stored order's partner entity for the role and returns that entity's candidate
		/// addresses. Any role other than the three handled leaves entityID at 0, which yields an
		/// empty list.
		/// </summary>
		public static List<OrderAddressDTO> GetOrderAddressByRoleType(int orderID, AddressRoleType type)
		{
			var manager = new OrderManager();
			var entity = manager.LoadById(orderID);
			var entityID = 0;

			if (type.Equals(AddressRoleType.ShipFrom))
			{
				entityID = entity.ShipFromID;
			}
			else if (type.Equals(AddressRoleType.ShipTo))
			{
				// Ship-to reads the id through the ShipToEntity reference, while ship-from and
				// bill-to read id fields directly.
				entityID = entity.ShipToEntity.Id;
			}
			else if (type.Equals(AddressRoleType.BillTo))
			{
				entityID = entity.BillToID;
			}
			var dto = GetOrderAddessList(orderID, entityID, type);

			return dto;
		}
		/// <summary>
		/// Fills the first argument, the target order address, in place from the second, the entity
		/// address. OriginalAddressID keeps the source address id, and the country, region and city
		/// names are resolved from their codes.
		/// </summary>
		public static void ConvertEntityAddressToOrderAddress(TELRAVIK.ZENSANIA.DataTransferObjects.SD.OrderAddressDTO entity, TELRAVIK.ZENSANIA.DataTransferObjects.BA.EntityAddressDTO dto, int orderID)
		{
			entity.AddressName = dto.AddressName;
			entity.OriginalAddressID = dto.Id;
			entity.AddressRoleType = dto.AddressRoleType;
			entity.CountryCode = dto.CountryCode;
			entity.RegionCode = dto.RegionCode;
			entity.CityCode = dto.CityCode;
			entity.Recipient = dto.Recipient;
			entity.AddressLine1 = dto.AddressLine1;
			entity.AddressLine2 = dto.AddressLine2;
			entity.PortCode = dto.PortCode;
			entity.ZipCode = dto.ZipCode;
			// Version is cleared on the copy rather than carried over from the source address.
			entity.Version = null;
			entity.OrderID = orderID;
			entity.RegionName = GlobalSettings.Geographic.GetRegionName(dto.RegionCode);
			entity.CityName = GlobalSettings.Geographic.GetCityName(dto.CityCode);
			entity.CountryName = GlobalSettings.Geographic.GetCountryName(dto.CountryCode);
		}

		/// <summary>
		/// A placeholder address for a role that has no source; it carries only the role, the order
		/// id and empty codes, with OriginalAddressID 0.
		/// </summary>
		public static OrderAddressDTO NewEmptyOrderAddress(int orderID, AddressRoleType type)
		{
			OrderAddressDTO address = new OrderAddressDTO
			{
				OriginalAddressID = 0,
				AddressRoleType = (int)type,
				CountryCode = string.Empty,
				RegionCode = string.Empty,
				CityCode = string.Empty,
				ZipCode = string.Empty,
				Version = null,
				OrderID = orderID
			};

			return address;
		}

		#region OrderAddress

		/// <summary>
		/// add OrderAddess list
		/// </summary>
		/// <param name="dtos"></param>
		public static void AddOrderAddressList(List<OrderAddressDTO> dtos)
		{
			// Converts and saves each address one by one, with no commit call here.
			var manager = new OrderAddressManager();

			foreach (var dto in dtos)
			{
				var entity = OrderAddressFactory.ConvertDTOToDomain(dto);
				manager.Save(entity);
			}
		}

		/// <summary>
		/// update order Address list
		/// </summary>
		/// <param name="dtos"></param>
		public static void UpdateOrderAddressList(List<OrderAddressDTO> dtos)
		{
			// Converts and updates each address, with no commit call here.
			var manager = new OrderAddressManager();
			foreach (var dto in dtos)
			{
				var entity = OrderAddressFactory.ConvertDTOToDomain(dto);
				manager.Update(entity);
			}
		}

		/// <summary>
		/// delete order address list
		/// </summary>
		/// <param name="dtos"></param>
		public static void DeleteOrderAddressList(List<OrderAddressDTO> dtos)
		{
			// Deletes addresses by Id only.
			var manager = new OrderAddressManager();
			foreach (var dto in dtos)
			{
				manager.Delete(dto.Id);
			}
		}

		/// <summary>
		/// get OrderAddess
		/// </summary>
		/// <param name="cardID"></param>
		/// <returns></returns>
		public static List<OrderAddressDTO> GetOrderAddressByOrderId(int orderId)
		{
			// Returns null for orderId 0 and otherwise every stored address of the order.
			if (orderId == 0)
			{
				return null;
			}

			var dtoList = new List<OrderAddressDTO>();
			var entities = new List<OrderAddress>();
			var manager = new OrderAddressManager();

			entities = manager.GetByOrderID(orderId).ToList<OrderAddress>();
			dtoList = entities.Select(p => OrderAddressFactory.ConvertDomainToDTO(p)).ToList<OrderAddressDTO>();

			return dtoList;
		}

		#endregion

		/// <summary>
		/// Gathers the partner data needed for a new order: partners, the head-quarter supplier
		/// record, the buyer as customer and the buyer's procurement work groups.
		/// </summary>
		public static OrderPartnerListDTO PreparePUData(int buyerID, int sellerID)
		{
			var orderPartner = new OrderPartnerListDTO();
			//OrgEntity
			orderPartner = BPLogic.GetOrderPartner(buyerID, sellerID);

			var supplierBP = new SupplierBPDTO();
			supplierBP = BPLogic.GetSupplerBP(buyerID, sellerID, ((int)SupplierType.HeadQuarter));
			orderPartner.SupplierBP = supplierBP;

			var customer = new OrgEntityDTO();
			customer = EntityLogic.GetOrgEntityById(buyerID);
			orderPartner.Customer = customer;

			//PurchaseWorkGroup
			var workGroup = new List<WorkGroupDTO>();
			// A buyer with no procurement work group raises WorkGroupException, so no partner data
			// is returned at all.
			workGroup = WorkGroupLogic.GetWorkGroupList(buyerID, ContactRoleTypeEnum.Procurement);
			if (workGroup.Count > 0)
			{
				orderPartner.WorkGroup = workGroup;
			}
			else
			{
				throw new WorkGroupException();
			}

			return orderPartner;
		}

		/// <summary>
		/// Lists the documents linked to an order: the PRs reached through its purchase plans, then
		/// its goods receipts, and finally the order itself as the last entry.
		/// </summary>
		public static List<OrderRelatedDocDTO> GetOrderRelatedDocs(int orderId)
		{
			var entities = new List<OrderRelatedDocDTO>();
			var prList = new List<PurchasePlan>();
			var prs = new List<PR>();
			PurchasePlanManager bpManager = new PurchasePlanManager();

			var filters = new List<Filter>();
			filters.Add(Filter.Equal("OrderID", orderId));
			prList = bpManager.GetByCriteria(filters).Items.ToList<PurchasePlan>();

			// Distinct collapses plans that point to an equal PR, so such a PR is listed once.
			prs = prList.Select(p => p.PR).Distinct().ToList<PR>();

			foreach (var pr in prs)
			{
				var entityPR = new OrderRelatedDocDTO();

				// Convert domain to entity.
				ConvertPRToRelatedDoc(entityPR, pr);

				entities.Add(entityPR);
			}

			List<GR> grs = new List<GR>();
			GRManager gManager = new GRManager();
			var filters2 = new List<Filter>();
			filters2.Add(Filter.Equal("OrderID", orderId));
			grs = gManager.GetByCriteria(filters2).Items.ToList<GR>();

			foreach (var gr in grs)
			{
				var entityGR = new OrderRelatedDocDTO();
				ConvertGRToRelatedDoc(entityGR, gr);

				entities.Add(entityGR);
			}

			//order
			OrderManager oManager = new OrderManager();
			// The order is fetched and converted last, so it always follows the PR and GR rows in
			// the result.
			Order order = new Order();
			order = oManager.GetById(orderId);

			var entityOrder = new OrderRelatedDocDTO();
			ConvertOrderToRelatedDoc(entityOrder, order);
			entities.Add(entityOrder);

			return entities;
		}

		/// <summary>
		/// Each converter stamps its own constant DocType: 203 here, 205 for GR and 204 for the
		/// order.
		/// </summary>
		public static void ConvertPRToRelatedDoc(OrderRelatedDocDTO entity, PR domain)
		{
			entity.Id = domain.Id;
			entity.DocCode = domain.PRCode;
			entity.DocType = 203;
			entity.DocumentDate = domain.DocumentDate;
			entity.CreatedDate = domain.CreatedDate;
			entity.CreatedUserID = domain.CreatedUser.Id;
			entity.CreatedUserName = domain.CreatedUser.UserName;
			entity.Status = domain.Status;
		}

		public static void ConvertGRToRelatedDoc(OrderRelatedDocDTO entity, GR domain)
		{
			entity.Id = domain.Id;
			entity.DocCode = domain.GRCode;
			entity.DocType = 205;
			entity.DocumentDate = domain.DocumentDate;
			entity.CreatedDate = domain.CreatedDate;
			entity.CreatedUserID = domain.CreatedUser.Id;
			entity.CreatedUserName = domain.CreatedUser.UserName;
			entity.Status = domain.Status;
		}

		public static void ConvertOrderToRelatedDoc(OrderRelatedDocDTO entity, Order domain)
		{
			entity.Id = domain.Id;
			entity.DocCode = domain.OrderCode;
			entity.DocType = 204;
			entity.DocumentDate = domain.DocumentDate;
			entity.CreatedDate = domain.CreatedDate;
			entity.CreatedUserID = domain.CreatedUser.Id;
			entity.CreatedUserName = domain.CreatedUser.UserName;
			entity.Status = domain.Status;
		}

		/// <summary>
		/// Returns the goods-receipt lines for one order detail and item, each reduced to its
		/// parent GR's code, id and dates plus the UM and the accepted quantity.
		/// </summary>
		public static List<GRDetailSimpleDTO> GetGRByOrderDetailId(int orderDetailID, int itemID)
		{
			var entitys = new List<GRDetail>();
			var dtos = new List<GRDetailSimpleDTO>();

			GRDetailManager manager = new GRDetailManager();
			var filters = new List<Filter>();
			filters.Add(Filter.Equal("OrderDetailID", orderDetailID));
			filters.Add(Filter.Equal("Item.Id", itemID));
			entitys = manager.GetByCriteria(filters).Items.ToList<GRDetail>();

			dtos = entitys.Select(p => ConvertGRDetailToSimple(p)).Distinct().ToList<GRDetailSimpleDTO>();

			return dtos;
		}

		/// <summary>
		/// Reads header fields through domain.GR, so every GR detail passed in must have its GR
		/// set.
		/// </summary>
		public static GRDetailSimpleDTO ConvertGRDetailToSimple(GRDetail domain)
		{
			var dto = new GRDetailSimpleDTO
			{
				GRCode = domain.GR.GRCode,
				Id = domain.GR.Id,
				DocumentDate = domain.GR.DocumentDate,
				CreatedDate = domain.GR.CreatedDate,
				UMCode = domain.UMCode,
				QtyAccepted = domain.QtyAccepted,
			};
			return dto;
		}

		/// <summary>
		/// Sums each open order's unreceived quantity, OrderQty minus ReceivedQty, scaled by the
		/// line Factor and divided by the caller's factor, for the buyer and item over the listed
		/// statuses. For example, 10 ordered, 4 received, a line Factor of 12 and a factor of 6
		/// give (6 × 12) / 6 = 12; a factor of 0 makes the SQL divide by zero.
		/// </summary>
		public static ZENSANIAList<OnWayStockDTO> GetOnWayStock(int itemID, int entityID, decimal factor)
		{
			ZENSANIAList<OnWayStockDTO> entitys = new ZENSANIAList<OnWayStockDTO>();
			OrderManager manager = new OrderManager();
			// The factor is written into the SQL text through string.Format.
			string strSql = string.Format("select a.OrderCode, a.DocumentDate, a.RequestDate, a.CreatedDate, b.ItemID,"
				 + "sum(b.OrderQty - b.ReceivedQty)* b.Factor/{0} as Qty ", factor);

			StringBuilder strValueSql = new StringBuilder("from sd_order a, sd_orderdetail b where a.orderid=b.orderid and a.status in (40,50,60,70)");
			strValueSql.Append(" and b.itemid = " + itemID + "");
			strValueSql.Append(" and a.buyerid = " + entityID + "");
			strValueSql.Append(" group by a.OrderCode, a.DocumentDate, a.RequestDate,a.CreatedDate, b.Itemid, b.Factor");

			PagingOptions page = PagingOptions.Default;
			page.PageSize = 0;
			var pkeys = new string[] { "OrderCode", "DocumentDate", "RequestDate", "CreatedDate", "ItemID", "Qty" };
			entitys =  manager.GetByNativeSql<OnWayStockDTO>(strSql, strValueSql.ToString(), true, "Order by a.OrderCode ASC",page, pkeys);

			return entitys;
		}

		/// <summary>
		/// Sums inventory balances per storage area for the item and entity, divided by the factor;
		/// for example, a balance of 120 with a factor of 12 shows 10.
		/// </summary>
		public static ZENSANIAList<InStockDTO> GetInStock(int itemID, int entityID, decimal factor)
		{
			ZENSANIAList<InStockDTO> entitys = new ZENSANIAList<InStockDTO>();
			OrderManager manager = new OrderManager();
			string strSql = string.Format( "select b.StorageAreaID, b.StorageAreaName, sum(a.BalanceQty)/{0} as Qty ",factor);
			StringBuilder strValueSql = new StringBuilder("from IM_InvBalance a, BA_StorageArea b where a.StorageAreaID = b.StorageAreaID");
			strValueSql.Append(" and a.Itemid = " + itemID + "");
			strValueSql.Append(" and a.EntityID = " + entityID + "");
			strValueSql.Append(" group by b.StorageAreaID, b.StorageAreaName");

			PagingOptions page = PagingOptions.Default;
			page.PageSize = 0;
			var pkeys = new string[] { "StorageAreaID", "StorageAreaName", "Qty" };
			entitys = manager.GetByNativeSql<InStockDTO>(strSql, strValueSql.ToString(), true, "Order by b.StorageAreaName Asc", page, pkeys);

			return entitys;
		}

		/// <summary>
		/// Takes the first vendor record for the standard item, buyer and seller, and scales its
		/// price by query.Factor; for example, 2.5 with a factor of 12 becomes 30. With no match,
		/// an empty DTO with VendorPrice 0 comes back.
		/// </summary>
		public static ItemVendorDTO GetItemVendorPrice(ItemPriceDTO query)
		{
			var dto =new ItemVendorDTO();
			
			ZENSANIAList<ItemVendor> entity = new ZENSANIAList<ItemVendor>();

			ItemVendorManager manager = new ItemVendorManager();
			var filters = new List<Filter>();
			filters.Add(Filter.Equal("StdItem.Id", query.StdItemID));
			filters.Add(Filter.Equal("Entity.Id", query.BuyerID));
			filters.Add(Filter.Equal("VendorEntity.Id", query.SellerID));
			entity = manager.GetByCriteria(filters);

			if (entity.Items.Count > 0)
			{
				dto = ItemVendorFactory.ConvertDomainToDTO(entity.Items[0]);
				dto.VendorPrice = dto.VendorPrice * query.Factor;
			}
			else
			{
				dto.VendorPrice = 0;
			}
			
			return dto;
		}

		/// <summary>
		/// The inner query keeps the five newest purchase-history rows with related document type
		/// 205 for the buyer, seller, item and currency. The outer query multiplies each price by
		/// the factor and orders the rows newest first again.
		/// </summary>
		public static ZENSANIAList<PUHistoryPriceDTO> GetPUHistoryPrice(ItemPriceDTO query)
		{
			ZENSANIAList<PUHistoryPriceDTO> result = new ZENSANIAList<PUHistoryPriceDTO>();
			PurchaseHistoryManager manager = new PurchaseHistoryManager();

			int docType = 205;
			string strSql = string.Format("select OrderCode, GRCode, DocDate, Price * {0} as Price ", query.Factor);
			// The inner "limit 5" is applied after its own ordering by CreatedDate, so it keeps
			// the newest rows and not arbitrary ones.
			StringBuilder strValueSql = new StringBuilder("from (select OrderCode, RelatedDocCode as GRCode, DocDate, Price, CreatedDate from PU_PurchaseHistory a where");
            strValueSql.Append(" a.RelatedDocType = " + docType + "");
			strValueSql.Append(" and a.buyerid = " + query.BuyerID + "");
			strValueSql.Append(" and a.sellerid = " + query.SellerID + "");
			strValueSql.Append(" and a.itemid = " + query.ItemID + "");
			strValueSql.Append(" and a.currencycode = '" + EscapeSql(query.CurrencyCode) + "'");
			strValueSql.Append(" order by a.CreatedDate desc limit 5) history  ");

			PagingOptions page = PagingOptions.Default;
			page.PageSize = 0;
			var pkeys = new string[] { "OrderCode", "GRCode", "DocDate", "Price" };
			result = manager.GetByNativeSql<PUHistoryPriceDTO>(strSql, strValueSql.ToString(), "order by history.createddate desc", page, pkeys);

			return result;
		}

		/// <summary>
		/// Passes the query fields as named arguments to the GetItemPrice stored procedure and
		/// returns the UnitPrice of its single result row.
		/// </summary>
		public static decimal GetItemPrice(ItemPriceDTO query)
		{
			decimal result = 0;

			//基于现有逻辑调用取价储存过程
			//cl000668【订单价格控制-存储过程GetItemPrice】添加StdItem于存储过程获取合同价格
			var args = new Dictionary<string, object>
						{ {"SellerID", query.SellerID}, 
                {"BuyerID", query.BuyerID},
                {"StdItemID", query.StdItemID},
                {"ItemID", query.ItemID},
                {"UMCode", query.UMCode},
                {"CurrencyCode", query.CurrencyCode},
                {"Qty", query.Qty},
                {"PriceFormat", query.PriceFormat},
                {"QtyFormat", query.QtyFormat} };

			var dto = StoredProcedureHelper.ExecuteUniqueResult<UnitPriceDTO>("GetItemPrice", args);
			result = dto.UnitPrice;

			return result;
		}
		
		/// <summary>
		/// 取商品价格
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public static ZENSANIAList<OfferPriceDTO> GetOfferPrice(ItemPriceDTO query)
		{
			// Lists the net prices of offers with ConfirmedOffer status for the buyer, seller,
			// currency, item and UM whose validity covers the current time, each row tagged with
			// the constant DocTypeCode 208 and sorted by StartDate descending.
			ZENSANIAList<OfferPriceDTO> result = new ZENSANIAList<OfferPriceDTO>();
			OfferManager manager = new OfferManager();

			int status = (int)StatusValues.ConfirmedOffer;
			string strSql = "SELECT	OfferCode, DocumentDate, NetPrice, 208 as DocTypeCode";
			StringBuilder strValueSql = new StringBuilder(" FROM	EC_Offer o INNER JOIN EC_OfferDetail od ON o.OfferID = od.OfferID");
			strValueSql.Append(" WHERE	o.Status = " + status + "");
			strValueSql.Append(" AND    o.BuyerID = " + query.BuyerID + "");
			strValueSql.Append(" AND    o.SellerID = " + query.SellerID + "");
			strValueSql.Append(" AND	o.CurrencyCode = '" + EscapeSql(query.CurrencyCode) + "'");
			// Adding one day to ExpireDate keeps an offer valid for the whole of its expiry day as
			// well.
			strValueSql.Append(" AND	current_timestamp BETWEEN o.StartDate AND o.ExpireDate + interval '1 day'");
			strValueSql.Append(" AND	od.ItemId = " + query.ItemID + "");
			strValueSql.Append(" AND    UMCode = '" + EscapeSql(query.UMCode) + "'");

			PagingOptions page = PagingOptions.Default;
			page.PageSize = 0;
			var pkeys = new string[] { "OfferCode", "DocumentDate", "NetPrice", "DocTypeCode" };
			result = manager.GetByNativeSql<OfferPriceDTO>(strSql, strValueSql.ToString(), "ORDER BY o.StartDate DESC", page, pkeys);

			return result;


		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
		/// it's becomes it''s. Null is returned as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
