/*
 * Maps a device status XML document onto objects for System.Xml.Serialization.XmlSerializer, with
 * Device as the root holding the device's own info and on-board readings plus two parallel sets of
 * ZigBee node descriptions and ZigBee readings. Each list property carries [XmlElement], so its
 * items appear as repeated sibling elements with no wrapper element around them. Every reading
 * list is two levels deep: an outer group element holding repeated inner reading elements.
 * Elements missing from the input leave numbers at zero and references null. NggMeasureSets has no
 * XML mapping and groups Measures per node.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.Ngg
{
	[XmlRoot(ElementName = "Device")]
	public  class Device
	{
		[XmlElement(ElementName = "DeviceInfo")]
		public DeviceInfo DeviceInfo { get; set; }

		/// <summary>
		/// Each &lt;OnBoardReadings&gt; element becomes one Reading, whose &lt;Reading&gt; children
		/// become ReadingObject entries; for example, two group elements with three readings each
		/// give a list of two Reading objects holding three entries apiece.
		/// </summary>
		[XmlElement(ElementName = "OnBoardReadings")]
		public List<Reading> OnBoardReadings { get; set; }

		[XmlElement(ElementName = "ZigBeeInfo")]
		public ZigBeeInfo ZigBeeInfo { get; set; }

		/// <summary>
		/// Same two-level shape as OnBoardReadings, with the &lt;ZBReading&gt; children of each
		/// group parsed as ZBReadingObject.
		/// </summary>
		[XmlElement(ElementName = "ZigBeeReadings")]
		public List<ZigBeeReading> ZigBeeReadings { get; set; }

		/// <summary>
		/// Second ZigBee set: its nodes are read from &lt;Node2&gt; and its readings from
		/// &lt;ZBReading2&gt;, yet they reuse ZigBeeNode and ZBReadingObject from the first set.
		/// </summary>
		[XmlElement(ElementName = "ZigBeeInfo2")]
		public ZigBeeInfo2 ZigBeeInfo2 { get; set; }

		[XmlElement(ElementName = "ZigBeeReadings2")]
		public List<ZigBeeReading2> ZigBeeReadings2 { get; set; }
	}

	

	/// <summary>
	/// Element names come from the snake_case name in each attribute, not from the property name,
	/// so renaming a property such as Monile_IP leaves the XML mapping unchanged.
	/// </summary>
	public  class DeviceInfo
	{
		[XmlElement("model_name")]
		public string model_name { get; set; }

		[XmlElement("firmware_version")]
		public string firmware_version { get; set; }

		[XmlElement("mac_address")]
		public string mac_address { get; set; }

		[XmlElement("cpu_usage")]
		public string cpu_usage { get; set; }

		[XmlElement("uptime")]
		public string uptime { get; set; }

		/// <summary>
		/// A long, so a non-numeric or empty &lt;total_memory&gt; makes XmlSerializer throw instead
		/// of leaving 0; the same holds for free_memory.
		/// </summary>
		[XmlElement("total_memory")]
		public long total_memory { get; set; }

		[XmlElement("free_memory")]
		public long free_memory { get; set; }

		[XmlElement("imei")]
		public string imei { get; set; }

		[XmlElement("imsi")]
		public string imsi { get; set; }

		[XmlElement("cell_signal_strength")]
		public string cell_signal_strength { get; set; }

		[XmlElement("phone_number")]
		public string phone_number { get; set; }

		[XmlElement("cell_tower_id")]
		public string cell_tower_id { get; set; }

		[XmlElement("mcc")]
		public string mcc { get; set; }

		[XmlElement("mnc")]
		public string mnc { get; set; }

		[XmlElement("date")]
		public string Date { get; set; }

		/// <summary>
		/// Parsed as an xs:dateTime, so &lt;time&gt; must carry a full date and time; Date, by
		/// contrast, stays raw text.
		/// </summary>
		[XmlElement("time")]
		public DateTime Time { get; set; }

		[XmlElement("timezone")]
		public string Timezone { get; set; }

		[XmlElement("python_version")]
		public string Python_version { get; set; }

		[XmlElement("mobile_ip")]
		public string Monile_IP { get; set; }

		[XmlElement("input_1_mode")]
		public string Input_1_Mode { get; set; }

		[XmlElement("input_2_mode")]
		public string Input_2_Mode { get; set; }

		[XmlElement("input_3_mode")]
		public string Input_3_Mode { get; set; }

		[XmlElement("input_4_mode")]
		public string Input_4_Mode { get; set; }
	}

	/// <summary>
	/// Groups the Measures for one node, named by NodeType and NodeName, with an IsZigbee flag; it
	/// carries no XML attributes.
	/// </summary>
	public class NggMeasureSets
	{
		public String NodeType { get; set; }
		public String NodeName { get; set; }
		public bool IsZigbee { get; set; }
		public IList<Measures> Measures { get; set; }     
	}

		/// <summary>
		/// Wrapper for one group element; its repeated &lt;Reading&gt; children fill Readings.
		/// </summary>
		public class Reading
	{
		[XmlElement("Reading")]
		public List<ReadingObject> Readings { get; set; }
	}

	public class ReadingObject
	{
		[XmlElement("time")]
		public string time { get; set; }

		[XmlElement("input_1_value")]
		public double input_1_value { get; set; }

		[XmlElement("input_2_value")]
		public double input_2_value { get; set; }

		[XmlElement("input_3_value")]
		public double input_3_value { get; set; }

		[XmlElement("input_4_value")]
		public double input_4_value { get; set; }
	}

	/// <summary>
	/// One ZigBee reading, with NodeID, a time string, four input values and sensor fields such as
	/// distance, temperature and battery, all flat at this level.
	/// </summary>
	public class ZBReadingObject
	{
		[XmlElement("NodeID")]
		public string nodeID { get; set; }

		[XmlElement("time")]
		public string time { get; set; }

		[XmlElement("input_1_value")]
		public double input_1_value { get; set; }

		[XmlElement("input_2_value")]
		public double input_2_value { get; set;}

		[XmlElement("input_3_value")]
		public double input_3_value { get; set; }

		[XmlElement("input_4_value")]
		public double input_4_value { get; set; }

		[XmlElement("low_battery")]
		public string low_Battery { get; set; }

		[XmlElement("distance")]
		public double distance { get; set; }

		[XmlElement("temperature")]
		public double temperature { get; set; }

		[XmlElement("target_strength")]
		public double target_strength { get; set; }

		[XmlElement("strength")]
		public string strength { get; set; }

		/// <summary>
		/// Decimal rather than double, so the text is parsed exactly as written, without binary
		/// rounding.
		/// </summary>
		[XmlElement("battery")]
		public decimal battery { get; set; }

		[XmlElement("gain")]
		public string gain { get; set; }

		[XmlElement("event")]
		public int Event { get; set; }

		/// <summary>
		/// A nested &lt;ZBReading&gt; element inside a reading, bound to ZigBeeParameters; its
		/// sensor fields are separate from the flat ones above, and each level is read
		/// independently.
		/// </summary>
		[XmlElement("ZBReading")]
		public ZigBeeParameters zigBeeParameters { get; set; }
	}

	public class ZigBeeInfo
	{
		[XmlElement("Node")]
		public List<ZigBeeNode> ZigBeeNode { get; set; }
	}

	public class ZigBeeInfo2
	{
		[XmlElement("Node2")]
		public List<ZigBeeNode> ZigBeeNode2 { get; set; }
	}
	/// <summary>
	/// Holds one node's sensor type, four input modes, serial number and two firmware version
	/// strings, all as text, so none of them can fail to parse.
	/// </summary>
	public class ZigBeeNode
    {
		[XmlElement("NodeID")]
		public string NodeID { get; set; }

		[XmlElement("sensor_type")]
		public string sensor_type { get; set; }

		[XmlElement("input_1_mode")]
		public string input_1_mode { get; set; }

		[XmlElement("input_2_mode")]
		public string input_2_mode { get; set; }

		[XmlElement("input_3_mode")]
		public string input_3_mode { get; set; }

		[XmlElement("input_4_mode")]
		public string input_4_mode { get; set; }

		[XmlElement("sensor_serial_number")]
		public string sensor_serial_number { get; set; }

		[XmlElement("sensor_firmware_version_a")]
		public string sensor_firmware_version_a { get; set; }

		[XmlElement("sensor_firmware_version_b")]
		public string sensor_firmware_version_b { get; set; }
	}

	public class ZigBeeParameters
	{
        [XmlElement("distance")]
        public double distance { get; set; }

		[XmlElement("temperature")]
		public double temperature { get; set; }

		/// <summary>
		/// An int here, while ZBReadingObject.target_strength is a double, so a fractional value
		/// parses at the flat level but makes XmlSerializer throw when nested.
		/// </summary>
		[XmlElement("target_strength")]
		public int target_strength { get; set; }

		[XmlElement("strength")]
		public string strength { get; set; }

		[XmlElement("battery")]
		public decimal battery { get; set; }

		[XmlElement("gain")]
		public string gain { get; set; }

		[XmlElement("event")]
		public int Event { get; set; }
	}

	public class ZigBeeReading
	{
		[XmlElement("ZBReading")]
		public List<ZBReadingObject> Reading { get; set; }
	}

	/// <summary>
	/// Counterpart of ZigBeeReading for the second set, reading &lt;ZBReading2&gt; children.
	/// </summary>
	public class ZigBeeReading2
	{
		[XmlElement("ZBReading2")]
		public List<ZBReadingObject> Reading { get; set; }
	}
}
