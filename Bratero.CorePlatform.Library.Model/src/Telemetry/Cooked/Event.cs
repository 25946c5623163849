/*
 * Groups a list of IEvent values under one EventDate; the list is null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public  class Event
    {
        public DateTime EventDate { get; set; }
        public IList<IEvent> EventValues { get; set; }
    }
}
