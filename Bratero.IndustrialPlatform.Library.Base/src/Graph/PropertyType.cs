namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration which contains a type of a property (event, index, etc.)
    /// </summary>
    public enum PropertyType
    {
        /// <summary>
        /// Most used property type
        /// </summary>
        MultipleChoice = 0,

        /// <summary>
        /// Less frequently used property type
        /// </summary>
        Text = 1,

        // Text can be numeric-text or alphnumeric-text or fixed-length-text or variable-length-text

        /// <summary>
        /// Less frequently used property type
        /// </summary>
        NumericWithDimension = 2,

        /// <summary>
        /// Less frequently used property type
        /// </summary>
        Date = 3
    }
}
