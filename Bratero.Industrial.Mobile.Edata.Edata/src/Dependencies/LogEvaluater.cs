/*
 * Error and event-argument types for an evaluator: an exception that records a zero-based column
 * and reports it one-based, and argument objects carrying a symbol or function name, any
 * parameters, and a settable result and status.
 */
#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public class EvalException : Exception
    {
        public int Column { get; set; }
        public EvalException()
        { }

        public EvalException(string message, int position) : base(message)
        {
            this.Column = position;
        }

        public override string Message
        {
            get
            {
                // Column is stored zero-based, so a position of 4 is shown as "(column 5)".
                return $"{base.Message} (column {this.Column + 1})";
            }
        }

    }

    public class SymbolEventArgs : EventArgs
    {
        public string Name { get; set; }
        public double Result { get; set; }
        public SymbolStatus Status { get; set; }
    }
    public class FunctionEventArgs : EventArgs
    {
        public string Name { get; set; }
        public List<double> Parameters { get; set; }
        public double Result { get; set; }
        public FunctionStatus Status { get; set; }
    }
}
#pragma warning restore 1591
