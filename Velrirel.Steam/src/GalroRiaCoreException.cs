using System;

namespace Velrirel.Steam
{
   /// <summary>
   /// Exception raised by the steam calculation core.
   /// </summary>
   public class GalroRiaCoreException : GalroRiaException
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaCoreException"/> class.
      /// </summary>
      public GalroRiaCoreException() : base() { }
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaCoreException"/> class.
      /// </summary>
      /// <param name="msg">string.</param>
      public GalroRiaCoreException(string msg) : base(msg) { }
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaCoreException"/> class.
      /// </summary>
      /// <param name="msg">string</param>
      /// <param name="innerException">Exception</param>
      public GalroRiaCoreException(string msg, Exception innerException) : base(msg, innerException) { }
   }
}
