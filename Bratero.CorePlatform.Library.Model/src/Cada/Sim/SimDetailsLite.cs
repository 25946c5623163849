/*
 * Minimal SIM view: an Iccid and an optional activation date, both set by the only constructor.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class SimDetailsLite
    {
         public string Iccid { get; set; }
         public DateTime? ActivationDate { get; set; }

         public SimDetailsLite(string iccid, DateTime? activationDate)
         {
             Iccid = iccid;
             ActivationDate = activationDate;
         }
    }
}
