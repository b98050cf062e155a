/*
 * Data contract for a category, with code, texts, Grade, IsBottom, status, update date and an
 * optional parent category.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class CategoryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string CategoryCode { get; set; }

        [DataMember]
        public string CategoryDesc { get; set; }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public int Grade { get; set; }

        [DataMember]
        public string IsBottom { get; set; }

        /// <summary>
        /// This is null for a category that has no parent.
        /// </summary>
        [DataMember]
        public int? ParentCategoryID { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }
    }
}
