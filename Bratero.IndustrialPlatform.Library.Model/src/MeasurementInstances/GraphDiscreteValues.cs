/*
 * GraphDiscreteParameters carries an Id and a list of GraphDiscreteValues. Each of those ties a
 * measurement id to a list of double key-value pairs.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class GraphDiscreteParameters 
{
    public string Id { get; set; }
    public List<GraphDiscreteValues> MeasurementIds { get; set; }
}

public class GraphDiscreteValues
{
    public long MeasurementId { get; set; }
    public List<KeyValuePair<double,double>> DiscreteValues { get; set; }  
}
