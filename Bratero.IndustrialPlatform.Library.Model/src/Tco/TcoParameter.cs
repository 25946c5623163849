/*
 * Describes one input parameter as a mutable bag of properties: identifiers, value limits and
 * defaults, display flags and response items. Label, Hint and DefaultText are resolved on every
 * read. If their paired resource key is set, the text comes from the TcoResources ResourceManager
 * for the current UI culture. If the key is unset, or the lookup gives null or empty, the stored
 * literal is returned. Instances are built empty and filled by setters, or in one call through the
 * full constructor.
 */
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Tco.Resources;
using System.Collections.Generic;
using System.Text;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoParameter
    {
        public string Id { get; set; }

        /// <summary>
        /// Literal label used as the fallback for Label; only the Label setter writes it.
        /// </summary>
        private string mLabel;
        public string Label
        {
            get
            {
                if (string.IsNullOrEmpty(ResourceKey))
                {
                    return mLabel;
                }
                else
                {
                    // If ResourceKey is set and a resource exists for the current UI culture, that
                    // resource wins over mLabel. The lookup repeats on each read, so a culture
                    // change shows up without resetting the property.
                    string localizedString = TcoResources.ResourceManager.GetString(ResourceKey);

                    // A missing or empty resource falls back to the literal, which may itself be
                    // null.
                    if (string.IsNullOrEmpty(localizedString))
                    {
                        return mLabel;
                    }
                    else
                    {
                        return localizedString;
                    }
                }
            }
            set
            {
                mLabel = value;
            }
        }

        private string mHint;
        public string Hint
        {
            get
            {
                if (string.IsNullOrEmpty(ResourceKeyHint))
                {
                    return mHint;
                }
                else
                {
                    string localizedString = TcoResources.ResourceManager.GetString(ResourceKeyHint);

                    if (string.IsNullOrEmpty(localizedString))
                    {
                        return mHint;
                    }
                    else
                    {
                        return localizedString;
                    }
                }
            }
            set
            {
                mHint = value;
            }
        }

        public string ResourceKeyHint { get; set; }

        public string UsageKey { get; set; }

        public string ResourceKey { get; set; }

        public bool IsVisible { get; set; }
        public InputDataType DataType { get; set; }
        /// <summary>
        /// Null means no value was given, which stays distinct from 0. The limits below are
        /// nullable too and are stored without being compared to each other.
        /// </summary>
        public double? DefaultValue { get; set; }

        public double? HighLimit { get; set; }

        public double? LowLimit { get; set; }
        public bool Required { get; set; }
        public List<ResponseItem> ResponseItems { get; set; }

        public bool HasCurrency { get; set; }

        public LabelStyle LabelStyle { get; set; }

        public bool FullWidth { get; set; }

        public string ReferenceId { get; set; }

        public double? ReferenceValue { get; set; }

        private string mDefaultText;
        public string DefaultText
        {
            get
            {
                if (string.IsNullOrEmpty(ResourceKeyDefaultText))
                {
                    return mDefaultText;
                }
                else
                {
                    string localizedString = TcoResources.ResourceManager.GetString(ResourceKeyDefaultText);

                    if (string.IsNullOrEmpty(localizedString))
                    {
                        return mDefaultText;
                    }
                    else
                    {
                        return localizedString;
                    }
                }
            }
            set
            {
                mDefaultText = value;
            }
        }
        public string ResourceKeyDefaultText { get; set; }
        public string DuplicateParameterId { get; set; }

        /// <summary>
        /// Leaves every property at its type default, so IsVisible and FullWidth start false and
        /// every reference is null until a setter assigns it.
        /// </summary>
        public TcoParameter()
        {
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one sets IsVisible to true by default; the
        /// other optional arguments default to false or null.
        /// </summary>
        public TcoParameter(string id, string label, string hint, string usageKey, string resourceKey, string resourceKeyHint, InputDataType dataType, double? defaultValue, double? highLimit, double? lowLimit, bool required, List<ResponseItem> responseItems, bool hasCurrency, LabelStyle labelStyle, bool isVisible = true, bool fullWidth = false, string referenceId = null, double? referenceValue = null, string defaultText = null, string resourceKeyDefaultText = null, string duplicateParameterId = null)
        {
            Id = id;
            // Assigning Label, Hint and DefaultText only sets the fallback literals, so the
            // resource keys assigned afterwards still take effect on the next read.
            Label = label;
            Hint = hint;
            UsageKey = usageKey;
            ResourceKey = resourceKey;
            ResourceKeyHint = resourceKeyHint;
            DataType = dataType;
            DefaultValue = defaultValue;
            HighLimit = highLimit;
            LowLimit = lowLimit;
            Required = required;
            ResponseItems = responseItems;
            HasCurrency = hasCurrency;
            LabelStyle = labelStyle;
            IsVisible = isVisible;
            FullWidth = fullWidth;
            ReferenceId = referenceId;
            ReferenceValue = referenceValue;
            DefaultText = defaultText;
            ResourceKeyDefaultText = resourceKeyDefaultText;
            DuplicateParameterId = duplicateParameterId;
        }
    }
}
