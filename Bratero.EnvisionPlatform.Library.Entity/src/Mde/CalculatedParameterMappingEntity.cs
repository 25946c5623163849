
/*
 * Holds one mapping row for a calculated parameter: the MdeParameterId it belongs to, an optional
 * MappedParameterId, a variable name, two enable flags, data category and unit ids with text, and
 * three nullable flags. It has no behaviour; the twelve-argument constructor copies each argument
 * into the property of the same name.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding CalculatedParameterMapping details.
    /// </summary>
    public class CalculatedParameterMappingEntity
    {
        public int MdeParameterId { get; set; }

        /// <summary>
        /// MappedParameterId is nullable, so a row can carry no mapped parameter, and code that
        /// reads it has to handle null.
        /// </summary>
        public int? MappedParameterId { get; set; }

        public string VariableName { get; set; }

        public bool EnableMappedParameter { get; set; }

        public bool EnablesampleLocation { get; set; }

        public int DataCategoryId { get; set; }

        public int UomId { get; set; }

        public string Description { get; set; }

        public string Uom { get; set; }

        /// <summary>
        /// The three IfParentIs flags are bool?, so each has a third, unset state besides true and
        /// false.
        /// </summary>
        public bool? IfParentIsLocationUseSameSL { get; set; }

        public bool? IfParentIsUnitOpUseSameSL { get; set; }

        public bool? IfParentIsStreamUseSameSL { get; set; }

        /// <summary>
        /// The empty constructor leaves the ids at 0, the two enable flags false, the strings null
        /// and the three nullable flags null.
        /// </summary>
        public CalculatedParameterMappingEntity()
        {
        }

        /// <summary>
        /// The arguments follow the property order. Neighbouring arguments often share a type (two
        /// bools, two ints, two strings, three bool?), so swapping them still compiles and callers
        /// must keep the order.
        /// </summary>
        public CalculatedParameterMappingEntity(int mdeParameterId, int? mappedParameterId, string variableName, bool enableMappedParameter, bool enablesampleLocation, int dataCategoryId, int uomId, string description, string uom, bool? ifParentIsLocationUseSameSL, bool? ifParentIsUnitOpUseSameSL, bool? ifParentIsStreamUseSameSL)
        {
            MdeParameterId = mdeParameterId;
            MappedParameterId = mappedParameterId;
            VariableName = variableName;
            EnableMappedParameter = enableMappedParameter;
            EnablesampleLocation = enablesampleLocation;
            DataCategoryId = dataCategoryId;
            UomId = uomId;
            Description = description;
            Uom = uom;
            IfParentIsLocationUseSameSL = ifParentIsLocationUseSameSL;
            IfParentIsUnitOpUseSameSL = ifParentIsUnitOpUseSameSL;
            IfParentIsStreamUseSameSL = ifParentIsStreamUseSameSL;
        }
    }
}
