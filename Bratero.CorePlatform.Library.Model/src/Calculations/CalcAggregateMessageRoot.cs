/*
 * Top-level shape of an aggregate calculation message: string ids, Ident and Meta blocks, a schema
 * version, and grouped measure values.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Calculations;

public class CalcAggregateMessageRoot
{ public string Id { get; set; }

    public string Calcid { get; set; }

    public Ident Ident {get; set;}

    public Meta Meta {get; set;}

    public string SchemaVersion { get; set; }

    public List<CalcAggregateMeasure> Measures {get; set;}
}
