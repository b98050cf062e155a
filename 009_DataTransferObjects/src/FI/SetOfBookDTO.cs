/*
 * Carries the configuration of one set of books: code and name, currency, chart and group IDs,
 * year boundaries, period counts, account grading and several string flags. Only data lives here,
 * and nothing checks that the fields agree.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class SetOfBookDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AccPeriodNum { get; set; }

        [DataMember]
        public string AccPeriodType { get; set; }

        [DataMember]
        public string AccountStructure { get; set; }

        [DataMember]
        public int BGID { get; set; }

        /// <summary>
        /// BeginDate sits beside the separate BeginDay/BeginMonth and EndDay/EndMonth ints; the
        /// class does not derive one from the other, so each must be set.
        /// </summary>
        [DataMember]
        public DateTime BeginDate { get; set; }

        [DataMember]
        public int BeginDay { get; set; }

        [DataMember]
        public int BeginMonth { get; set; }

        [DataMember]
        public string BookSetCode { get; set; }

        [DataMember]
        public string BookSetName { get; set; }

        [DataMember]
        public int BookSetType { get; set; }

        [DataMember]
        public int COAID { get; set; }

        /// <summary>
        /// Flags such as this one, GLIniFlag and ImportAccFlag are strings, so the type does not
        /// fix their accepted values.
        /// </summary>
        [DataMember]
        public string CreateTopAccountFlag { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int EndDay { get; set; }

        [DataMember]
        public int EndMonth { get; set; }

        [DataMember]
        public string GLIniFlag { get; set; }

        /// <summary>
        /// Grade1 to Grade6 and GradeCount are nullable; the class does not enforce that only the
        /// first GradeCount grades are filled.
        /// </summary>
        [DataMember]
        public int? Grade1 { get; set; }

        [DataMember]
        public int? Grade2 { get; set; }

        [DataMember]
        public int? Grade3 { get; set; }

        [DataMember]
        public int? Grade4 { get; set; }

        [DataMember]
        public int? Grade5 { get; set; }

        [DataMember]
        public int? Grade6 { get; set; }

        [DataMember]
        public int? GradeCount { get; set; }

        [DataMember]
        public string ImportAccFlag { get; set; }

        [DataMember]
        public string IndustryTypeCode { get; set; }

        [DataMember]
        public int PublicControlGrade { get; set; }

        [DataMember]
        public int SegmentDateNum { get; set; }

        [DataMember]
        public int SpecialAccPeriodNum { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
