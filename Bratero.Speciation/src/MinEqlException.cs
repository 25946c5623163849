/*
 * An exception for speciation and MinEql errors that carries a set of internal string constants
 * and builds an extended message. GetMessageExt starts from the base message and adds one line for
 * each entry in the Data dictionary.
 */
using System;

namespace Bratero.Speciation {
    /// <summary>
    /// Exception handler for Errors specific to Speciation and MinEql
    /// </summary>
    public class MinEqlException : Exception {
        #region | Constants |

        /// <summary>
        /// Internal short labels that code in this assembly can use, for example as Data keys;
        /// GetMessageExt prints whatever keys Data holds, whether or not they are these.
        /// </summary>
        internal const string ErrSampleAlk = "sampleAlk";
        internal const string ErrSamplepH = "samplePH";


        internal const string ErrValue = "ErrValue";
        internal const string ErrLimitLow = "LimitLow";
        internal const string ErrLimitHigh = "LimitHigh";
        internal const string ErrCompId = "CompID";
        internal const string ErrTemp = "TempC";
        internal const string ErrNN = "NN";
        internal const string ErrNNN = "NNN";
        internal const string ErrIADXT = "Iadxt";
        internal const string ErrIDX = "idx";
        internal const string ErrIDY = "idy";
        internal const string ErrC = "C";
        internal const string ErrT = "T";
        internal const string ErrX = "X";
        internal const string ErrY = "Y";
        internal const string ErrGk = "Gk";
        internal const string ErrGk0 = "Gk0";
        internal const string ErrGktc = "Gktc";
        internal const string ErrComponents = "Comp";
        internal const string ErrSpeciesMod = "Mods";

        #endregion

        #region | Constructors |

        /// <summary>
        /// The parameterless constructor passes a fixed default text to the message constructor.
        /// </summary>
        public MinEqlException() : this("Unspecified VelrirelMinEqlException") { }
        public MinEqlException(string msg) : base(msg) { }
        public MinEqlException(string msg, Exception innerException) : base(msg, innerException) { }

        #endregion

        #region | Methods |

        /// <summary>
        /// Returns the basic exception message followed by all the additional data available.
        /// </summary>
        public string GetMessageExt() {
            string retMsg;
            retMsg = base.Message;
            // When Data is empty, the plain message is returned unchanged.
            if (base.Data.Count > 0) {
                object entry;
                // The foreach casts each key to string, so every Data key must be a string or the
                // loop throws InvalidCastException.
                foreach (string key in base.Data.Keys) {
                    entry = base.Data[key];
                    if (entry != null) {
                        // An array's ToString gives only its type name, so its length is added; an
                        // int array of three items prints "key : System.Int32[] ct: 3".
                        if (entry is System.Array) {
                            Array arry;
                            arry = (Array)entry;
                            retMsg += Environment.NewLine + String.Format("{0} : {1} ct: {2}", key, base.Data[key].ToString(), arry.Length.ToString());
                        } else {
                            retMsg += Environment.NewLine + String.Format("{0} : {1}", key, entry.ToString());
                        }
                    } else {
                        // Null entries are written out as "null" rather than skipped.
                        retMsg += Environment.NewLine + String.Format("{0} : null", key);
                    }
                }
            }
            return retMsg;
        }

        #endregion

    }
}
