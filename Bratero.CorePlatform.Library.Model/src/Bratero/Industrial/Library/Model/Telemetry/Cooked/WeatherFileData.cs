/*
 * Groups the weather measures for one location, given by latitude and longitude, with its context
 * point; Measures stays null until assigned.
 */
using Bratero.Industrial.Library.Model.Ingestion;

using System.Collections.Generic;

namespace Bratero.Industrial.Library.Model.Telemetry.Cooked
{
    public class WeatherFileData
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public long ContextPointId { get; set; }

        public IList<WeatherMeasures> Measures { get; set; }
    }
}
