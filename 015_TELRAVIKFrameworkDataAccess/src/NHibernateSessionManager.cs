/*
 * Keeps one process-wide manager that lazily builds the NHibernate configuration and session
 * factory under a single lock, and gives each thread its own session. Building the configuration
 * reads the config file, loads each listed mapping assembly, remembers it, and compiles mappings
 * for its business objects with the assembly's ModelMapper subclasses. BuildSchema iterates those
 * remembered assemblies, so it relies on Configuration being built first, which its own schema
 * step ensures.
 */
using System;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using NHibernate.Mapping.ByCode;
using NHibernate.Tool.hbm2ddl;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 会话工厂及每个线程的当前会话。配置取自配置文件的 hibernate-configuration 节;
    /// 其 mapping assembly 所列程序集中的 ModelMapper 子类为该程序集的业务对象生成映射。
    /// </summary>
    public sealed class NHibernateSessionManager
    {
        /// <summary>
        /// Each thread sees its own value, starting null, so sessions are not shared across
        /// threads.
        /// </summary>
        [ThreadStatic]
        private static INHibernateSession _threadSession;

        private readonly object _locker = new object();
        private readonly List<Assembly> _mappingAssemblies = new List<Assembly>();
        private Configuration _configuration;
        private ISessionFactory _sessionFactory;

        private NHibernateSessionManager() { }

        public static NHibernateSessionManager Instance
        {
            get { return Nested.Instance; }
        }

        private class Nested
        {
            /// <summary>
            /// Created once, when Nested is first touched; type initialization guarantees a single
            /// instance across threads.
            /// </summary>
            internal static readonly NHibernateSessionManager Instance = new NHibernateSessionManager();
        }

        /// <summary>
        /// 当前线程的会话
        /// </summary>
        public INHibernateSession Session
        {
            get
            {
                if (_threadSession == null)
                {
                    // A thread's first access builds the session factory or reuses the existing
                    // one.
                    _threadSession = new NHibernateSession(SessionFactory);
                }
                return _threadSession;
            }
        }

        public Configuration Configuration
        {
            get
            {
                // Uses the same lock as SessionFactory. Monitor locks are reentrant, so
                // SessionFactory can read Configuration while holding the lock.
                lock (_locker)
                {
                    if (_configuration == null)
                    {
                        _configuration = BuildConfiguration();
                    }
                    return _configuration;
                }
            }
        }

        public ISessionFactory SessionFactory
        {
            get
            {
                lock (_locker)
                {
                    if (_sessionFactory == null)
                    {
                        _sessionFactory = Configuration.BuildSessionFactory();
                    }
                    return _sessionFactory;
                }
            }
        }

        /// <summary>
        /// 按映射建立(recreate 时先删除)或补齐数据库结构, 再执行映射程序集中内嵌的 SQL 脚本(存储过程与固定数据)
        /// </summary>
        public void BuildSchema(bool recreate)
        {
            if (recreate)
            {
                // Create(false, true) drops and recreates the tables without printing the script,
                // while Execute(false, true) below only adds what is missing.
                new SchemaExport(Configuration).Create(false, true);
            }
            else
            {
                new SchemaUpdate(Configuration).Execute(false, true);
            }
            using (ISession session = SessionFactory.OpenSession())
            {
                foreach (Assembly assembly in _mappingAssemblies)
                {
                    // Scripts run in name order, for example 01_procs.sql before 02_data.sql. The
                    // suffix test is case-sensitive, and each resource runs whole as a single
                    // command.
                    foreach (string name in assembly.GetManifestResourceNames().Where(p => p.EndsWith(".sql")).OrderBy(p => p))
                    {
                        using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                        using (IDbCommand command = session.Connection.CreateCommand())
                        {
                            command.CommandText = reader.ReadToEnd();
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        private Configuration BuildConfiguration()
        {
            Configuration configuration = new Configuration().Configure();
            IHibernateConfiguration section = ConfigurationManager.GetSection(CfgXmlHelper.CfgSectionName) as IHibernateConfiguration;
            if (section != null && section.SessionFactory != null)
            {
                // Entries without an assembly name are skipped. The others load by name, and
                // Assembly.Load throws if the assembly cannot be found.
                foreach (MappingConfiguration mapping in section.SessionFactory.Mappings.Where(p => !string.IsNullOrEmpty(p.Assembly)))
                {
                    Assembly assembly = Assembly.Load(mapping.Assembly);
                    _mappingAssemblies.Add(assembly);
                    AddMappings(configuration, assembly);
                }
            }
            return configuration;
        }

        private static void AddMappings(Configuration configuration, Assembly assembly)
        {
            Type[] types = assembly.GetTypes();
            Type[] businessObjects = types.Where(IsBusinessObject).ToArray();
            // Each concrete ModelMapper subclass needs a parameterless constructor and compiles
            // mappings for every business object in the same assembly. An assembly without such a
            // subclass adds no mappings here.
            foreach (Type mapperType in types.Where(p => typeof(ModelMapper).IsAssignableFrom(p) && !p.IsAbstract))
            {
                ModelMapper mapper = (ModelMapper)Activator.CreateInstance(mapperType);
                configuration.AddMapping(mapper.CompileMappingFor(businessObjects));
            }
        }

        private static bool IsBusinessObject(Type type)
        {
            if (!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition)
            {
                return false;
            }
            // Walks up the base chain; for example, Order : AuditBase<int> : BusinessBase<int>
            // matches at the second step. BusinessBase itself is excluded because it is abstract.
            for (Type t = type.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BusinessBase<>))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
