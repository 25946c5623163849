using System;

namespace Bratero.IndustrialApps.Edata.Dependencies {
    /// <summary>
    /// The event handler sets Status, and Result is read only when Status is SET_VALUE.
    /// </summary>
    public enum SymbolStatus { SET_VALUE, NO_VALUE, ERROR };

    /// <summary>
    /// Defines event arguments for resolving a symbol during formula evaluation.
    /// </summary>
    public class SymbolEventArgs : EventArgs {
        public string Name { get; set; }
        public double Result { get; set; }
        public SymbolStatus Status { get; set; }
    }
}
