using System;

namespace Velrirel.Steam
{
   /// <summary>
   /// A VelrirelSteam exception.
   /// </summary>
   public class GalroRiaException : Exception
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaException" /> class.
      /// </summary>
      public GalroRiaException() : base() { }
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaException" /> class.
      /// </summary>
      /// <param name="msg">string</param>
      public GalroRiaException(string msg) : base(msg) { }
      /// <summary>
      /// Initializes a new instance of the <see cref="GalroRiaException" /> class.
      /// </summary>
      /// <param name="msg">string</param>
      /// <param name="innerException">Exception</param>
      public GalroRiaException(string msg, Exception innerException) : base(msg, innerException) { }
   }
}
