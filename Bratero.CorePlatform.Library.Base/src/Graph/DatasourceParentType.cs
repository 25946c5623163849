/*
 * Kinds of parent a data source can have, with None as the zero default.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum DatasourceParentType
    {
        None = 0,
        SalesAccount = 1,
        MarshaCode = 2,
        Site = 3
    }
}
