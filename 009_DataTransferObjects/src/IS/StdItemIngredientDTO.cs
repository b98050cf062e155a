/*
 * Records one ingredient of a standard item. Percentage is a string, so it is not checked as a
 * number, and the values need not add up to any total.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemIngredientDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Ingredient { get; set; }

        [DataMember]
        public string Percentage { get; set; }

        [DataMember]
        public int StdItemID { get; set; }
    }
}
