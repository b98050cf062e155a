/*
 * Data access for Color records with int keys, built on ManagerBase, with one added lookup by
 * color code.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using System.Collections.Generic;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;
    
    public class ColorManager : ManagerBase<Color, int>
    {
        public ColorManager()
        {
        }
        public ColorManager(INHibernateSession session)
            : base(session)
        {
        }

        /// <summary>
        ///  根据Color Code取值
        /// </summary>
        /// <param name="code">color Code</param>
        /// <returns>Color</returns>
        public Color GetByColorCode(string code)
        {
            // Returns the first Color whose ColorCode equals the given code, or null when none
            // match. The query runs on a new ColorManager made with the parameterless constructor,
            // not on this instance.
            Filter f = Filter.Equal("ColorCode", code);
            ColorManager manager = new ColorManager();
            List<Color> list = manager.GetByCriteria(f).Items.ToList<Color>();
            if (list.Count > 0)
            {
                return list.First<Color>();
            }
            return null;
        }
    }
}
