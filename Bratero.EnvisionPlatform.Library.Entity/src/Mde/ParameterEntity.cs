/*
 * Describes one parameter definition: names and resource keys, category and option-group ids, a
 * data type, flags for where it applies, an optional formula and default unit, and audit fields.
 * Both constructors only store values, and the 23-argument one copies each in declaration order.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Parameter details.
    /// </summary>
    public class ParameterEntity
    {
        public int ParameterId { get; set; }

        public string ParameterName { get; set; }

        public int DataCategoryId { get; set; }

        public bool IsEnabled { get; set; }

        public int CreatedBy { get; set; }

        /// <summary>
        /// System.DateTime and DateTime name the same type here because of the using System
        /// directive.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }

        public bool IsRecommended { get; set; }

        /// <summary>
        /// ParameterSortName and ParameterShortName differ by one letter and are separate
        /// properties.
        /// </summary>
        public string ParameterSortName { get; set; }

        public System.DateTime? ModifiedOn { get; set; }

        public string UsageKey { get; set; }

        public short? StuiTypeId { get; set; }

        public string ParameterShortName { get; set; }

        public string AvailableParameterResourceKey { get; set; }

        public string SelectedParameterResourceKey { get; set; }

        public string ParameterDisplayResourceKey { get; set; }

        public string ShortDisplayResourceKey { get; set; }

        /// <summary>
        /// The three applicability flags are nullable bools, so each has three states. Null is not
        /// the same as false, so read them with a null check or GetValueOrDefault.
        /// </summary>
        public bool? IsLocationParameter { get; set; }

        public bool? IsUnitOpParameter { get; set; }

        public bool? IsSamplePointParameter { get; set; }

        /// <summary>
        /// Kept as text; nothing in this class parses or evaluates it.
        /// </summary>
        public string Formula { get; set; }

        /// <summary>
        /// Nullable, while DataType and OptionGroupId below are plain ints that read 0 when not
        /// set.
        /// </summary>
        public int? DefaultUomId { get; set; }

        public int DataType { get; set; }

        public int OptionGroupId { get; set; }

        public ParameterEntity()
        {
        }

        /// <summary>
        /// Adjacent parameters share types in several runs: five strings from parameterShortName to
        /// shortDisplayResourceKey, three bool? flags, and two ints at the end. Swapped arguments
        /// still compile, so check the order or use named arguments.
        /// </summary>
        public ParameterEntity(int parameterId, string parameterName, int dataCategoryId, bool isEnabled, int createdBy, System.DateTime createdOn, bool isRecommended, string parameterSortName, System.DateTime? modifiedOn, string usageKey, short? stuiTypeId, string parameterShortName, string availableParameterResourceKey, string selectedParameterResourceKey, string parameterDisplayResourceKey, string shortDisplayResourceKey, bool? isLocationParameter, bool? isUnitOpParameter, bool? isSamplePointParameter, string formula, int? defaultUomId, int dataType, int optionGroupId)
        {
            ParameterId = parameterId;
            ParameterName = parameterName;
            DataCategoryId = dataCategoryId;
            IsEnabled = isEnabled;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            IsRecommended = isRecommended;
            ParameterSortName = parameterSortName;
            ModifiedOn = modifiedOn;
            UsageKey = usageKey;
            StuiTypeId = stuiTypeId;
            ParameterShortName = parameterShortName;
            AvailableParameterResourceKey = availableParameterResourceKey;
            SelectedParameterResourceKey = selectedParameterResourceKey;
            ParameterDisplayResourceKey = parameterDisplayResourceKey;
            ShortDisplayResourceKey = shortDisplayResourceKey;
            IsLocationParameter = isLocationParameter;
            IsUnitOpParameter = isUnitOpParameter;
            IsSamplePointParameter = isSamplePointParameter;
            Formula = formula;
            DefaultUomId = defaultUomId;
            DataType = dataType;
            OptionGroupId = optionGroupId;
        }
    }
}
