namespace TELRAVIK.ZENSANIA.Business.BA.DSCM
{
    /// <summary>
    /// 业务伙伴关系 (BA_BP.GlobalPRCode)
    /// </summary>
    public enum GlobalPRCode
    {
        /// <summary>
        /// Explicit values 10 and 20 matter. Renumbering changes the meaning of any stored or
        /// compared integer.
        /// </summary>
        Customer = 10,
        Supplier = 20
    }
}
