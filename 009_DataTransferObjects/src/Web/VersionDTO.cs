/*
 * Adds no members of its own. It serializes exactly what DataTransferObjectBase<int> carries,
 * under its own contract type.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Web
{
    [DataContract]
    [Serializable]
    public class VersionDTO : DataTransferObjectBase<int>
    {
    }
}
