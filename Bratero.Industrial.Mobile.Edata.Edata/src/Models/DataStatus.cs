namespace Bratero.Industrial.Mobile.Edata.Edata.Models
{
    // Data status Code
    public enum DataStatus
    {
        /// <summary>
        /// The synchronize is successful
        /// </summary>
        Success = 1,
        /// <summary>
        /// The submitted
        /// </summary>
        Submitted = 2,
        /// <summary>
        /// The pending
        /// </summary>
        Pending = 3,
    }
}
