namespace Bratero.CorePlatform.Library.Base.Graph
{
    /// <summary>
    /// Sub-types (ContextPointSubTypeId) of a ProductCoreController context point.
    /// </summary>
    public enum ProductControllerContextPointSubType
    {
        DISCO_PRODUCT_CONTROLLER = 1
    }
}
