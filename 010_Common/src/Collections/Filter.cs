/*
 * Defines a serializable query condition and static factories that build one per operator. A
 * condition is a property path, a comparison and a value, plus an optional match mode for Like. A
 * Filter only holds data: ManagerBase passes filters to Search<T> for criteria queries and to
 * BuildWhere for HQL, where each operator becomes a clause.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.Common.Collections
{
    /// <summary>
    /// 查询条件的比较方式
    /// </summary>
    [Serializable]
    [DataContract]
    public enum FilterOperator
    {
        /// <summary>
        /// First member, so value 0. A Filter made with the parameterless constructor, or
        /// deserialized without Operator, compares for equality, and BuildWhere's default branch
        /// also emits =.
        /// </summary>
        [EnumMember] Equal,
        [EnumMember] NotEqual,
        [EnumMember] GreaterThan,
        [EnumMember] GreaterEqualThan,
        [EnumMember] LessThan,
        [EnumMember] Like,
        [EnumMember] In,
        [EnumMember] EqualProperty,
        /// <summary>
        /// Members take values by position, so inserting one earlier renumbers every member after
        /// it.
        /// </summary>
        [EnumMember] LessEqualThan
    }

    /// <summary>
    /// 模糊匹配的方式 (不给时为值的任意位置)
    /// </summary>
    [Serializable]
    [DataContract]
    public enum MatchMode
    {
        [EnumMember] Exact,     //整个值
        /// <summary>
        /// BuildWhere turns value abc into abc for Exact, abc% for Left and %abc% when MatchMode is
        /// null.
        /// </summary>
        [EnumMember] Left       //值在左端 (以值开头)
    }

    /// <summary>
    /// 一个查询条件: 属性(可为 "Entity.Id" 这样的路径)、比较方式和值
    /// </summary>
    [Serializable]
    [DataContract]
    public class Filter
    {
        public Filter() { }

        public Filter(string name, FilterOperator @operator, object value)
        {
            Name = name;
            Operator = @operator;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public FilterOperator Operator { get; set; }

        /// <summary>
        /// Holds the compared value, an ICollection for In, or another property name for
        /// EqualProperty. BuildWhere binds collections as list parameters and writes the
        /// EqualProperty name into the HQL text.
        /// </summary>
        [DataMember]
        public object Value { get; set; }

        /// <summary>
        /// Like 的匹配方式; null 为值的任意位置
        /// </summary>
        [DataMember]
        public MatchMode? MatchMode { get; set; }

        public static Filter Equal(string name, object value)
        {
            return new Filter(name, FilterOperator.Equal, value);
        }

        public static Filter NotEqual(string name, object value)
        {
            return new Filter(name, FilterOperator.NotEqual, value);
        }

        public static Filter GreaterThan(string name, object value)
        {
            return new Filter(name, FilterOperator.GreaterThan, value);
        }

        public static Filter GreaterEqualThan(string name, object value)
        {
            return new Filter(name, FilterOperator.GreaterEqualThan, value);
        }

        public static Filter LessThan(string name, object value)
        {
            return new Filter(name, FilterOperator.LessThan, value);
        }

        public static Filter LessEqualThan(string name, object value)
        {
            return new Filter(name, FilterOperator.LessEqualThan, value);
        }

        /// <summary>
        /// 模糊匹配, 值的任意位置
        /// </summary>
        public static Filter Like(string name, object value)
        {
            return new Filter(name, FilterOperator.Like, value);
        }

        public static Filter Like(string name, object value, MatchMode matchMode)
        {
            // MatchMode is set by the initializer after the constructor, which has no parameter
            // for it.
            return new Filter(name, FilterOperator.Like, value) { MatchMode = matchMode };
        }

        public static Filter In(string name, ICollection values)
        {
            return new Filter(name, FilterOperator.In, values);
        }

        /// <summary>
        /// 两个属性相等, value 为另一属性名
        /// </summary>
        public static Filter EqualProperty(string name, string otherPropertyName)
        {
            return new Filter(name, FilterOperator.EqualProperty, otherPropertyName);
        }
    }
}
