using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Base interface for SWIP Cooked message
    /// This interface will be used by cooked cloud objects
    /// </summary>
    public interface ICommonCooked : IDisposable
    {
        /// <summary>
        /// Extends IDisposable, so every implementation must provide Dispose.
        /// </summary>
        Guid Id { get; set; }
        Ident Ident { get; set; }
        Meta Meta { get; set; }
        string SchemaVersion { get; set; }
    }
}
