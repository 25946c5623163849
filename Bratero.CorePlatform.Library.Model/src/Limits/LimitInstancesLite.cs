namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// This class is used as entity for limit instances at lite level.
/// </summary>
public class LimitInstancesLite
{
    public long  ContextPointId {
        get;
        set;
    }

        public int  DocumentSubTypeId {
            get;
            set;
        }

    /// <summary>
    /// Null until assigned. LimitInstances declares its own Limits, which hides this one.
    /// </summary>
    public List<LimitLite> Limits {
        get;
        set;
    }
}
