namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum to be used for throwing business logic errors.
    /// </summary>
    public enum CustomExceptionType
    {
        /// <summary>
        /// none
        /// </summary>
        None = 0,

        /// <summary>
        /// when CRM user does not exist
        /// </summary>
        CrmUserDoesNotExist,

        /// <summary>
        /// when push to cmv fails
        /// </summary>
        PushToCmvFailed,

        /// <summary>
        /// when account does not exist in crm
        /// </summary>
        AccountDoesnotExistInCRM
    }
}
