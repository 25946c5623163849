/*
 * Describes one timestamped set of weather values as a data contract, where each DataMember name
 * fixes the serialized key and the property name is only the C# handle. The first five measures
 * are plain doubles, so a key missing from the payload leaves 0, which cannot be told apart from a
 * measured zero. The rest are nullable and stay null when absent.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.Industrial.Library.Model.Ingestion
{
    [DataContract]
    public class WeatherMeasures
    {
        /// <summary>
        /// Read and written under the key "TimeStamp"; when absent it keeps DateTime's default
        /// value, DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "TimeStamp")]
        public DateTime TimeStamp { get; set; }

        [DataMember(Name = "relHumMax")]
        public double RelativeHumidityMaximum { get; set; }

        [DataMember(Name = "dewPtAvg")]
        public double DewPointAverage { get; set; }

        [DataMember(Name = "mslPresAvg")]
        public double MslPressureAverage { get; set; }

        [DataMember(Name = "precip")]
        public double PrecipItation { get; set; }

        [DataMember(Name = "windSpdMax")]
        public double WindSpeedMax { get; set; }


        /// <summary>
        /// Keys are matched exactly, so renaming a property does not change binding, but changing a
        /// Name string stops existing payloads from binding to it.
        /// </summary>
        [DataMember(Name = "relHumAvg")]
        public double? humidity_relative_2m_pct { get; set; }

        [DataMember(Name = "spcHumAvg")]
        public double? humidity_specific_2m_gpkg { get; set; }

        /// <summary>
        /// Unlike its neighbours, this key starts with a capital letter and has no averaging
        /// suffix; it must be spelled exactly as shown.
        /// </summary>
        [DataMember(Name = "Pressure")]
        public double? Pressure { get; set; }

        [DataMember(Name = "presTendAvg")]
        public double? PressureTendency { get; set; }

        [DataMember(Name = "radSolarAvg")]
        public double? radiation_solar_total_wpm2 { get; set; }

        [DataMember(Name = "snowfall_in")]
        public double? snowfall_in { get; set; }

        [DataMember(Name = "temperature_air_2m_f")]
        public double? temperature_air_2m_f { get; set; }

        [DataMember(Name = "temperature_feelslike_2m_f")]
        public double? temperature_feelslike_2m_f { get; set; }

        [DataMember(Name = "heatIndexAvg")]
        public double? temperature_heatindex_2m_f { get; set; }

        [DataMember(Name = "wetBulbAvg")]
        public double? temperature_wetbulb_2m_f { get; set; }

        [DataMember(Name = "windChillAvg")]
        public double? WindchillTemperature { get; set; }

        [DataMember(Name = "windDir100mAvg")]
        public double? WindDirection100m { get; set; }

        [DataMember(Name = "windDirAvg")]
        public double? wind_direction_10m_deg { get; set; }

        [DataMember(Name = "windDir80mAvg")]
        public double? wind_direction_80m_deg { get; set; }

        [DataMember(Name = "windSpd100mAvg")]
        public double? wind_speed_100m_mph { get; set; }

        [DataMember(Name = "windSpdAvg")]
        public double? WindSpeed10m { get; set; }

        [DataMember(Name = "windSpd80mAvg")]
        public double? wind_speed_80m_mph { get; set; }

        [DataMember(Name = "cldCvrAvg")]
        public double? cloud_cover_pct { get; set; }
    }
}
