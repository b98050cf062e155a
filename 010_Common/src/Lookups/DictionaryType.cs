/*
 * Names fixed numeric dictionary type codes, where each member's explicit number is the code
 * itself. The numbers, not the member names, must match the stored type codes.
 */
namespace TELRAVIK.Framework.Common.Lookups
{
    /// <summary>
    /// 数据字典类型: 值为 BA_DictionaryType 的类型编码 (DictionaryTypeCode)
    /// </summary>
    public enum DictionaryType
    {
        BPTaxGroup = 101,
        ItemTaxGroup = 102,
        GroupCode = 103,
        GroupType = 104,
        PUGroup = 105,
        FillPriorityCode = 106,
        TaskType = 107,
        InspectionGroupCode = 108,
        QM_Inspection_Type = 109,
        QM_Inspection_Method = 110,
        Groups4Ca2Vsl = 111,
        QuoteRecipientGroups = 112,
        PartnerType140 = 140,
        KPIType155 = 155,
        ValueType156 = 156
    }
}
