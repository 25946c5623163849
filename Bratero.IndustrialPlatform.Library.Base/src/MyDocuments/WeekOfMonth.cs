namespace Bratero.IndustrialPlatform.Library.Base.MyDocuments
{
    /// <summary>
    /// Enumeration holding the WeekOfMonth Values.
    /// </summary>
    public enum WeekOfMonth
    {
        ///<summary>
        /// None
        ///</summary>
        None = 0,

        ///<summary>
        /// First
        ///</summary>
        First = 1,

        ///<summary>
        /// Second
        ///</summary>
        Second = 2,

        ///<summary>
        /// Third
        ///</summary>
        Third = 3,

        ///<summary>
        /// Fourth
        ///</summary>
        Fourth = 4,

        ///<summary>
        /// Last
        ///</summary>
        Last = 5,
    }
}
