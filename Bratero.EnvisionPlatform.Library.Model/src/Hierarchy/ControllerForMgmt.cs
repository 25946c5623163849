/*
 * Two controller models that each turn a controller's technology into a ControllerType.
 * ControllerForMgmt extends ControllerForMgmtEntity and works out two values on every read: the
 * latest change time from its three timestamps, and the controller type from IsNextGenController
 * and ConTechId. Json.NET skips both when serializing. ControllerParameters is a settable bag of
 * controller fields whose constructor copies its arguments and then fixes ControllerType once
 * through GetControllerType, which also looks at ControllerPlatform and uses the LiteConfigurator
 * enums. The two mappings are separate tables that give different results for several
 * technologies, so a change to one is not seen by the other.
 */
using Bratero.EnvisionPlatform.Library.Entity.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Hierarchy
{
    public class ControllerForMgmt : ControllerForMgmtEntity
    {
        // Description: Gets the most recent modified/updated date/time of this object on the service or database
        [JsonIgnore]
        public DateTime ChangedOn
        {
            // Starts from ModifiedOn and replaces it only with a later non-null timestamp, so the
            // result is the latest of the three. Example: ModifiedOn 10:00, DataLastCall 11:30 and
            // DataFileProcessedOn null give 11:30. An equal timestamp keeps the earlier choice,
            // which holds the same value.
            get
            {
                var changedTime = ModifiedOn;
                if (DataLastCall != null && DataLastCall.Value > changedTime)
                    changedTime = DataLastCall.Value;
                if (DataFileProcessedOn != null && DataFileProcessedOn.Value > changedTime)
                    changedTime = DataFileProcessedOn.Value;

                return changedTime;
            }
        }
        [JsonIgnore]
        public ControllerType ControllerType
        {
            // Recomputed on each read with no caching. The next-gen flag wins over any technology,
            // so a next-gen controller with Boilers still reads as Ngc.
            get
            {
                if (IsNextGenController)
                    return ControllerType.Ngc;
                // Table from technology to controller family; any technology not listed falls
                // through to Other.
                switch (ConTechId)
                {
                    // ClosedLoop, OnceThrough and Pap map to Obc here, whereas
                    // ControllerParameters.GetControllerType sends Pap to a different PLC type.
                    case ControllerTechnologyType.ClosedLoop:
                    case ControllerTechnologyType.OnceThrough:
                    case ControllerTechnologyType.Pap:
                        return ControllerType.Obc;
                    // Boilers always maps to CassadyBoiler here; the other mapping needs a
                    // non-null platform for that and otherwise yields Nxc.
                    case ControllerTechnologyType.Boilers:
                        return ControllerType.CassadyBoiler;
                    case ControllerTechnologyType.Membranes:
                    case ControllerTechnologyType.WasteWater:
                    case ControllerTechnologyType.Sugar:
                    case ControllerTechnologyType.ThermalDesalination:
                    case ControllerTechnologyType.Rdm:
                    case ControllerTechnologyType.WaterSaver:
                    case ControllerTechnologyType.AirProtection:
                    case ControllerTechnologyType.Casters:
                        return ControllerType.Nxc;
                    // Midway belongs to the PlcBnr group here; in ControllerParameters it is the
                    // only technology mapped to PlcBnr.
                    case ControllerTechnologyType.WetEnd:
                    case ControllerTechnologyType.Purate:
                    case ControllerTechnologyType.Prs:
                    case ControllerTechnologyType.Midway:
                    case ControllerTechnologyType.Dry:
                    case ControllerTechnologyType.Stp:
                    case ControllerTechnologyType.Frm:
                        return ControllerType.PlcBnr;
                    case ControllerTechnologyType.RedLion:
                        return ControllerType.RedLion;
                    // CoolingWater is listed separately but gives the same Obc result as the first
                    // group.
                    case ControllerTechnologyType.CoolingWater:
                        return ControllerType.Obc;
                    case ControllerTechnologyType.Xbox:
                        return ControllerType.Xbox;
                    default:
                        return ControllerType.Other;
                }
            }
        }

        public ControllerForMgmt() { }

        /// <summary>
        /// Passes every argument unchanged to the entity base constructor and sets nothing else, so
        /// ChangedOn and ControllerType depend only on those base values.
        /// </summary>
        public ControllerForMgmt(int controllerId, int facilityId, string serialNo, string modelNo, string systemName, short conTechId,
                                 bool? isNextGenController, byte? emailMethod, byte status, DateTime modifiedOn, DateTime? dataLastCall,
                                 DateTime? dataFileProcessedOn, string rep) : base(controllerId, facilityId, serialNo, modelNo, systemName,
                                 conTechId, isNextGenController, emailMethod, status, modifiedOn, dataLastCall, dataFileProcessedOn, rep)
        {

        }

    }
    /// <summary>
    /// Model of Controller
    /// </summary>
    public class ControllerParameters
    {
        /// <summary>
        /// Gets or sets the controller id.
        /// </summary>
        public int ControllerId { get; set; }
        /// <summary>
        /// Gets or sets the serial no.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Gets or sets the model no.
        /// </summary>
        public string ModelNumber { get; set; }
        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        public string SystemName { get; set; }
        /// <summary>
        /// Gets or sets the controller technology id.
        /// </summary>
        public Model.LiteConfigurator.ControllerTechnologyType ControllerTechnologyId { get; set; }
        /// <summary>
        /// Gets or sets the ip address.
        /// </summary>
        public string IpAddress { get; set; }
        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// Gets or sets the sold to.
        /// </summary>
        public string SoldTo { get; set; }
        /// <summary>
        /// Gets or sets the ship to.
        /// </summary>
        public string ShipTo { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is next gen.
        /// </summary>
        public bool IsNextGenController { get; set; }
        /// <summary>
        /// Current version
        /// </summary>
        public int? ControllerPlatform { get; set; }
        /// <summary>
        /// Indicator identifying what type this controller is supported as
        /// </summary>
        public Model.LiteConfigurator.ControllerType ControllerType { get; set; }
        /// <summary>
        /// Value of Facility ID, where facility has controller
        /// </summary>
        public int FacilityId { get; set; }

        public ControllerParameters() { }

        /// <summary>
        /// Copies each argument into its property, then computes ControllerType once.
        /// ControllerType is a plain settable property, so later changes to IsNextGenController,
        /// ControllerPlatform or ControllerTechnologyId do not update it. The parameterless
        /// constructor leaves it at the enum's default.
        /// </summary>
        public ControllerParameters(int controllerId, string serialNo, string modelNo, string systemName,
                                                                   Model.LiteConfigurator.ControllerTechnologyType controllerTechnologyId,
                                                                   string ipAddress, string port, string soldTo, string shipTo,
                                                                   bool isNextGenController, int? controllerPlatform,
                                                                   int facilityId)
        {
            this.ControllerId = controllerId;
            this.SerialNumber = serialNo;
            this.ModelNumber = modelNo;
            this.SystemName = systemName;
            this.ControllerTechnologyId = controllerTechnologyId;
            this.IpAddress = ipAddress;
            this.Port = port;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
            this.IsNextGenController = isNextGenController;
            this.ControllerPlatform = controllerPlatform;
            this.FacilityId = facilityId;

            // Reads the ControllerPlatform property, which holds the argument only because it was
            // assigned above; moving this call earlier would pass null and skip the
            // platform-dependent branches.
            this.ControllerType = GetControllerType(isNextGenController, ControllerPlatform, controllerTechnologyId);
        }

        /// <summary>
        /// Depends only on its arguments: the parameters shadow the same-named properties, so it
        /// never reads instance state and can classify any combination. Checks run in order:
        /// next-gen flag, then a non-null platform with Boilers or CoolingWater, then the
        /// technology table.
        /// </summary>
        public Model.LiteConfigurator.ControllerType GetControllerType(bool IsNextGenController, int? ControllerPlatform, Model.LiteConfigurator.ControllerTechnologyType controllerTechnologyId)
        {
            if (IsNextGenController)
                return Model.LiteConfigurator.ControllerType.Ngc;
            else if (ControllerPlatform != null && controllerTechnologyId == Model.LiteConfigurator.ControllerTechnologyType.Boilers)
                return Model.LiteConfigurator.ControllerType.CassadyBoiler;
            else if (ControllerPlatform != null && controllerTechnologyId == Model.LiteConfigurator.ControllerTechnologyType.CoolingWater)
                return Model.LiteConfigurator.ControllerType.CassadySmallCooling;

            // Reached only for controllers that are not next-gen and did not match the platform
            // branches, so Boilers and CoolingWater here mean a null platform.
            switch (controllerTechnologyId)
            {
                case Model.LiteConfigurator.ControllerTechnologyType.ClosedLoop:
                case Model.LiteConfigurator.ControllerTechnologyType.OnceThrough:
                case Model.LiteConfigurator.ControllerTechnologyType.BeverageTunnels:
                case Model.LiteConfigurator.ControllerTechnologyType.CoolingWater:
                    return Model.LiteConfigurator.ControllerType.Obc;
                case Model.LiteConfigurator.ControllerTechnologyType.RedLion:
                    return Model.LiteConfigurator.ControllerType.RedLion;
                case Model.LiteConfigurator.ControllerTechnologyType.Boilers:
                case Model.LiteConfigurator.ControllerTechnologyType.Membranes:
                case Model.LiteConfigurator.ControllerTechnologyType.WasteWater:
                case Model.LiteConfigurator.ControllerTechnologyType.Sugar:
                case Model.LiteConfigurator.ControllerTechnologyType.ThermalDesalination:
                case Model.LiteConfigurator.ControllerTechnologyType.Rdm:
                case Model.LiteConfigurator.ControllerTechnologyType.WaterSaver:
                case Model.LiteConfigurator.ControllerTechnologyType.AirProtection:
                case Model.LiteConfigurator.ControllerTechnologyType.Casters:
                case Model.LiteConfigurator.ControllerTechnologyType.Amine:
                    return Model.LiteConfigurator.ControllerType.Nxc;
                case Model.LiteConfigurator.ControllerTechnologyType.WetEnd:
                case Model.LiteConfigurator.ControllerTechnologyType.Purate:
                case Model.LiteConfigurator.ControllerTechnologyType.Prs:
                case Model.LiteConfigurator.ControllerTechnologyType.Pap:
                case Model.LiteConfigurator.ControllerTechnologyType.Dry:
                case Model.LiteConfigurator.ControllerTechnologyType.Stp:
                case Model.LiteConfigurator.ControllerTechnologyType.Frm:
                    return Model.LiteConfigurator.ControllerType.PlcSiemens;
                case Model.LiteConfigurator.ControllerTechnologyType.Xbox:
                    return Model.LiteConfigurator.ControllerType.Xbox;
                case Model.LiteConfigurator.ControllerTechnologyType.Midway:
                    return Model.LiteConfigurator.ControllerType.PlcBnr;
                // Any technology not named above, including a numeric value with no enum member,
                // yields Other.
                default:
                    return Model.LiteConfigurator.ControllerType.Other;
            }
        }
    }
}
