namespace TELRAVIK.ZENSANIA.Business.PU
{
    using DataAccess;
    using DataAccess.SD.BusinessObjects;
    using DataAccess.SD.ManagerObjects;
    using DataTransferObjects.SD;
    using Framework.Common.Collections;
    using Framework.Common.Utility;
    using Framework.DataAccess;
    using Factory.SD;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// This class is used to handle all of the operations for the OrderType table.
    /// </summary>

    public class OrderTypeLogic
	    {
		    /// <summary>
		    /// Gets all of the OrderTypes.
		    /// </summary>
		    /// <returns>Returns a list of OrderType DTO</returns>
		    public static ZENSANIAList<OrderTypeDTO> GetOrderTypeList(PagingOptions pagingOption, List<Filter> filters)
		    {
                // Converted items are appended one by one, so the result keeps the manager's
                // order. TotalRecordCount is copied separately because the conversion only fills
                // Items.
                OrderTypeManager orderTypeManager = new OrderTypeManager();
                ZENSANIAList<OrderTypeDTO> orderTypesDto = new ZENSANIAList<OrderTypeDTO>();
			    ZENSANIAList<OrderType> orderTypes = orderTypeManager.GetByCriteria(pagingOption, filters);
				   
			    orderTypes.Items
				    .Select(p => OrderTypeFactory.ConvertDomainToDTO(p))
				    .Each(p => orderTypesDto.Items.Add(p));
                orderTypesDto.TotalRecordCount = orderTypes.TotalRecordCount;
			    return orderTypesDto;
		    }

            public static OrderTypeDTO GetOrderTypeById(int id)
            {
                OrderTypeManager orderTypeManager = new OrderTypeManager();
                OrderType orderType = new OrderType();
                orderType = orderTypeManager.LoadById(id);
                OrderTypeDTO orderTypeDto = new OrderTypeDTO();
                // A missing id yields a freshly constructed DTO rather than null, so callers never
                // receive null from this method.
                if (orderType != null)
                {
                   orderTypeDto= OrderTypeFactory.ConvertDomainToDTO(orderType);
                }
                return orderTypeDto;
            }

            /// <summary>
		    /// Binds PO or SO type of order type (Specific to Sales or Purchase)
		    /// </summary>
		    /// <returns>Returns a list of OrderType DTO</returns>
		    public static ZENSANIAList<OrderTypeDTO> BindPurOrSalesOrder(List<Filter> filters)
		    {
			    OrderTypeManager orderTypeManager = new OrderTypeManager();
			    // Unlike GetOrderTypeList, no paging options are passed, so every match of the
			    // filters is returned.
			    ZENSANIAList<OrderTypeDTO> orderTypesDto =  OrderTypeFactory.ConvertDomainToDTO(orderTypeManager.GetByCriteria(filters));
			    return orderTypesDto;
		    }

            /// <summary>
            /// This function is used to save OrderTypeDTO to the Database
            /// </summary>
            /// <param name="orderTypeDto">OrderType data transfer object</param>
            /// <returns>Returns the saved OrderType DTO with its id</returns>
            public static OrderTypeDTO SaveOrUpdateOrderType(OrderTypeDTO orderTypeDto)
            {
                OrderTypeManager orderTypeManager = new OrderTypeManager();
                OrderType orderType = OrderTypeFactory.ConvertDTOToDomain(orderTypeDto);
                orderTypeManager.SaveOrUpdate(orderType);
                // Only a new record (Id 0) takes the id assigned by SaveOrUpdate. An existing id
                // is returned as it was sent.
                if (orderTypeDto.Id == 0)
                    orderTypeDto.Id = orderType.Id;
                return orderTypeDto;
            }
            /// <summary>
            /// This function is used to delete the OrderType
            /// </summary>
            /// <param name="ids">List of OrderType id's to be deleted</param>
            public static void DeleteOrderType(List<int> ids)
            {
                OrderTypeManager orderTypeManager = new OrderTypeManager();
                orderTypeManager.Delete(ids);
            }

            public static List<OrderTypeDTO> GetOrderTypeList(int type)
            {
                OrderTypeManager orderTypeManager = new OrderTypeManager();
                List<OrderTypeDTO> bc = new List<OrderTypeDTO>();

                List<Filter> filters = new List<Filter>();
                // All order types whose OrderRoleType equals the given value are returned, without
                // paging.
                filters.Add(Filter.Equal("OrderRoleType", type));

                List<OrderType> orderType = orderTypeManager.GetByCriteria(filters).Items.ToList();
                orderType
                .Select(p => OrderTypeFactory.ConvertDomainToDTO(p))
                .Each(p => bc.Add(p));

                return bc;
            }
    }
}
