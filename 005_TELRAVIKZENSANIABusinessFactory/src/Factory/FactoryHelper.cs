namespace TELRAVIK.ZENSANIA.Business.Factory
{
    /// <summary>
    /// this static class define some constants needed by factoies
    /// </summary>
    public static class FactoryHelper
    {
        /// <summary>
        /// Const values are compiled into callers, so changing this requires rebuilding them.
        /// </summary>
        public const bool NeedVersionControl = false;
    }
}
