/*
 * Reads go straight to the NHibernate ISession behind the INHibernateSession wrapper. Criteria
 * queries are built by Search<T> from Filter lists plus the fetch modes registered on this
 * instance, while the HQL and native SQL methods assemble query strings and share PagedRows for
 * paging and BeanMapper mapping. Every write goes through Write, which runs the action, calls the
 * wrapper's CommitChanges and turns stale-state and PostgreSQL constraint errors into framework
 * exceptions. Save, Update and SaveOrUpdate first run CheckLogicIdentity. Fetch modes set on an
 * instance are never cleared, so they apply to every later criteria query it makes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Expression = System.Linq.Expressions.Expression;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.DataAccess;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 业务对象的管理类基类: 增删改查、条件查询、投影、HQL 与原生 SQL 分页查询。
    /// 会话未开启事务时, 每次写操作立即提交; 开启事务时随事务提交。
    /// </summary>
    public abstract class ManagerBase<T, TId> : IDisposable where T : class
    {
        private readonly INHibernateSession _session;
        /// <summary>
        /// Keyed by association path, so setting a path again replaces its mode; ToSearch copies
        /// every entry onto each new criteria query.
        /// </summary>
        private readonly Dictionary<string, FetchMode> _fetchModes = new Dictionary<string, FetchMode>();

        /// <summary>
        /// Takes whatever session NHibernateSessionManager.Instance.Session returns at construction
        /// and keeps it for the manager's lifetime.
        /// </summary>
        protected ManagerBase() : this(NHibernateSessionManager.Instance.Session) { }

        protected ManagerBase(INHibernateSession session)
        {
            _session = session;
        }

        public INHibernateSession Session
        {
            get { return _session; }
        }

        /// <summary>
        /// 本类业务对象的 LINQ 查询
        /// </summary>
        public IQueryable<T> LINQ
        {
            // Each read builds a new LINQ query on the current ISession.
            get { return _session.GetISession().Query<T>(); }
        }

        private Search<T> _search;

        /// <summary>
        /// 本管理类的查询(首次使用时新建, 此后逐步加上条件, 如 StdItemManager.GetStdItem)
        /// </summary>
        protected Search<T> search
        {
            // Created on first use and then reused, so conditions added through it accumulate
            // across calls. ToSearch and Search<TResult> build fresh Search objects and never
            // touch it.
            get { return _search ?? (_search = new Search<T>(_session)); }
        }

        /// <summary>
        /// 管理类不占有资源: 会话属于当前线程, 由它的事务或 Close 结束
        /// </summary>
        public void Dispose()
        {
        }

        #region 读取

        /// <summary>
        /// 按标识取对象, 不存在时返回 null
        /// </summary>
        public virtual T GetById(TId id)
        {
            return _session.GetISession().Get<T>(id);
        }

        /// <summary>
        /// 按标识取对象, 不存在时返回 null (调用者按 null 判断)
        /// </summary>
        public virtual T LoadById(TId id)
        {
            // Goes through Get rather than ISession.Load, so a missing id yields null instead of a
            // proxy that fails when first used.
            return GetById(id);
        }

        public IList<T> GetAll()
        {
            return GetAll(0);
        }

        /// <summary>
        /// 全部对象, maxResults 大于 0 时至多取这么多条
        /// </summary>
        public IList<T> GetAll(int maxResults)
        {
            ICriteria criteria = _session.GetISession().CreateCriteria(typeof(T));
            // Zero or a negative value means no limit; GetAll() passes 0.
            if (maxResults > 0)
            {
                criteria.SetMaxResults(maxResults);
            }
            return criteria.List<T>();
        }

        public ZENSANIAList<T> GetByCriteria(params Filter[] filters)
        {
            return GetByCriteria(PagingOptions.AllRecord, (IEnumerable<Filter>)filters);
        }

        public ZENSANIAList<T> GetByCriteria(IEnumerable<Filter> filters)
        {
            return GetByCriteria(PagingOptions.AllRecord, filters);
        }

        public ZENSANIAList<T> GetByCriteria(PagingOptions pagingOptions, params Filter[] filters)
        {
            // The cast selects the IEnumerable<Filter> overload; passing the array unchanged would
            // bind back to this params overload and recurse without end.
            return GetByCriteria(pagingOptions, (IEnumerable<Filter>)filters);
        }

        public virtual ZENSANIAList<T> GetByCriteria(PagingOptions pagingOptions, IEnumerable<Filter> filters)
        {
            return ToSearch(filters).List(pagingOptions);
        }

        /// <summary>
        /// 按条件查询, 同时取出 fetchPaths 所列的关联
        /// </summary>
        public ZENSANIAList<T> GetByCriteria(PagingOptions pagingOptions, IEnumerable<Filter> filters, IEnumerable<string> fetchPaths)
        {
            // SetFetchMode stores each path on the manager, so these joins also apply to every
            // later GetByCriteria call on it, not only this one.
            foreach (string path in fetchPaths)
            {
                SetFetchMode(path, FetchMode.Join);
            }
            return GetByCriteria(pagingOptions, filters);
        }

        /// <summary>
        /// HQL 查询的全部对象
        /// </summary>
        public IList<T> GetByQuery(string hql)
        {
            // Runs the HQL text as given, with no parameters or paging.
            return _session.GetISession().CreateQuery(hql).List<T>();
        }

        /// <summary>
        /// 满足条件的唯一对象, 没有时返回 null
        /// </summary>
        public T GetUniqueByCriteria(params Filter[] filters)
        {
            return GetUniqueByCriteria((IEnumerable<Filter>)filters);
        }

        public T GetUniqueByCriteria(IEnumerable<Filter> filters)
        {
            // NHibernate's UniqueResult throws when more than one row matches, so the filters must
            // identify at most one object.
            return ToSearch(filters).Criteria.UniqueResult<T>();
        }

        /// <summary>
        /// 按条件查询并投影为结果对象; 条件和排序可用结果对象的属性名
        /// </summary>
        public ZENSANIAList<TResult> Search<TResult>(PagingOptions pagingOptions, Expression<Func<T, TResult>> selector)
        {
            return Search(null, pagingOptions, selector);
        }

        public ZENSANIAList<TResult> Search<TResult>(List<Filter> filters, PagingOptions pagingOptions, Expression<Func<T, TResult>> selector)
        {
            // Maps each result property to the entity path it reads, e.g. binding Name =
            // p.Item.Name gives Name -> Item.Name.
            Dictionary<string, string> paths = ProjectedPaths(selector);
            Search<T> search = new Search<T>(_session);
            if (pagingOptions != null && pagingOptions.SortBy != null)
            {
                // Rewrites the caller's SortBy entries in place, so sorting by a result property
                // name becomes sorting by its entity path; names with no binding pass through.
                pagingOptions.SortBy.ForEach(p => p.Property = ProjectedPath(paths, p.Property));
            }
            if (filters != null)
            {
                foreach (Filter filter in filters)
                {
                    // Builds a new Filter with the mapped name instead of changing the caller's,
                    // copying MatchMode so Like keeps its match form.
                    search.AddCondition(search.ToCriterion(new Filter(ProjectedPath(paths, filter.Name), filter.Operator, filter.Value) { MatchMode = filter.MatchMode }));
                }
            }
            ProjectionList projections = Projections.ProjectionList();
            // ProjectedPaths leaves out bindings that are not plain property paths, so fewer paths
            // than bindings means at least one result property is computed. The cast cannot fail,
            // because ProjectedPaths has already rejected any other body.
            if (paths.Count < ((MemberInitExpression)selector.Body).Bindings.Count)
            {
                // a result property computed from the object's properties: read those, then compute each row
                RowReader reader = new RowReader();
                Expression body = reader.Visit(selector.Body);
                // Projects the paths in the order RowReader first met them, so column i of each
                // row holds the value the rewritten body reads at index i.
                reader.Paths.ForEach(p => projections.Add(Projections.Property(search.ResolvePath(p))));
                // The rewritten body is compiled once per call into a function from a result row
                // to TResult.
                Func<object[], TResult> map = Expression.Lambda<Func<object[], TResult>>(body, reader.Row).Compile();
                return search.SetProjection(projections).ListUnmapped(pagingOptions, map);
            }
            foreach (KeyValuePair<string, string> path in paths)
            {
                // Each column is aliased with its result property name.
                projections.Add(Projections.Property(search.ResolvePath(path.Value)), path.Key);
            }
            return search.SetProjection(projections).ListUnmapped<TResult>(pagingOptions);
        }

        /// <summary>
        /// 把投影表达式中对象的属性路径换成查询结果行中的值
        /// </summary>
        private class RowReader : ExpressionVisitor
        {
            public readonly ParameterExpression Row = Expression.Parameter(typeof(object[]), "row");
            public readonly List<string> Paths = new List<string>();

            protected override Expression VisitMember(MemberExpression node)
            {
                // Members not rooted in the lambda parameter, such as captured variables, get no
                // path and are left as they are.
                string path = PropertyPath(node);
                if (path == null)
                {
                    return base.VisitMember(node);
                }
                // A path used twice is read once: in p.Qty * p.Price + p.Qty, Qty is index 0 and
                // Price index 1.
                if (!Paths.Contains(path))
                {
                    Paths.Add(path);
                }
                // GetMethod("Value") only finds public methods, so Value must stay public and
                // static; node.Type makes the call return the member's own type.
                return Expression.Call(typeof(RowReader).GetMethod("Value").MakeGenericMethod(node.Type), Row, Expression.Constant(Paths.IndexOf(path)));
            }

            public static TValue Value<TValue>(object[] row, int index)
            {
                // A null cell becomes default(TValue), e.g. 0 for an int member, since unboxing
                // null to a value type would throw.
                return row[index] == null ? default(TValue) : (TValue)row[index];
            }
        }

        protected ICriterion ConvertFilterToCriterion(Filter filter)
        {
            // Uses a throwaway Search only for the conversion, so neither the shared search nor
            // the fetch modes are involved.
            return new Search<T>(_session).ToCriterion(filter);
        }

        /// <summary>
        /// 此后本管理类的条件查询按这种方式取关联
        /// </summary>
        protected void SetFetchMode(string associationPath, FetchMode fetchMode)
        {
            _fetchModes[associationPath] = fetchMode;
        }

        private Search<T> ToSearch(IEnumerable<Filter> filters)
        {
            // A fresh Search per call, so only the given filters plus the stored fetch modes shape
            // the query.
            Search<T> search = new Search<T>(_session);
            foreach (KeyValuePair<string, FetchMode> fetchMode in _fetchModes)
            {
                search.Criteria.SetFetchMode(fetchMode.Key, fetchMode.Value);
            }
            if (filters != null)
            {
                foreach (Filter filter in filters)
                {
                    search.AddCondition(filter);
                }
            }
            return search;
        }

        private static string ProjectedPath(Dictionary<string, string> paths, string name)
        {
            string path;
            // A null or unmapped name comes back unchanged.
            return name != null && paths.TryGetValue(name, out path) ? path : name;
        }

        /// <summary>
        /// 投影表达式 p => new R { A = p.X.Y, ... } 中每个结果属性对应的对象属性路径 (由属性计算出的结果属性不在其中)
        /// </summary>
        private static Dictionary<string, string> ProjectedPaths<TResult>(Expression<Func<T, TResult>> selector)
        {
            MemberInitExpression init = selector.Body as MemberInitExpression;
            if (init == null)
            {
                throw new NotSupportedException("Search projection must be a member initializer: " + selector);
            }
            Dictionary<string, string> paths = new Dictionary<string, string>();
            // Only plain assignments are read; nested member or list bindings still count in
            // Bindings.Count and so send Search to the row-reading branch.
            foreach (MemberAssignment binding in init.Bindings.OfType<MemberAssignment>())
            {
                string path = PropertyPath(binding.Expression);
                if (path != null)
                {
                    paths[binding.Member.Name] = path;
                }
            }
            return paths;
        }

        private static string PropertyPath(Expression expression)
        {
            List<string> names = new List<string>();
            // Walks from the outermost member inward, unwrapping conversions, so
            // (object)p.Item.Code gives names Item then Code.
            while (expression != null && (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.MemberAccess))
            {
                if (expression.NodeType == ExpressionType.Convert)
                {
                    expression = ((UnaryExpression)expression).Operand;
                    continue;
                }
                MemberExpression member = (MemberExpression)expression;
                names.Insert(0, member.Member.Name);
                expression = member.Expression;
            }
            // A valid path ends at the lambda parameter and has at least one member; p alone or a
            // captured variable yields null.
            if (expression == null || expression.NodeType != ExpressionType.Parameter || names.Count == 0)
            {
                return null;
            }
            return string.Join(".", names.ToArray());
        }

        #endregion

        #region HQL 与原生 SQL

        /// <summary>
        /// HQL 查询加上条件、排序和分页, 各列依次填入结果对象的 propertyNames 属性
        /// </summary>
        public ZENSANIAList<TResult> GetPagedCollection<TResult>(string hql, string[] propertyNames, PagingOptions pagingOptions, List<Filter> filters)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // If the HQL already contains " where " in any case, the filters are joined on with
            // and; otherwise a where clause is started.
            string where = BuildWhere(filters, parameters, hql.IndexOf(" where ", StringComparison.OrdinalIgnoreCase) >= 0);
            // Appended after the filters, so the given HQL must not carry its own order by clause.
            string order = BuildOrder(pagingOptions);
            ISession session = _session.GetISession();
            IQuery query = SetParameters(session.CreateQuery(hql + where + order), parameters);
            int from = hql.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
            // The count query keeps everything from the first " from " on and drops the select
            // list and order. For example, select p.Id, p.Name from Item p becomes select count(*)
            // from Item p plus the same where; HQL without " from " makes Substring throw.
            IQuery count = SetParameters(session.CreateQuery("select count(*)" + hql.Substring(from) + where), parameters);
            return PagedRows<TResult>(query, count, propertyNames, pagingOptions);
        }

        /// <summary>
        /// 原生 SQL 查询(select 部分、from 及条件部分、排序部分)分页, 各列依次填入结果对象的 outputColumns 属性
        /// </summary>
        public ZENSANIAList<TResult> GetByNativeSql<TResult>(string select, string from, string orderBy, PagingOptions pagingOptions, string[] outputColumns)
        {
            return GetByNativeSql<TResult>(select, from, false, orderBy, pagingOptions, outputColumns);
        }

        /// <summary>
        /// 同上; groupBy 为真时 from 部分带 group by, 总行数按分组后的行计
        /// </summary>
        public ZENSANIAList<TResult> GetByNativeSql<TResult>(string select, string from, bool groupBy, string orderBy, PagingOptions pagingOptions, string[] outputColumns)
        {
            ISession session = _session.GetISession();
            // The three parts are joined with spaces and run as they are, so from must already
            // hold any where clause; no filters or parameters are added.
            IQuery query = session.CreateSQLQuery(select + " " + from + " " + orderBy);
            // With groupBy, the whole query is wrapped as a subquery aliased grouped, so the count
            // is of grouped rows rather than source rows.
            IQuery count = session.CreateSQLQuery(groupBy
                ? "select count(*) from (" + select + " " + from + ") grouped"
                : "select count(*) " + from);
            return PagedRows<TResult>(query, count, outputColumns, pagingOptions);
        }

        /// <summary>
        /// 原生 SQL 查询的全部行, 各列依次填入结果对象的 outputColumns 属性
        /// </summary>
        public List<TResult> GetByNativeSql<TResult>(string sql, string[] outputColumns)
        {
            // count is null here, so the count query must not run; PagedRows runs it only when
            // PageSize > 0 and FetchTotalRecordCount are both set on the options.
            return PagedRows<TResult>(_session.GetISession().CreateSQLQuery(sql), null, outputColumns, PagingOptions.AllRecord).Items;
        }

        /// <summary>
        /// 执行命名查询, 各列按名填入结果对象
        /// </summary>
        public ZENSANIAList<TResult> Execute<TResult>(string queryName, Dictionary<string, object> parameters)
        {
            IQuery query = SetParameters(_session.GetISession().GetNamedQuery(queryName), parameters);
            ZENSANIAList<TResult> result = new ZENSANIAList<TResult>();
            // Primitive types, string and decimal come back as single values; any other TResult,
            // DateTime included, goes through the alias map.
            if (typeof(TResult).IsPrimitive || typeof(TResult) == typeof(string) || typeof(TResult) == typeof(decimal))
            {
                foreach (object value in query.List())
                {
                    result.Items.Add((TResult)BeanMapper.ChangeType(value, typeof(TResult)));
                }
            }
            else
            {
                // AliasToEntityMap returns each row as a dictionary keyed by query alias; its keys
                // and values are handed to BeanMapper in the same order.
                query.SetResultTransformer(NHibernate.Transform.Transformers.AliasToEntityMap);
                foreach (IDictionary row in query.List())
                {
                    result.Items.Add(BeanMapper.Map<TResult>(row.Keys.Cast<string>().ToList(), row.Values.Cast<object>().ToArray()));
                }
            }
            // No paging here, so the total is just the number of rows read.
            result.TotalRecordCount = result.Items.Count;
            return result;
        }

        /// <summary>
        /// 执行命名查询, 取唯一结果, 没有时为 default(TResult)
        /// </summary>
        public TResult ExecuteUniqueResult<TResult>(string queryName, Dictionary<string, object> parameters)
        {
            // Takes the first row, so several matches raise no error; with none it returns
            // default, e.g. 0 for int.
            return Execute<TResult>(queryName, parameters).Items.FirstOrDefault();
        }

        /// <summary>
        /// 某种业务对象这些标识的版本戳
        /// </summary>
        public Dictionary<int, string> GetVersion(string domainName, List<int> ids)
        {
            // domainName is placed into the HQL as an entity name. The entity must have Id and a
            // byte[] Version, since the result is cast to byte[].
            IQuery query = _session.GetISession().CreateQuery("select p.Id, p.Version from " + domainName + " p where p.Id in (:ids)");
            query.SetParameterList("ids", ids);
            // Ids are converted to int, so this only serves entities whose ids fit in Int32.
            return query.List<object[]>().ToDictionary(p => Convert.ToInt32(p[0]), p => Utility.VersionToString((byte[])p[1]));
        }

        public Dictionary<int, string> GetVersion(string domainName, int id)
        {
            return GetVersion(domainName, new List<int> { id });
        }

        /// <summary>
        /// 这些标识的对象被哪些对象的关联引用: 每个被引用的标识及引用它的 "类.属性"
        /// </summary>
        public List<KeyValuePair<TId, IList<string>>> ConstraintCheck(IEnumerable<TId> ids)
        {
            ISession session = _session.GetISession();
            string entityName = session.SessionFactory.GetClassMetadata(typeof(T)).EntityName;
            List<KeyValuePair<TId, IList<string>>> result = new List<KeyValuePair<TId, IList<string>>>();
            foreach (TId id in ids)
            {
                List<string> references = new List<string>();
                // For each id, scans every mapped class and runs one count query per many-to-one
                // property pointing at T, so the cost grows as ids times such properties.
                foreach (NHibernate.Metadata.IClassMetadata metadata in session.SessionFactory.GetAllClassMetadata().Values)
                {
                    for (int i = 0; i < metadata.PropertyNames.Length; i++)
                    {
                        NHibernate.Type.ManyToOneType type = metadata.PropertyTypes[i] as NHibernate.Type.ManyToOneType;
                        if (type == null || type.GetAssociatedEntityName() != entityName)
                        {
                            continue;
                        }
                        string property = metadata.PropertyNames[i];
                        // In HQL the lower-case id refers to the identifier whatever its mapped
                        // name.
                        IQuery query = session.CreateQuery("select count(*) from " + metadata.EntityName + " p where p." + property + ".id = :id");
                        if (Convert.ToInt64(query.SetParameter("id", id).UniqueResult()) > 0)
                        {
                            // Keeps only the short class name: entity A.B.Order with property
                            // Customer gives Order.Customer.
                            references.Add(metadata.EntityName.Substring(metadata.EntityName.LastIndexOf('.') + 1) + "." + property);
                        }
                    }
                }
                // Ids with no references are left out, so an empty list means none of them is
                // referenced.
                if (references.Count > 0)
                {
                    result.Add(new KeyValuePair<TId, IList<string>>(id, references));
                }
            }
            return result;
        }

        private static ZENSANIAList<TResult> PagedRows<TResult>(IQuery query, IQuery count, string[] names, PagingOptions pagingOptions)
        {
            ZENSANIAList<TResult> result = new ZENSANIAList<TResult>();
            // Paging applies only when PageSize is above 0; otherwise all rows are read.
            bool paged = pagingOptions != null && pagingOptions.PageSize > 0;
            if (paged)
            {
                // PageNumber counts from 1, and anything lower is treated as 1: page 3 with
                // PageSize 20 starts at row 40.
                query.SetFirstResult((Math.Max(pagingOptions.PageNumber, 1) - 1) * pagingOptions.PageSize);
                query.SetMaxResults(pagingOptions.PageSize);
            }
            foreach (object row in query.List())
            {
                // Single-column queries return scalars rather than object[], so those are wrapped
                // in a one-element array for BeanMapper.
                result.Items.Add(BeanMapper.Map<TResult>(names, row as object[] ?? new object[] { row }));
            }
            // The count query runs only for paged calls with FetchTotalRecordCount. Otherwise the
            // total is the number of rows read, which for a paged call is just this page.
            result.TotalRecordCount = paged && pagingOptions.FetchTotalRecordCount
                ? Convert.ToInt32(count.UniqueResult())
                : result.Items.Count;
            return result;
        }

        private static string BuildWhere(IEnumerable<Filter> filters, Dictionary<string, object> parameters, bool hasWhere)
        {
            List<string> clauses = new List<string>();
            foreach (Filter filter in filters ?? Enumerable.Empty<Filter>())
            {
                // Parameter names come from the dictionary size, and EqualProperty adds none, so
                // filters Equal, EqualProperty, Like produce p0 and p1.
                string name = "p" + parameters.Count;
                string clause;
                switch (filter.Operator)
                {
                    case FilterOperator.NotEqual: clause = filter.Name + " <> :" + name; break;
                    case FilterOperator.GreaterThan: clause = filter.Name + " > :" + name; break;
                    case FilterOperator.GreaterEqualThan: clause = filter.Name + " >= :" + name; break;
                    case FilterOperator.LessThan: clause = filter.Name + " < :" + name; break;
                    case FilterOperator.LessEqualThan: clause = filter.Name + " <= :" + name; break;
                    case FilterOperator.Like: clause = filter.Name + " like :" + name; break;
                    case FilterOperator.In: clause = filter.Name + " in (:" + name + ")"; break;
                    // EqualProperty writes its Value as text into the clause and skips the
                    // parameter step via continue.
                    case FilterOperator.EqualProperty: clauses.Add(filter.Name + " = " + filter.Value); continue;
                    // Equal and any operator not listed compare with =.
                    default: clause = filter.Name + " = :" + name; break;
                }
                // Like values get wildcards by MatchMode: abc stays abc for Exact, becomes abc%
                // for Left and %abc% for null. Other operators bind Value unchanged.
                parameters[name] = filter.Operator != FilterOperator.Like ? filter.Value
                    : filter.MatchMode == Common.Collections.MatchMode.Exact ? filter.Value
                    : filter.MatchMode == Common.Collections.MatchMode.Left ? filter.Value + "%"
                    : "%" + filter.Value + "%";
                clauses.Add(clause);
            }
            if (clauses.Count == 0)
            {
                return string.Empty;
            }
            // hasWhere chooses between joining onto an existing where and starting one; all
            // clauses are joined with and.
            return (hasWhere ? " and " : " where ") + string.Join(" and ", clauses.ToArray());
        }

        private static string BuildOrder(PagingOptions pagingOptions)
        {
            if (pagingOptions == null || pagingOptions.SortBy == null || pagingOptions.SortBy.Count == 0)
            {
                return string.Empty;
            }
            // Each SortBy property goes into the HQL as written, e.g. p.Name with Ascending false
            // gives order by p.Name desc.
            return " order by " + string.Join(", ", pagingOptions.SortBy.Select(p => p.Property + (p.Ascending ? " asc" : " desc")).ToArray());
        }

        private static IQuery SetParameters(IQuery query, Dictionary<string, object> parameters)
        {
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                // Collections become list parameters for in (...); strings are not ICollection and
                // are bound as single values.
                if (parameter.Value is ICollection)
                {
                    query.SetParameterList(parameter.Key, ((ICollection)parameter.Value).Cast<object>().ToArray());
                }
                else
                {
                    query.SetParameter(parameter.Key, parameter.Value);
                }
            }
            return query;
        }

        #endregion

        #region 写入

        /// <summary>
        /// 保存新对象, 返回其标识
        /// </summary>
        public object Save(T entity)
        {
            // The duplicate check queries before the entity is handed to the session, so a clash
            // throws DuplicateKeyException before any save.
            CheckLogicIdentity(entity);
            object id = Write(() => _session.GetISession().Save(entity));
            return id;
        }

        public void Update(T entity)
        {
            CheckLogicIdentity(entity);
            Write(() => Attach(entity, p => p.Update(entity)));
        }

        public void SaveOrUpdate(T entity)
        {
            CheckLogicIdentity(entity);
            Write(() => Attach(entity, p => p.SaveOrUpdate(entity)));
        }

        public void Delete(T entity)
        {
            // Merge returns the session's own instance, so on a clash that instance is deleted;
            // entity itself stays detached.
            Write(() => Attach(entity, p => p.Delete(entity), p => p.Delete(p.Merge(entity))));
        }

        public void Delete(TId id)
        {
            Write(() => _session.GetISession().Delete(_session.GetISession().Load<T>(id)));
        }

        /// <summary>
        /// 删除这些标识的对象
        /// </summary>
        public void Delete(IEnumerable<TId> ids)
        {
            // All ids are deleted in one action and committed once; a failure on any id stops the
            // loop and leaves Write to translate the exception.
            Write(() => { foreach (TId id in ids) { _session.GetISession().Delete(_session.GetISession().Load<T>(id)); } });
        }

        /// <summary>
        /// 把会话中的改动写入数据库
        /// </summary>
        public void CommitChanges()
        {
            // An empty action, so only the commit and its exception translation run.
            Write(() => { });
        }

        /// <summary>
        /// 把对象放进会话; 会话里已有同一标识的另一个实例(如先前读出的)时, 把它的状态合并到那个实例上
        /// </summary>
        private void Attach(T entity, Action<ISession> attach)
        {
            Attach(entity, attach, p => p.Merge(entity));
        }

        private void Attach(T entity, Action<ISession> attach, Action<ISession> merge)
        {
            ISession session = _session.GetISession();
            try
            {
                attach(session);
            }
            catch (NonUniqueObjectException)
            {
                merge(session);
            }
        }

        private object Write(Func<object> action)
        {
            try
            {
                object result = action();
                // Committing inside the try means errors raised at flush, such as constraint
                // violations, are translated too.
                _session.CommitChanges();
                return result;
            }
            catch (System.Exception ex)
            {
                System.Exception translated = Translate(ex);
                if (translated == ex)
                {
                    // throw; keeps the original stack trace when nothing was translated.
                    throw;
                }
                throw translated;
            }
        }

        private void Write(Action action)
        {
            Write(() => { action(); return null; });
        }

        /// <summary>
        /// 数据库错误转为框架异常: 并发冲突、唯一键冲突、被引用而不能删除
        /// </summary>
        private static System.Exception Translate(System.Exception ex)
        {
            // NHibernate raises StaleStateException when an update or delete touches an unexpected
            // number of rows, as with a changed Version.
            if (ex is StaleStateException)
            {
                return new StaleObjectException(ex);
            }
            // The PostgreSQL error may sit inside NHibernate's wrapping exceptions, so the whole
            // InnerException chain is searched and the first matching SqlState wins.
            for (System.Exception inner = ex; inner != null; inner = inner.InnerException)
            {
                Npgsql.PostgresException postgres = inner as Npgsql.PostgresException;
                if (postgres == null)
                {
                    continue;
                }
                // 23505 is PostgreSQL's unique_violation and 23503 its foreign_key_violation.
                if (postgres.SqlState == "23505")
                {
                    return new DuplicateKeyException(typeof(T).Name, ex);
                }
                if (postgres.SqlState == "23503")
                {
                    return new EntityInuseException(typeof(T).Name, postgres.TableName, postgres.ConstraintName, ex);
                }
            }
            // Anything else comes back unchanged, and Write rethrows it as is.
            return ex;
        }

        /// <summary>
        /// 有逻辑主键的对象, 不得与另一条记录的逻辑主键相同
        /// </summary>
        private void CheckLogicIdentity(T entity)
        {
            ILogicIdentity identity = entity as ILogicIdentity;
            if (identity == null)
            {
                return;
            }
            ISession session = _session.GetISession();
            string idName = session.SessionFactory.GetClassMetadata(typeof(T)).IdentifierPropertyName;
            Search<T> search = new Search<T>(_session);
            foreach (string name in identity.GetLogicIdentityPropertyNames())
            {
                // Adds one equality condition per logic identity property. Dotted names are read
                // through ValueOf, which gives null once any step is null.
                search.AddCondition(Filter.Equal(name, ValueOf(entity, name)));
            }
            object id = session.SessionFactory.GetClassMetadata(typeof(T)).GetIdentifier(entity);
            // An id equal to its type's default, e.g. 0 for int, marks an unsaved object. A saved
            // one, say id 7, excludes itself with Id <> 7 so updating it does not count its own
            // row.
            if (id != null && !id.Equals(Activator.CreateInstance(id.GetType())))
            {
                search.AddCondition(Restrictions.Not(Restrictions.Eq(idName, id)));
            }
            // Manual flush mode keeps the count query from first writing the session's pending
            // changes, so it sees only what the database already holds.
            using (new FlushModeScope(session))
            {
                // TransformToRowCount turns the search into a row-count query; any match besides
                // this object is a clash.
                if (CriteriaTransformer.TransformToRowCount(search.Criteria).UniqueResult<int>() > 0)
                {
                    throw new DuplicateKeyException(typeof(T).Name);
                }
            }
        }

        private static object ValueOf(object entity, string path)
        {
            foreach (string name in path.Split('.'))
            {
                if (entity == null)
                {
                    return null;
                }
                // Each name must be a public property of the current object's runtime type.
                entity = entity.GetType().GetProperty(name).GetValue(entity, null);
            }
            return entity;
        }

        /// <summary>
        /// 查重时不自动写入会话中的改动
        /// </summary>
        private sealed class FlushModeScope : IDisposable
        {
            private readonly ISession _session;
            private readonly FlushMode _flushMode;

            public FlushModeScope(ISession session)
            {
                _session = session;
                _flushMode = session.FlushMode;
                // The previous mode is saved first and restored on Dispose, which using runs even
                // when the query throws.
                session.FlushMode = FlushMode.Manual;
            }

            public void Dispose()
            {
                _session.FlushMode = _flushMode;
            }
        }

        #endregion
    }
}
