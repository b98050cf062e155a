using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Org Entity.
    /// </summary>
    public class OrgEntity : Entity
    {
        /// <summary>
        /// Organization.
        /// </summary>
        public virtual Organization BAOrganization
        { get; set; }
    }
}
