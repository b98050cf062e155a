/*
 * Read-only queries that describe tables and their columns as DTO lists. GetTablesInfo and
 * GetTablesLnInfo pass a manager's result through a factory. GetTablesDes and GetTablesAttr first
 * rename the caller's filter names and sort properties from DTO field names to aliased HQL paths.
 * They then add a filter on the current UI culture's language code and run an HQL join through
 * GetPagedCollection. That call takes a property-name array that pairs each selected expression,
 * by position, with a DTO property. The renaming edits the caller's Filter and sort objects in
 * place, and the extra filters are appended to the caller's list, so both are changed after the
 * call returns.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
  public   class ZENSANIATableLogic
    {
      public static ZENSANIAList<ZENSANIATableDTO> GetTablesInfo()
      {
          ZENSANIATableManager eh = new ZENSANIATableManager();
          // GetByCriteria is called with no paging or filters, and the factory converts the whole
          // list in one call.
          ZENSANIAList<ZENSANIATable> tableList = eh.GetByCriteria();
          ZENSANIAList<ZENSANIATableDTO> dtoList = ZENSANIATableFactory.ConvertDomainToDTO(tableList);
          return dtoList;
      }

      public static ZENSANIAList<ZENSANIATableLnDTO> GetTablesLnInfo(PagingOptions pagingOption, List<Filter> filters)
      {

          ZENSANIATableLnManager eh = new ZENSANIATableLnManager();
          // The lambda passed to Search builds a ZENSANIATableLn that carries only the
          // LanguageCode of its input p.
          ZENSANIAList<ZENSANIATableLn> tableLnList = eh.Search(filters, pagingOption,
                                 p => new ZENSANIATableLn { LanguageCode = p.LanguageCode });
          ZENSANIAList<ZENSANIATableLnDTO> dtoList = ZENSANIATableLnFactory.ConvertDomainToDTO(tableLnList);
          return dtoList;
       }

      public static ZENSANIAList<ZENSANIATableDesDTO> GetTablesDes(PagingOptions pagingOption, List<Filter> filters)
      {
          // Each check tests the already-updated name, but no new name matches a later check, so
          // each filter is renamed at most once. For example, "TableName" becomes "tb.TableName",
          // matching the alias in the query below. Names not listed here reach the query
          // unchanged.
          filters.ForEach(p =>
          {
              if (p.Name == "ZENSANIATableID")
              {
                  p.Name = "tb.Id";
              }
              if (p.Name == "TableName")
              {
                  p.Name = "tb.TableName";
              }
              if (p.Name == "Description")
              {
                  p.Name = "ln.Description";
              }
          });
          // Limits rows to descriptions in the current thread's UI culture. For a thread running
          // under "en-US", the filter is ln.LanguageCode = "en-US".
          filters.Add(Filter.Equal("ln.LanguageCode", System.Threading.Thread.CurrentThread.CurrentUICulture.Name));
          // Sort properties get the same mapping as the filters, so the ordering refers to the
          // query's aliases. SortBy must not be null here.
          pagingOption.SortBy.ForEach(p =>
          {
              if (p.Property == "TableName")
              {
                  p.Property = "tb.TableName";
              }
              if (p.Property == "ZENSANIATableID")
              {
                  p.Property = "tb.Id";
              }
              if (p.Property == "Description")
              {
                  p.Property = "ln.Description";
              }
          });

          // The three selected expressions pair by position with propertyName: tb.Id fills
          // ZENSANIATableID, tb.TableName fills TableName, and ln.Description fills Description.
          // Reordering either one without the other mismatches the DTO fields.
          string hql = "select tb.Id, tb.TableName, ln.Description from ZENSANIATable tb left join tb.ZENSANIATableLns ln";
          string[] propertyName = new string[] { "ZENSANIATableID", "TableName", "Description" };
          ZENSANIATableManager eh = new ZENSANIATableManager(); 
          ZENSANIAList<ZENSANIATableDesDTO> tableDtoList = eh.GetPagedCollection<ZENSANIATableDesDTO>(hql, propertyName, pagingOption, filters);
          return tableDtoList;
      }

      public static ZENSANIAList<ZENSANIATableAttrDTO> GetTablesAttr(int ZENSANIATableID, PagingOptions pagingOption, List<Filter> filters)
      {
          ZENSANIATableColumnLnManager Manager = new ZENSANIATableColumnLnManager();
          // Six DTO column names are mapped onto the query aliases. Column attributes go to c.,
          // and Description goes to ln., the column-description alias.
          filters.ForEach(p =>
            {
                if (p.Name == "ColumnName")
                {
                    p.Name = "c.ColumnName";
                }
                if (p.Name == "Description")
                {
                    p.Name = "ln.Description";
                }
                if (p.Name == "ColumnType")
                {
                    p.Name = "c.ColumnType";
                }
                if (p.Name == "ColumnLength")
                {
                    p.Name = "c.ColumnLength";
                }
                if (p.Name == "IsNullable")
                {
                    p.Name = "c.IsNullable";
                }
                if (p.Name == "IsPK")
                {
                    p.Name = "c.IsPK";
                }
            });
          // The table filter uses t.Id, which this method adds itself, so callers pass the table
          // id as an argument rather than as a filter. The language filter follows.
          filters.Add(Filter.Equal("t.Id", ZENSANIATableID));
          filters.Add(Filter.Equal("ln.LanguageCode", System.Threading.Thread.CurrentThread.CurrentUICulture.Name));
          // Sorting uses the same six-name mapping as the filters above.
          pagingOption.SortBy.ForEach(p =>
              {
                  if (p.Property == "ColumnName")
                  {
                      p.Property = "c.ColumnName";
                  }
                  if (p.Property == "Description")
                  {
                      p.Property = "ln.Description";
                  }
                  if (p.Property == "ColumnType")
                  {
                      p.Property = "c.ColumnType";
                  }
                  if (p.Property == "ColumnLength")
                  {
                      p.Property = "c.ColumnLength";
                  }
                  if (p.Property == "IsNullable")
                  {
                      p.Property = "c.IsNullable";
                  }
                  if (p.Property == "IsPK")
                  {
                      p.Property = "c.IsPK";
                  }
              });

          // The query joins table, then its columns, then each column's descriptions. Its six
          // selected expressions line up by position with the six names in propertyName. For
          // example, the fifth expression, c.IsNullable, fills IsNullable.
          string hql = "select c.ColumnName, ln.Description, c.ColumnType, c.ColumnLength, c.IsNullable, c.IsPK from ZENSANIATable t left join t.ZENSANIATableColumns c left join c.ZENSANIATableColumnLns ln";
          string[] propertyName = new string[] { "ColumnName", "Description", "ColumnType", "ColumnLength", "IsNullable", "IsPK" };

          ZENSANIAList<ZENSANIATableAttrDTO> tableAttrDtoList = Manager.GetPagedCollection<ZENSANIATableAttrDTO>(hql, propertyName, pagingOption, filters);
          return tableAttrDtoList;
      }
    }
}
