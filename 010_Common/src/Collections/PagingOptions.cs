/*
 * Carries paging and sorting choices for a query as a serializable data contract; the constructor
 * sets the defaults and three static properties build preset instances from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.Common.Collections
{
    /// <summary>
    /// 分页及排序选项。PageNumber 从 1 开始; PageSize 为 0 时取全部记录。
    /// </summary>
    [Serializable]
    [DataContract]
    public class PagingOptions
    {
        /// <summary>
        /// Page size applied by the constructor and therefore by Default.
        /// </summary>
        public const int DefaultPageSize = 20;

        /// <summary>
        /// DataContractSerializer does not run this constructor, so members missing from an
        /// incoming message come out as 0, false or null instead of these defaults.
        /// </summary>
        public PagingOptions()
        {
            PageNumber = 1;
            PageSize = DefaultPageSize;
            FetchTotalRecordCount = true;
            SortBy = new List<SortBy>();
        }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        /// <summary>
        /// 是否同时取总记录数
        /// </summary>
        [DataMember]
        public bool FetchTotalRecordCount { get; set; }

        [DataMember]
        public List<SortBy> SortBy { get; set; }

        /// <summary>
        /// 第一页, 默认页大小
        /// </summary>
        public static PagingOptions Default
        {
            // Each preset returns a new instance, so a caller may change it without affecting
            // other callers.
            get { return new PagingOptions(); }
        }

        /// <summary>
        /// 全部记录, 不分页
        /// </summary>
        public static PagingOptions AllRecord
        {
            get { return new PagingOptions { PageSize = 0 }; }
        }

        /// <summary>
        /// 只取总记录数 (记录只读第一页的一条)
        /// </summary>
        public static PagingOptions FetchRecordCount
        {
            get { return new PagingOptions { PageSize = 1, FetchTotalRecordCount = true }; }
        }
    }
}
