/*
 * Exposes pipeline control values as typed properties over the key-value store inherited from
 * IngressProperties, and implements IRecipeIngressProperties. Each property reads through GetValue
 * or GetInt and writes through SetValue under a string key, and the class keeps no fields of its
 * own, so all state lives in the base store. Eight properties build their key by joining
 * PlatformArea.IC3 and a PlatformProperty member with a dot. ShipTo, SoldTo, System,
 * ControllerPlatform, DataCollectorGuid and UniversalType use the PlatformProperty member alone.
 * Several property names differ from the key they use, so the key, not the name, decides where a
 * value is stored.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;

using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class FormatPipelineControlProperties : IngressProperties, IRecipeIngressProperties
    {
        /// <summary>
        /// Each constructor only forwards its arguments to the IngressProperties constructor of the
        /// same shape. The overloads differ only in whether the attached and copied dictionaries
        /// hold object or string values, and skipEmpty defaults to false.
        /// </summary>
        public FormatPipelineControlProperties() : base() { }

        public FormatPipelineControlProperties(IDictionary<string, object> attachTo) : base(attachTo) { }
        public FormatPipelineControlProperties(IDictionary<string, string> attachTo) : base(attachTo) { }

        /// <summary>
        /// copyFrom may be another IngressProperties or a dictionary; the base class decides how
        /// entries are copied and what skipEmpty leaves out.
        /// </summary>
        public FormatPipelineControlProperties(
            IDictionary<string, object> attachTo,
            IngressProperties copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }

        public FormatPipelineControlProperties(
            IDictionary<string, string> attachTo,
            IngressProperties copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }

        public FormatPipelineControlProperties(
            IDictionary<string, object> attachTo,
            IDictionary<string, object> copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }

        public FormatPipelineControlProperties(
            IDictionary<string, string> attachTo,
            IDictionary<string, object> copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }

        public FormatPipelineControlProperties(
            IDictionary<string, object> attachTo,
            IDictionary<string, string> copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }

        public FormatPipelineControlProperties(
            IDictionary<string, string> attachTo,
            IDictionary<string, string> copyFrom,
            bool skipEmpty = false
        ) : base(attachTo, copyFrom, skipEmpty) { }


        // Platform

        public string Recipe
        {
            // Reads the IC3 Subscription key. The setter passes value as it is, without calling
            // ToString.
            get
            {
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.Subscription }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.Subscription }", value);
            }
        }

        public int CurrentStep
        {
            // Reads the IC3 RecipeName key and parses it with Int32.Parse, which throws if the
            // stored text is not an integer. The setter writes value.ToString(), so CurrentStep =
            // 3 stores "3" and reads back as 3.
            get
            {
                return Int32.Parse(GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.RecipeName }"));
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.RecipeName }", value.ToString());
            }
        }

        /// <summary>
        /// Despite sharing its name with the DataSourceContextIngestion class, this is a plain
        /// string stored under the IC3 DepreciatedProperty key.
        /// </summary>
        public string DataSourceContextIngestion
        {
            get
            {
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.DepreciatedProperty }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.DepreciatedProperty }", value.ToString());
            }
        }

        /// <summary>
        /// Routing is kept under the IC3 IsRecipeStart key, and RetryTiming below is kept under the
        /// IC3 IsRecipeEnd key.
        /// </summary>
        public string Routing
        {
            get
            {
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.IsRecipeStart }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.IsRecipeStart }", value.ToString());
            }
        }

        public string RetryTiming
        {
            get
            {
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.IsRecipeEnd }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.IsRecipeEnd }", value.ToString());
            }
        }

        public string ShipTo
        {
            get
            {
                // There is no area prefix here, so the key is the PlatformProperty member text
                // alone.
                return GetValue($"{ PlatformProperty.ShipTo }");
            }
            set
            {
                SetValue($"{ PlatformProperty.ShipTo }", value.ToString());
            }
        }

        public string SoldTo
        {
            get
            {
                return GetValue($"{ PlatformProperty.SoldTo }");
            }
            set
            {
                SetValue($"{ PlatformProperty.SoldTo }", value.ToString());
            }
        }

        public string System
        {
            get
            {
                // Stored under the LocalTimeTz key.
                return GetValue($"{ PlatformProperty.LocalTimeTz }");
            }
            set
            {
                SetValue($"{ PlatformProperty.LocalTimeTz }", value.ToString());
            }
        }

        public int ResubmitAttemptCount
        {
            get
            {
                // Reads through GetInt rather than Int32.Parse, so unlike CurrentStep, the base
                // class decides how a missing or non-numeric value is handled.
                return GetInt($"{ PlatformArea.IC3 }.{ PlatformProperty.ResubmitAttemptCount }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.ResubmitAttemptCount }", value.ToString());
            }
        }

        public string ControllerPlatform
        {
            get
            {
                return GetValue($"{ PlatformProperty.ControllerPlatform }");
            }
            set
            {
                SetValue($"{ PlatformProperty.ControllerPlatform }", value.ToString());
            }
        }

        public string DataCollectorGuid
        {
            get
            {
                return GetValue($"{ PlatformProperty.DataCollectorGuid }");
            }
            set
            {
                SetValue($"{ PlatformProperty.DataCollectorGuid }", value.ToString());
            }
        }

        public string UniversalType
        {
            get
            {
                // Stored under the UniversalIdField key.
                return GetValue($"{ PlatformProperty.UniversalIdField }");
            }
            set
            {
                SetValue($"{ PlatformProperty.UniversalIdField }", value.ToString());
            }
        }

        public string LimsFileMessage
        {
            get
            {
                // Kept under the IC3 LimsTableRawMessage key; like Recipe, its setter stores value
                // without calling ToString.
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.LimsTableRawMessage }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.LimsTableRawMessage }", value);
            }
        }

        public string EquipmentContextIngestion
        {
            get
            {
                // A string stored under the IC3 ActionValue key.
                return GetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.ActionValue }");
            }
            set
            {
                SetValue($"{ PlatformArea.IC3 }.{ PlatformProperty.ActionValue }", value.ToString());
            }
        }

    }
}
