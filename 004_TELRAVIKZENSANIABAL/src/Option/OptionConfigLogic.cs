/*
 * Reads one option value for an entity and key through OptionManager, with no caching.
 */
using System;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Configuration.Option
{
    public class OptionConfigLogic
    {
        public string GetOptionValue(int entityId, string optionKey)
        {
            OptionManager mgr = new OptionManager();
            var opValue = mgr.GetOptionValue(entityId, optionKey);

            // A null result raises ArgumentOutOfRangeException, and any non-null value, empty
            // included, is returned.
            if (opValue != null)
            {
                return opValue;
            }
            else
            {
                throw new ArgumentOutOfRangeException("Error option key");
            }
        }
    }
}
