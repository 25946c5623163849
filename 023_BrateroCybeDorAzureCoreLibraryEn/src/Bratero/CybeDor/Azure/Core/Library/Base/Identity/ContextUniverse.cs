namespace Bratero.CybeDor.Azure.Core.Library.Base.Identity
{
    /// <summary>
    /// Address space that a context id belongs to. Controller, Tank and Condenser keep the numbers
    /// of the CorePlatform ContextUniverse (Bratero.CorePlatform.Library.Base.Identity), so stored
    /// numbers mean the same there; Collector and Transmitter, which that enum lacks, follow after
    /// its last member (12).
    /// </summary>
    public enum ContextUniverse
    {
        Controller = 1,
        Tank = 3,
        Condenser = 10,
        Collector = 13,
        Transmitter = 14
    }
}
