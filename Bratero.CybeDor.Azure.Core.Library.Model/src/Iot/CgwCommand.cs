namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using System.Collections.Generic;
    using Base.Reference.Iot;
    using Newtonsoft.Json;

    /// <summary>
    /// Command message sent to a gateway and serialized with Newtonsoft.Json. Null members are left
    /// out of the JSON.
    /// </summary>
    public class CgwCommand
    {
        /// <summary>
        ///  Gets or sets value for command ie. Read
        /// </summary>
        [JsonProperty(PropertyName = "command", NullValueHandling = NullValueHandling.Ignore)]
        public string Command { get; set; }

        /// <summary>Gets or sets value for transaction id including gateway mac address.</summary>
        [JsonProperty(PropertyName = "TransactionID", NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; }

        /// <summary>Gets or sets value for parameters if neccessary.</summary>
        [JsonProperty(PropertyName = "parameters", NullValueHandling = NullValueHandling.Ignore)]
        public string Parameters { get; set; }

        /// <summary>
        /// Gets or sets cGW command type id
        /// </summary>
        [JsonProperty(PropertyName = "CommandID", NullValueHandling = NullValueHandling.Ignore)]
        public EndNodeCommandType? CommandTypeId { get; set; }

        /// <summary>
        /// Gets a value indicating whether is second acknowledgement expected. This is read only and need not be sent in the command.
        /// </summary>
        [JsonIgnore]
        public bool IsSecondAckExpected
        {
            // Only the command types listed below expect a second acknowledgement. A null or any
            // other type returns false. The value is computed, not stored, and is never
            // serialized.
            get
            {
                if (this.CommandTypeId.HasValue)
                {
                    switch (this.CommandTypeId.Value)
                    {
                        case EndNodeCommandType.WriteNewInterval:
                        case EndNodeCommandType.WriteCGWConfiguration:
                        case EndNodeCommandType.ReadConfig:
                        case EndNodeCommandType.WriteConfig:
                        case EndNodeCommandType.Diagnostic:
                        case EndNodeCommandType.FirmWareUpdate:
                        case EndNodeCommandType.Reboot:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>Gets or sets value of gateway's Mac address usually prepended with zeros upto 12 characters.</summary>
        [JsonProperty(PropertyName = "MACAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string MacAddress { get; set; }

        /// <summary>
        /// No PropertyName is given, so this is serialized under the C# name "CommandName", unlike
        /// the explicitly named members.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CommandName { get; set; }

        /// <summary>
        /// Gets or sets caders configuration collection. As a Subcommand 
        /// </summary>
        [JsonProperty(PropertyName = "CommissionedSensorConfig", NullValueHandling = NullValueHandling.Ignore)]
        public List<EndNodeConfigSubCommand> CommissionedSensorConfig { get; set; }
    } 
}
