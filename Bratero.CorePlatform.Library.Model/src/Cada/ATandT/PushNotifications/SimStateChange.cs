/*
 * Records a SIM state change: the Iccid, the previous and current state as text, and when the
 * change happened.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class SimStateChange
    {
        public string Iccid { get; set; }
        public string PreviousState { get; set; }
        public string CurrentState { get; set; }
        public DateTime DateChanged { get; set; }
    }
}
