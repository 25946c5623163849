/*
 * Carries the ids that pair a source measurement instance with a target one, together with the
 * data source, incoming tag and unit, time window and flags used for measurement correction. The
 * three constructors fill different subsets of these. The first sets the source and target ids and
 * the tag data, and the second does the same plus the two replace flags. The third maps a new and
 * an old data source onto the same Source and Target properties. Members a constructor leaves out
 * keep their defaults: 0, null, false or DateTime.MinValue.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementCorrection
{
  public class MeasurementInstanceDetails
  {
    public int Id { get; set; }

    public string SerialNumber { get; set; }

    #region New properties

    public long DataSourceContextPointId { get; set; }


    /// <summary>
    /// Set only by the serial-number constructor; the other constructors leave it 0.
    /// </summary>
    public long OldDSContextPointId { get; set; }

    public string ContextPointSubType { get; set; }

    public long SourceMeasurementInstanceId { get; set; }

    public long SourceMeasureId { get; set; }

    public long SourceInstanceId { get; set; }

    public int? SourceStuiId { get; set; }

    public int? SourceStuiTypeId { get; set; }

    public string IncomingTag { get; set; }

    /// <summary>
    /// Every constructor leaves this null; the serial-number constructor writes the new incoming
    /// instance id into IncomingTag instead.
    /// </summary>
    public string NewIncomingInstanceId { get; set; }

    public string OldIncomingInstanceId { get; set; }

    public long TargetMeasurementInstanceId { get; set; }

    public long TargetMeasureId { get; set; }

    public long TargetInstanceId { get; set; }

    public int? TargetStuiId { get; set; }

    public int? TargetStuiTypeId { get; set; }
    public string IncomingUnit { get; set; }

    /// <summary>
    /// No constructor sets StartOn or EndBefore, so both stay DateTime.MinValue until assigned.
    /// </summary>
    public DateTime StartOn { get; set; }

    public DateTime EndBefore { get; set; }
    public string SourceIdentifier { get; set; }
    public bool EdataMeasurementCorrection { get; set; }
    /// <summary>
    /// Only the nineteen-argument constructor sets the two replace flags; the others leave both
    /// false.
    /// </summary>
    public bool Replace0TO1Flag { get; set; }
    public bool Replace1TO0Flag { get; set; }

    /// <summary>
    /// Leaves SerialNumber, OldDSContextPointId, OldIncomingInstanceId and the replace flags at
    /// their defaults.
    /// </summary>
    public MeasurementInstanceDetails(int id, long dataSourceContextPointId, string contextPointSubType, long sourceMeasurementInstanceId, long sourceMeasureId, long sourceInstanceId, int? sourceStuiId,
        int? sourceStuiTypeId, long targetMeasurementInstanceId, long targetMeasureId, long targetInstanceId, int? targetStuiId, int? targetStuiTypeId, string incomingTag, string incomingUnit, string sourceIdentifier, bool edataMeasurementCorrection)
    {
      this.Id = id;
      this.DataSourceContextPointId = dataSourceContextPointId;
      this.ContextPointSubType = contextPointSubType;
      this.SourceMeasurementInstanceId = sourceMeasurementInstanceId;
      this.SourceMeasureId = sourceMeasureId;
      this.SourceInstanceId = sourceInstanceId;
      this.SourceStuiId = sourceStuiId;
      this.SourceStuiTypeId = sourceStuiTypeId;
      TargetMeasurementInstanceId = targetMeasurementInstanceId;
      TargetMeasureId = targetMeasureId;
      TargetInstanceId = targetInstanceId;
      TargetStuiId = targetStuiId;
      TargetStuiTypeId = targetStuiTypeId;
      IncomingTag = incomingTag;
      IncomingUnit = incomingUnit;
      this.SourceIdentifier = sourceIdentifier;
      this.EdataMeasurementCorrection = edataMeasurementCorrection;
    }


    /// <summary>
    /// Repeats every assignment of the constructor above before setting the replace flags, so a
    /// field added to one needs adding to the other.
    /// </summary>
    public MeasurementInstanceDetails(int id, long dataSourceContextPointId, string contextPointSubType, long sourceMeasurementInstanceId, long sourceMeasureId, long sourceInstanceId, int? sourceStuiId,
       int? sourceStuiTypeId, long targetMeasurementInstanceId, long targetMeasureId, long targetInstanceId, int? targetStuiId, int? targetStuiTypeId, string incomingTag, string incomingUnit, string sourceIdentifier, bool edataMeasurementCorrection, bool replace0TO1Flag, bool replace1TO0Flag)
    {
      this.Id = id;
      this.DataSourceContextPointId = dataSourceContextPointId;
      this.ContextPointSubType = contextPointSubType;
      this.SourceMeasurementInstanceId = sourceMeasurementInstanceId;
      this.SourceMeasureId = sourceMeasureId;
      this.SourceInstanceId = sourceInstanceId;
      this.SourceStuiId = sourceStuiId;
      this.SourceStuiTypeId = sourceStuiTypeId;
      TargetMeasurementInstanceId = targetMeasurementInstanceId;
      TargetMeasureId = targetMeasureId;
      TargetInstanceId = targetInstanceId;
      TargetStuiId = targetStuiId;
      TargetStuiTypeId = targetStuiTypeId;
      IncomingTag = incomingTag;
      IncomingUnit = incomingUnit;
      this.SourceIdentifier = sourceIdentifier;
      this.EdataMeasurementCorrection = edataMeasurementCorrection;
      Replace0TO1Flag = replace0TO1Flag;
      Replace1TO0Flag = replace1TO0Flag;
    }

    /// <summary>
    /// Maps new values onto the Source properties and old values onto the Target ones; for example,
    /// newMeasureId 12 lands in SourceMeasureId and oldMeasureId 7 in TargetMeasureId. Id,
    /// ContextPointSubType, SourceInstanceId, TargetInstanceId, both Stui type ids, IncomingUnit
    /// and EdataMeasurementCorrection stay unset.
    /// </summary>
    public MeasurementInstanceDetails(string serialNumber, long newDSContextPointId, long newMeasurementInstanceId, long newMeasureId, string newIncomingInstanceId, int? newStuiId,
      long oldDSContextPointId, long oldMeasurementInstanceId, long oldMeasureId, string oldIncomingInstanceId, int? oldStuiId, string sourceIdentifier)
    {
      SerialNumber = serialNumber;
      DataSourceContextPointId = newDSContextPointId;
      SourceMeasurementInstanceId = newMeasurementInstanceId;
      SourceMeasureId = newMeasureId;
      // The new incoming instance id goes into IncomingTag, while the old one goes into
      // OldIncomingInstanceId below.
      IncomingTag = newIncomingInstanceId;
      SourceStuiId = newStuiId;

      OldDSContextPointId = oldDSContextPointId;
      TargetMeasurementInstanceId = oldMeasurementInstanceId;
      TargetMeasureId = oldMeasureId;
      OldIncomingInstanceId = oldIncomingInstanceId;
      TargetStuiId = oldStuiId;

      SourceIdentifier = sourceIdentifier;
    }

    #endregion
    /// <summary>
    /// Leaves every property at its default, so callers set only what they need.
    /// </summary>
    public MeasurementInstanceDetails()
    {
    }
  }
}
