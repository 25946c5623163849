using System;

namespace Bratero.IndustrialApps.Edata.Dependencies {
    /**
   *  <summary>
   *  Exception for formula evaluation errors. Contains an indicator to
   *     denote the column where the error occurred.
   *  </summary>
   */
    public class EvalException : Exception {
        /** <summary> The position in the line, in columns. </summary> */
        public int Column { get; set; }
        /** <summary> Default constructor. </summary> */
        public EvalException() : base() { }

        /** 
       *  <summary> Constructor which sets the message and column </summary> 
       *  <param name="message"> The message. </param>
       *  <param name="position"> The input position in the line, in columns. </param>
       */
        public EvalException(String message, int position) : base(message) {
            // Column is zero-based; Message adds one when showing it.
            Column = position;
        }

        /**
       *  Override the message to incorporate the column number.
       *  <returns> The message, with column number. </returns>
       */
        public override string Message {
            get {
                // Column 0 is shown as "column 1". The default constructor leaves Column at 0, so
                // its message also says column 1.
                return String.Format("{0} (column {1})", base.Message, Column + 1);
            }
        }
    }
}
