/*
 * Exposes the recipe name, current step and resubmit count as typed properties over the
 * string-keyed values held by the IngressProperties base. The constructors only forward to the
 * base: one takes no dictionary, others attach to an existing dictionary of object or string
 * values, and the rest also copy from another IngressProperties or dictionary, passing skipEmpty
 * along. Each property reads and writes one key, built by joining the action area and a property
 * name with a dot, so any other holder of the same dictionary sees the same values.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Base.Telemetry;
using System.Collections.Generic;
using System;

namespace Bratero.Industrial.Library.Model.Telemetry.Cooked
{
    public class StoragePipelineControlProperties : IngressProperties, Bratero.CorePlatform.Library.Model.Telemetry.Cooked.IRecipeIngressProperties
    {

        public StoragePipelineControlProperties() : base()
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, object> attachTo)
            : base(attachTo)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, string> attachTo)
            : base(attachTo)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
           : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
           : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
          : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
           : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
          : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public StoragePipelineControlProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
  : base(attachTo, copyFrom, skipEmpty)
        {
        }

        public string Recipe
        {
            get { return GetValue($"{PlatformArea.Action}.{PlatformProperty.Name}"); }
            set { SetValue($"{PlatformArea.Action}.{PlatformProperty.Name}", value); }
        }

        public int CurrentStep
        {
            // Int32.Parse throws when the stored text is null or not an integer, so read this only
            // after the step has been set; a stored "3" gives 3.
            get { return Int32.Parse(GetValue($"{PlatformArea.Action}.{PlatformProperty.StepID}")); }
            set { SetValue($"{PlatformArea.Action}.{PlatformProperty.StepID}", value.ToString()); }
        }

        public int ResubmitAttemptCount
        {
            // Read through GetInt rather than Int32.Parse, so a missing count is handled as the
            // base defines instead of by the parse rules above.
            get { return GetInt($"{PlatformArea.Action}.{PlatformProperty.ResubmitAttemptCount}"); }
            set { SetValue($"{PlatformArea.Action}.{PlatformProperty.ResubmitAttemptCount}", value.ToString()); }
        }

    }
}
