/*
 * Serves size and size-group data to callers. Reads pass paging and filters to a manager's
 * criteria query, and a factory turns the domain results into DTOs. Saves take a batch of changed
 * records, delete and create through one manager, then commit.
 */
#region

using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.Business.Factory.IS;

#endregion

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
	public class SizeLogic
	{
		public static ZENSANIAList<SizeDTO>  GetSize(PagingOptions pagingOption, List<Filter> filters)
		{
			SizeManager manage = new SizeManager();
			return SizeFactory.ConvertDomainToDTO(manage.GetByCriteria(pagingOption, filters));
		}

		/// <summary>
		/// The manager applies the deletes by Id first, then the saves for newly created records,
		/// and CommitChanges runs only after both.
		/// </summary>
		public static void SaveSize(ZENSANIARecords<SizeDTO> recorders)
		{
			//to save

			SizeManager sizeManager = new SizeManager();
			sizeManager.Delete(recorders.Deleted.Select(p => p.Id));

			// Select is lazy, so each created DTO is converted only when Each reaches it and
			// passes it to Save.
			recorders.Created.Select(p => SizeFactory.ConvertDTOToDomain(p)).Each(p =>
				sizeManager.Save(p));

			recorders.Updated.Each(p => SizeFactory.ConvertDTOToDomain(p));
			sizeManager.CommitChanges();
		}

		public static ZENSANIAList<SizeGroupDTO>  GetSizeGroup(PagingOptions pagingOption, List<Filter> filters)
		{
			SizeGroupManager manage = new SizeGroupManager();
			return SizeGroupFactory.ConvertDomainToDTO(manage.GetByCriteria(pagingOption, filters));
		}

		/// <summary>
		/// Follows the same delete, create and commit order as SaveSize, but for size groups and
		/// their own manager.
		/// </summary>
		public static void SaveSizeGroup(ZENSANIARecords<SizeGroupDTO> recorders)
		{
			//to save

			SizeGroupManager sizeGroupManager = new SizeGroupManager();
			sizeGroupManager.Delete(recorders.Deleted.Select(p => p.Id));

			recorders.Created.Select(p => SizeGroupFactory.ConvertDTOToDomain(p)).Each(p =>
				sizeGroupManager.Save(p));

			recorders.Updated.Each(p => SizeGroupFactory.ConvertDTOToDomain(p));
			sizeGroupManager.CommitChanges();
		}
	}
}
