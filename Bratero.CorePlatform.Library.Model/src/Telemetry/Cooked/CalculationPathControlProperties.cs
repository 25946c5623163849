/*
 * Gives typed access to recipe-step control values kept in the key-value store inherited from
 * IngressProperties. Every constructor forwards its arguments unchanged to the matching base
 * constructor, so the base handles the store and any copy source. Each property reads with
 * GetValue or GetInt and writes a string with SetValue under a fixed key. All keys but one join
 * PlatformArea.General and a PlatformProperty member with a dot.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CalculationPathControlProperties :
        IngressProperties
    {
        public CalculationPathControlProperties()
            : base() { }

        public CalculationPathControlProperties(IDictionary<string, object> attachTo)
            : base(attachTo) { }

        public CalculationPathControlProperties(IDictionary<string, string> attachTo)
            : base(attachTo) { }

        /// <summary>
        /// The overloads cover each pairing of an object- or string-valued dictionary for the store
        /// with an IngressProperties or dictionary copy source, and skipEmpty is passed to the base
        /// as given.
        /// </summary>
        public CalculationPathControlProperties(IDictionary<string, object> attachTo,
            IngressProperties copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CalculationPathControlProperties(IDictionary<string, string> attachTo,
            IngressProperties copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CalculationPathControlProperties(IDictionary<string, object> attachTo,
            IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CalculationPathControlProperties(IDictionary<string, string> attachTo,
            IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CalculationPathControlProperties(IDictionary<string, object> attachTo,
                    IDictionary<string, string> copyFrom, bool skipEmpty = false)
                    : base(attachTo, copyFrom, skipEmpty) { }

        public CalculationPathControlProperties(IDictionary<string, string> attachTo,
            IDictionary<string, string> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        /// <summary>
        /// The recipe is read and written under the General Name key, not under a recipe-specific
        /// key.
        /// </summary>
        public string Recipe
        {
            get
            {
                return GetValue(
                    $"{PlatformArea.General}.{PlatformProperty.Name}");
            }
            set
            {
                SetValue(
                    $"{PlatformArea.General}.{PlatformProperty.Name}",
                    value);
            }
        }

        public int CurrentStep
        {
            get
            {
                // int.Parse throws for a null, empty or non-numeric stored value, so the step must
                // be set before it is read; ResubmitAttemptCount reads through GetInt instead.
                return int.Parse(GetValue(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeCurrentStep}"));
            }
            set
            {
                SetValue(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeCurrentStep}",
                    value.ToString());
            }
        }

        public PlatformServiceType? ServiceType
        {
            get
            {
                return GetValue<PlatformServiceType>(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeSubSystemType}");
            }
            set
            {
                // A null value is stored as an empty string, because Nullable.ToString returns one
                // when there is no value; otherwise the enum member name is stored.
                SetValue(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeSubSystemType}",
                    value.ToString());
            }
        }

        public string RecipeStepName
        {
            get
            {
                return GetValue(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeStepName}");
            }
            set
            {
                SetValue(
                    $"{PlatformArea.General}.{PlatformProperty.RecipeStepName}",
                    value);
            }
        }

        /// <summary>
        /// The count is kept under the IncrementOperations key as text, so 3 is stored as "3".
        /// </summary>
        public int ResubmitAttemptCount
        {
            get
            {
                return GetInt(
                    $"{PlatformArea.General}.{PlatformProperty.IncrementOperations}");
            }
            set
            {
                SetValue(
                    $"{PlatformArea.General}.{PlatformProperty.IncrementOperations}",
                    value.ToString());
            }
        }

        public int NotificationRequired
        {
            get
            {
                // Unlike the other keys, this one is the bare PlatformProperty name with no
                // General area prefix.
                return GetInt($"{PlatformProperty.NotificationRequired}");
            }
            set
            {
                SetValue($"{PlatformProperty.NotificationRequired}", value.ToString());
            }
        }
    }
}
