/*
 * Defines a minimal pair of persistent classes, a sample and its optional group, with their
 * managers and a by-code NHibernate mapping to the Test_ tables, all used by ManagerBaseTests.
 * Their properties are virtual, as NHibernate requires for the proxies it builds for lazy loading.
 */
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Tests.Framework
{
    // A business object of the tests' own, to try the data access framework's rules on PostgreSQL.
    public class SampleGroup : BusinessBase<int>
    {
        public virtual string GroupName { get; set; }
    }

    public class Sample : BusinessBase<int>, ILogicIdentity
    {
        public virtual string Code { get; set; }
        public virtual int Qty { get; set; }
        public virtual SampleGroup Group { get; set; }

        /// <summary>
        /// Code is the one property named as the logic identity; DuplicateLogicIdentityIsRefused
        /// relies on it when a second A1 is saved.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new[] { "Code" };
        }
    }

    /// <summary>
    /// A plain class that projections and HQL results are copied into; it has no mapping of its
    /// own.
    /// </summary>
    public class SampleSummary
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string GroupName { get; set; }
    }

    public class SampleManager : ManagerBase<Sample, int> { }

    public class SampleGroupManager : ManagerBase<SampleGroup, int> { }

    public class SampleMapper : ModelMapper
    {
        public SampleMapper()
        {
            Class<SampleGroup>(c =>
            {
                c.Table("Test_SampleGroup");
                // The identity generator lets the database assign Id on insert.
                c.Id(p => p.Id, m => m.Generator(Generators.Identity));
                c.Property(p => p.GroupName);
            });
            Class<Sample>(c =>
            {
                c.Table("Test_Sample");
                c.Id(p => p.Id, m => m.Generator(Generators.Identity));
                c.Property(p => p.Code);
                c.Property(p => p.Qty);
                // The SampleGroupID foreign key must accept null, since B2 is saved without a
                // group.
                c.ManyToOne(p => p.Group, m => m.Column("SampleGroupID"));
            });
        }
    }
}
