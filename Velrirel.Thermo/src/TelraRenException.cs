/*
 * Defines an exception type whose constructors only pass their arguments on to the matching
 * Exception constructors.
 */
namespace Velrirel.Thermo
{
    using System;

    public class TelraRenException:Exception{
        public TelraRenException():base(){
        }
        public TelraRenException(string msg):base(msg){
        }
        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public TelraRenException(string msg,Exception innerException):base(msg,innerException){
        }
    }
}
