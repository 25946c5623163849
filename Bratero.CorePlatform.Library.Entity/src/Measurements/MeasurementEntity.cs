/*
 * Holds the full record of one measurement. It extends the lighter measurement type with naming,
 * unit-label, resource, audit and currency fields. Each constructor overload passes the identity
 * fields (id, name, unit-or-species text, type id, context flag) to the base constructor, then
 * assigns the rest here, including the base's OptionGroupId. The overloads differ only in whether
 * they take resourceName and hasCurrency, and any of these an overload does not take stays null.
 * None of the overloads sets StuiId, so it stays null unless assigned later.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;
using System;

namespace Bratero.CorePlatform.Library.Entity.Measurements;

public class MeasurementEntity : MeasurementLiteEntity
{
    public string ImmutableName { get; set; }
    public string Description { get; set; }
    public Int64? RelatedMeasurementId { get; set; }
    public string UnitLabel { get; set; }

    public UnitLabelPositionType? UnitLabelPositionTypeId { get; set; }

    /// <summary>
    /// Enum ToString gives the member name for a defined value and the digits for an undefined one.
    /// For example, a stored 7 with no member 7 gives "7". The result is null when no position is
    /// set.
    /// </summary>
    public string UnitLabelPositionTypePrettyName => UnitLabelPositionTypeId?.ToString();
    /// <summary>
    /// This declaration hides the base class's ResourceName rather than overriding it. Assignments
    /// made here reach only this property, and code holding a MeasurementLiteEntity reference reads
    /// the base one. Unlike the base property, this one carries no JsonIgnore attribute.
    /// </summary>
    public string ResourceName { get; set; }
    public long CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
    public long ModifiedBy { get; set; }
    public DateTime ModifiedOn { get; set; }
    public bool? HasCurrency { get; set; }
    /// <summary>
    /// Leaves every property at its default, so an instance can be filled by an object initializer
    /// or by a serializer that sets properties one by one.
    /// </summary>
    public MeasurementEntity()
    {

    }
    public MeasurementEntity(long measurementId, string measurementName, string immutableName, string velrirelNumericsUnitOrSpecies, string description, short? stuiTypeId, long? relatedMeasurementId, string unitLabel, int? unitLabelPositionTypeId, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, needsMeasurementContext)
    {
        this.ImmutableName = immutableName;
        this.Description = description;
        this.RelatedMeasurementId = relatedMeasurementId;
        this.UnitLabel = unitLabel;
        // A null id stays null; any other integer is cast as it is, with no check that it names a
        // defined UnitLabelPositionType member.
        this.UnitLabelPositionTypeId = unitLabelPositionTypeId != null ? (UnitLabelPositionType?)unitLabelPositionTypeId : null;
        this.OptionGroupId = optionGroupId;
        this.CreatedBy = createdBy;
        this.CreatedOn = createdOn;
        this.ModifiedBy = modifiedBy;
        this.ModifiedOn = modifiedOn;

    }

    /// <summary>
    /// Same as the previous overload plus resourceName, which sits between unitLabelPositionTypeId
    /// and optionGroupId, so every later argument moves one place. The two 16-parameter overloads
    /// are told apart by the type in that slot: string here, int? in the hasCurrency overload.
    /// </summary>
    public MeasurementEntity(long measurementId, string measurementName, string immutableName, string velrirelNumericsUnitOrSpecies, string description, short? stuiTypeId, long? relatedMeasurementId, string unitLabel, int? unitLabelPositionTypeId, string resourceName, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, needsMeasurementContext)
    {
        this.ImmutableName = immutableName;
        this.Description = description;
        this.RelatedMeasurementId = relatedMeasurementId;
        this.UnitLabel = unitLabel;
        this.UnitLabelPositionTypeId = unitLabelPositionTypeId != null ? (UnitLabelPositionType?)unitLabelPositionTypeId : null;
        this.ResourceName = resourceName;
        this.OptionGroupId = optionGroupId;
        this.CreatedBy = createdBy;
        this.CreatedOn = createdOn;
        this.ModifiedBy = modifiedBy;
        this.ModifiedOn = modifiedOn;
    }

    public MeasurementEntity(long measurementId, string measurementName, string immutableName, string velrirelNumericsUnitOrSpecies, string description, short? stuiTypeId, long? relatedMeasurementId, string unitLabel, int? unitLabelPositionTypeId, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool? hasCurrency) : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, needsMeasurementContext)
    {
        this.ImmutableName = immutableName;
        this.Description = description;
        this.RelatedMeasurementId = relatedMeasurementId;
        this.UnitLabel = unitLabel;
        this.UnitLabelPositionTypeId = unitLabelPositionTypeId != null ? (UnitLabelPositionType?)unitLabelPositionTypeId : null;
        this.OptionGroupId = optionGroupId;
        this.CreatedBy = createdBy;
        this.CreatedOn = createdOn;
        this.ModifiedBy = modifiedBy;
        this.ModifiedOn = modifiedOn;
        this.HasCurrency = hasCurrency;

    }

    /// <summary>
    /// Takes both resourceName and hasCurrency, so it is the only overload that assigns every
    /// settable property declared in this class.
    /// </summary>
    public MeasurementEntity(long measurementId, string measurementName, string immutableName, string velrirelNumericsUnitOrSpecies, string description, short? stuiTypeId, long? relatedMeasurementId, string unitLabel, int? unitLabelPositionTypeId, string resourceName, int? optionGroupId, bool needsMeasurementContext, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool? hasCurrency) : base(measurementId, measurementName, velrirelNumericsUnitOrSpecies, stuiTypeId, needsMeasurementContext)
    {
        this.ImmutableName = immutableName;
        this.Description = description;
        this.RelatedMeasurementId = relatedMeasurementId;
        this.UnitLabel = unitLabel;
        this.UnitLabelPositionTypeId = unitLabelPositionTypeId != null ? (UnitLabelPositionType?)unitLabelPositionTypeId : null;
        this.ResourceName = resourceName;
        this.OptionGroupId = optionGroupId;
        this.CreatedBy = createdBy;
        this.CreatedOn = createdOn;
        this.ModifiedBy = modifiedBy;
        this.ModifiedOn = modifiedOn;
        this.HasCurrency = hasCurrency;
    }
}
