using System;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.Linq;
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using NHibernate.Mapping.ByCode;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 会话工厂及每个线程的当前会话。配置取自配置文件的 hibernate-configuration 节;
    /// 其 mapping assembly 所列程序集中的 ModelMapper 子类为该程序集的业务对象生成映射。
    /// </summary>
    public sealed class NHibernateSessionManager
    {
        [ThreadStatic]
        private static INHibernateSession _threadSession;

        private readonly object _locker = new object();
        private Configuration _configuration;
        private ISessionFactory _sessionFactory;

        private NHibernateSessionManager() { }

        public static NHibernateSessionManager Instance
        {
            get { return Nested.Instance; }
        }

        private class Nested
        {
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
                    _threadSession = new NHibernateSession(SessionFactory);
                }
                return _threadSession;
            }
        }

        public Configuration Configuration
        {
            get
            {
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

        private static Configuration BuildConfiguration()
        {
            Configuration configuration = new Configuration().Configure();
            IHibernateConfiguration section = ConfigurationManager.GetSection(CfgXmlHelper.CfgSectionName) as IHibernateConfiguration;
            if (section != null && section.SessionFactory != null)
            {
                foreach (MappingConfiguration mapping in section.SessionFactory.Mappings.Where(p => !string.IsNullOrEmpty(p.Assembly)))
                {
                    AddMappings(configuration, Assembly.Load(mapping.Assembly));
                }
            }
            return configuration;
        }

        private static void AddMappings(Configuration configuration, Assembly assembly)
        {
            Type[] types = assembly.GetTypes();
            Type[] businessObjects = types.Where(IsBusinessObject).ToArray();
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
