namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of the input data to be used.
    /// </summary>
    public enum InputDataType : short
    {
        /// <summary>
        /// The numeric
        /// </summary>
        Numeric = 0,

        /// <summary>
        /// The boolean
        /// </summary>
        Boolean = 1,

        /// <summary>
        /// The picker
        /// </summary>
        Picker = 2,

        /// <summary>
        /// The button
        /// </summary>
        Button = 3,

        /// <summary>
        /// The text area
        /// </summary>
        TextArea = 4,

        /// <summary>
        /// The date
        /// </summary>
        Date = 5,

        /// <summary>
        /// The editor
        /// </summary>
        Editor = 6,

        /// <summary>
        /// The grouped picker
        /// </summary>
        GroupedPicker = 7,

        /// <summary>
        /// The grouped radio
        /// </summary>
        GroupedRadio = 8,

        /// <summary>
        /// The entry
        /// </summary>
        Entry = 9
    }
}
