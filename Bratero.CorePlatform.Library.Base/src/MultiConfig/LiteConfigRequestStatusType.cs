/*
 * Request statuses starting at InProgress 1, so Failed is 2 and Completed is 3.
 */
namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
    public enum LiteConfigRequestStatusType
    {
        InProgress =1,
        Failed, 
        Completed
    }
}
