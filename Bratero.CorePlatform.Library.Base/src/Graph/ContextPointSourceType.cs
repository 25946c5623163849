/*
 * Origin codes for a context point, contiguous from 0 (Unknown, the default) through 8.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ContextPointSourceType
    {
        Unknown = 0,
        Trasar3 = 1,
        Hydra = 2,
        Portal = 3,
        CRM = 4,
        Ingestion = 5,
        CDM = 6,
        SSD = 7,
        Manual = 8
    }
}
