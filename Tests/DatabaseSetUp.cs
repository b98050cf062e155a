using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Tests
{
    /// <summary>
    /// Creates the schema from the mappings once per run.
    /// </summary>
    [SetUpFixture]
    public class DatabaseSetUp
    {
        /// <summary>
        /// A SetUpFixture runs once, before every fixture in its namespace and the namespaces below
        /// it. The schema is therefore built once for the whole run.
        /// </summary>
        [OneTimeSetUp]
        public void CreateSchema()
        {
            NHibernateSessionManager.Instance.BuildSchema(true);
        }
    }
}
