/*
 * Exposes FromMeasurementInstancesEntity under a model name, adding no members of its own.
 */
using Bratero.IndustrialPlatform.Library.Entity.MeasurementInstances;
namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class MeasurementInstanceOutputData : FromMeasurementInstancesEntity
{
	public MeasurementInstanceOutputData() { }
}
