/*
 * Builds one NHibernate criteria query for entity type T through chained calls that add
 * conditions, joins, orders and a projection, then runs it as a single result, a full list or a
 * page. Filter and sort paths that cross associations are turned by ResolvePath into left-join
 * aliases, which are created once and kept in _aliases so later filters and sort keys reuse them.
 * List and ListUnmapped take the row count before Page adds sort orders and row limits to the same
 * criteria and fetches the items. Orders and limits added by Page stay on the criteria after a
 * call returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using NHibernate.Type;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 对一种业务对象的条件查询: 条件、关联、排序、投影, 按分页选项取一页及总记录数
    /// </summary>
    public class Search<T> where T : class
    {
        private readonly INHibernateSession _session;
        private readonly ICriteria _criteria;
        /// <summary>
        /// Maps an association path such as "Order.Customer" to the alias its join uses in the
        /// criteria; filled by JoinAssociation and by ResolvePath.
        /// </summary>
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        /// <summary>
        /// Used only by ListUnmapped; List ignores it.
        /// </summary>
        private IProjection _projection;

        public Search() : this(NHibernateSessionManager.Instance.Session) { }

        public Search(INHibernateSession session)
        {
            _session = session;
            // Rooted at T; every later condition, alias and order is added to this one criteria.
            _criteria = session.GetISession().CreateCriteria(typeof(T));
        }

        /// <summary>
        /// Changes made through this criteria affect every later query of this instance.
        /// </summary>
        public ICriteria Criteria
        {
            get { return _criteria; }
        }

        public Search<T> AddCondition(ICriterion criterion)
        {
            _criteria.Add(criterion);
            return this;
        }

        public Search<T> AddCondition(Filter filter)
        {
            // ToCriterion may add left-join aliases to the criteria as a side effect.
            return AddCondition(ToCriterion(filter));
        }

        public Search<T> AddOrder(Order order)
        {
            _criteria.AddOrder(order);
            return this;
        }

        public Search<T> JoinAssociation(string associationPath, string alias)
        {
            return JoinAssociation(associationPath, alias, JoinType.InnerJoin);
        }

        public Search<T> JoinAssociation(string associationPath, string alias, JoinType joinType)
        {
            _criteria.CreateAlias(associationPath, alias, joinType);
            // Recording the alias lets ResolvePath reuse this join instead of adding a left join;
            // joining the same path again replaces the entry.
            _aliases[associationPath] = alias;
            return this;
        }

        public Search<T> SetProjection(IProjection projection)
        {
            _projection = projection;
            return this;
        }

        /// <summary>
        /// 满足条件的唯一对象, 没有时为 null
        /// </summary>
        public T GetSingleInstance()
        {
            // No sort or paging is applied here, and NHibernate throws if more than one row
            // matches.
            return _criteria.UniqueResult<T>();
        }

        /// <summary>
        /// 全部满足条件的记录
        /// </summary>
        public ZENSANIAList<T> List()
        {
            return List(PagingOptions.AllRecord);
        }

        public ZENSANIAList<T> List(PagingOptions pagingOptions)
        {
            ZENSANIAList<T> result = new ZENSANIAList<T>();
            // Zero unless paged with FetchTotalRecordCount set.
            result.TotalRecordCount = Count(pagingOptions);
            // DistinctRootEntity removes repeated roots from collection joins in memory, after SQL
            // paging, so a page can hold fewer than PageSize items.
            result.Items = Page(pagingOptions).SetResultTransformer(Transformers.DistinctRootEntity).List<T>().ToList();
            if (!IsPaged(pagingOptions))
            {
                // Without paging the total is the item count, e.g. 37 items gives 37.
                result.TotalRecordCount = result.Items.Count;
            }
            return result;
        }

        /// <summary>
        /// 按投影取值, 以投影的别名填入不映射的结果对象 (或由 map 从每行的值算出)
        /// </summary>
        public ZENSANIAList<TResult> ListUnmapped<TResult>(PagingOptions pagingOptions, Func<object[], TResult> map = null)
        {
            IProjection projection = _projection;
            // The projection aliases name the result properties that values are matched to.
            string[] aliases = projection.Aliases;
            ZENSANIAList<TResult> result = new ZENSANIAList<TResult>();
            result.TotalRecordCount = Count(pagingOptions);
            ICriteria criteria = Page(pagingOptions).SetProjection(projection);
            foreach (object row in criteria.List())
            {
                // A one-column projection yields bare values rather than arrays, so each is
                // wrapped to give map and BeanMapper the same shape.
                object[] values = row as object[] ?? new object[] { row };
                result.Items.Add(map != null ? map(values) : BeanMapper.Map<TResult>(aliases, values));
            }
            if (!IsPaged(pagingOptions))
            {
                result.TotalRecordCount = result.Items.Count;
            }
            return result;
        }

        /// <summary>
        /// 把查询条件转成 NHibernate 条件; 关联路径(如 "StdItem.ItemName")按需建立别名
        /// </summary>
        public ICriterion ToCriterion(Filter filter)
        {
            // Example: "Order.Customer.Name" becomes "Order_Customer.Name" after two left joins
            // are added.
            string property = ResolvePath(filter.Name);
            switch (filter.Operator)
            {
                case FilterOperator.NotEqual:
                    // A null value means IS NOT NULL, since comparing with NULL in SQL matches no
                    // row.
                    return filter.Value == null ? Restrictions.IsNotNull(property) : Restrictions.Not(Restrictions.Eq(property, filter.Value));
                case FilterOperator.GreaterThan:
                    return Restrictions.Gt(property, filter.Value);
                case FilterOperator.GreaterEqualThan:
                    return Restrictions.Ge(property, filter.Value);
                case FilterOperator.LessThan:
                    return Restrictions.Lt(property, filter.Value);
                case FilterOperator.LessEqualThan:
                    return Restrictions.Le(property, filter.Value);
                case FilterOperator.Like:
                    // The value is used as text; ToMatchMode decides where the wildcard goes.
                    return Restrictions.Like(property, Convert.ToString(filter.Value), ToMatchMode(filter.MatchMode));
                case FilterOperator.In:
                    // The value must be enumerable; anything else throws InvalidCastException.
                    return Restrictions.In(property, ((IEnumerable)filter.Value).Cast<object>().ToArray());
                case FilterOperator.EqualProperty:
                    // The value names a second property path, resolved too so both sides use the
                    // same aliases.
                    return Restrictions.EqProperty(property, ResolvePath(Convert.ToString(filter.Value)));
                default:
                    // Equal and any operator not listed above land here; a null value means IS
                    // NULL.
                    return filter.Value == null ? Restrictions.IsNull(property) : Restrictions.Eq(property, filter.Value);
            }
        }

        /// <summary>
        /// Exact maps to Exact, Left to Start, and null or any other value to Anywhere.
        /// </summary>
        private static NHibernate.Criterion.MatchMode ToMatchMode(Common.Collections.MatchMode? matchMode)
        {
            switch (matchMode)
            {
                case Common.Collections.MatchMode.Exact: return NHibernate.Criterion.MatchMode.Exact;
                case Common.Collections.MatchMode.Left: return NHibernate.Criterion.MatchMode.Start;
                default: return NHibernate.Criterion.MatchMode.Anywhere;
            }
        }

        /// <summary>
        /// 属性路径在本查询中的名字: 经过的关联以左连接别名代替
        /// </summary>
        public string ResolvePath(string path)
        {
            string[] parts = path.Split('.');
            // A bare name, or alias.property with an alias already known, such as "p.Name" after
            // JoinAssociation(..., "p"), is usable as is.
            if (parts.Length == 1 || (parts.Length == 2 && _aliases.ContainsValue(parts[0])))
            {
                return path;
            }
            ISessionFactory factory = _session.GetISession().SessionFactory;
            IClassMetadata metadata = factory.GetClassMetadata(typeof(T));
            string alias = null;
            string associationPath = null;
            // Walks every segment but the last, stopping at the first that is not a mapped
            // association or when metadata is missing.
            for (int i = 0; i < parts.Length - 1 && metadata != null; i++)
            {
                if (!metadata.PropertyNames.Contains(parts[i]))
                {
                    break;
                }
                IType type = metadata.GetPropertyType(parts[i]);
                if (!type.IsEntityType && !type.IsCollectionType)
                {
                    break;
                }
                // 集合(如 CatalogGroup.BaEntitys.Id)总要连接其元素; 多对一关联的主键就在本表
                string entityName = type.IsCollectionType
                    ? ((CollectionType)type).GetAssociatedEntityName((NHibernate.Engine.ISessionFactoryImplementor)factory)
                    : ((EntityType)type).GetAssociatedEntityName();
                // A many-to-one followed by an identifier as the last segment needs no join, so
                // "Order.Customer.Id" yields "Order.Customer.Id" with only Order joined.
                if (type.IsEntityType && i == parts.Length - 2 && parts[i + 1] == metadata.IdentifierPropertyName)
                {
                    break;
                }
                if (type.IsEntityType && i == parts.Length - 2 && parts[i + 1] == factory.GetClassMetadata(entityName).IdentifierPropertyName)
                {
                    break;
                }
                // Example: the path grows "Order", then "Order.Customer", and its alias is
                // "Order_Customer".
                associationPath = associationPath == null ? parts[i] : associationPath + "." + parts[i];
                string name;
                if (!_aliases.TryGetValue(associationPath, out name))
                {
                    name = associationPath.Replace('.', '_');
                    // The join path is relative to the previous alias, e.g. "Order.Customer" under
                    // alias "Order".
                    _criteria.CreateAlias(alias == null ? parts[i] : alias + "." + parts[i], name, JoinType.LeftOuterJoin);
                    _aliases[associationPath] = name;
                }
                alias = name;
                metadata = factory.GetClassMetadata(entityName);
                // Consumed segments are blanked so the result is the last alias plus the remaining
                // names.
                parts[i] = null;
            }
            if (alias == null)
            {
                // No association was crossed, so the path is used unchanged.
                return path;
            }
            return alias + "." + string.Join(".", parts.Where(p => p != null).ToArray());
        }

        internal void AddSortBy(PagingOptions pagingOptions)
        {
            if (pagingOptions == null || pagingOptions.SortBy == null)
            {
                return;
            }
            // Entries with an empty property name are skipped.
            foreach (SortBy sortBy in pagingOptions.SortBy.Where(p => !string.IsNullOrEmpty(p.Property)))
            {
                string property = ResolvePath(sortBy.Property);
                // Orders are appended; ones added by earlier calls stay.
                _criteria.AddOrder(new NullsLowestOrder(property, sortBy.Ascending));
            }
        }

        /// <summary>
        /// 排序时 NULL 最小, 如 SQL Server: 升序排在最前, 降序排在最后
        /// </summary>
        private sealed class NullsLowestOrder : Order
        {
            public NullsLowestOrder(string propertyName, bool ascending) : base(propertyName, ascending) { }

            public override SqlString ToSqlString(ICriteria criteria, ICriteriaQuery criteriaQuery)
            {
                // Needs a database dialect that accepts NULLS FIRST and NULLS LAST after an order
                // column.
                return base.ToSqlString(criteria, criteriaQuery).Append(ascending ? " nulls first" : " nulls last");
            }
        }

        private static bool IsPaged(PagingOptions pagingOptions)
        {
            // A PageSize of zero or less means no paging.
            return pagingOptions != null && pagingOptions.PageSize > 0;
        }

        private int Count(PagingOptions pagingOptions)
        {
            if (!IsPaged(pagingOptions) || !pagingOptions.FetchTotalRecordCount)
            {
                return 0;
            }
            // Built from the criteria before Page adds the sort keys and row limits.
            ICriteria count = CriteriaTransformer.TransformToRowCount(_criteria);
            return Convert.ToInt32(count.UniqueResult());
        }

        private ICriteria Page(PagingOptions pagingOptions)
        {
            AddSortBy(pagingOptions);
            if (IsPaged(pagingOptions))
            {
                // A PageNumber below 1 counts as 1; page 3 of size 20 skips 40 rows and takes 20.
                _criteria.SetFirstResult((Math.Max(pagingOptions.PageNumber, 1) - 1) * pagingOptions.PageSize);
                _criteria.SetMaxResults(pagingOptions.PageSize);
            }
            return _criteria;
        }
    }
}
