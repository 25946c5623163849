using System;
using System.Collections.Generic;

namespace Bratero.IndustrialApps.Edata.Dependencies {
    /// <summary>
    /// The handler sets Status, and NO_FUNCTION tells the evaluator that this handler does not know
    /// the name.
    /// </summary>
    public enum FunctionStatus { SET_VALUE, NO_FUNCTION, ERROR };

    /// <summary>
    /// Defines event arguments for evaluating a function during formula evaluation.
    /// </summary>
    public class FunctionEventArgs : EventArgs {
        public string Name { get; set; }
        public List<double> Parameters { get; set; }
        public double Result { get; set; }
        public FunctionStatus Status { get; set; }
    }
}
