/*
 * Pairs a context type number with per-context-point subscriber maps; the list has no initializer,
 * so it starts null.
 */
using Bratero.CorePlatform.Library.Model.Notifications;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class AdvisoryContextUserMap
    {
        public Int32 ContextType { get; set; }
        public List<ContextUserMap> ContextUserMap { get; set; }
    }
}
