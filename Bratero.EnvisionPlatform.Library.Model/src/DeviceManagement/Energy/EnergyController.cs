/*
 * Describes a telemetry controller installed at an energy site. Assigning the raw Type string is
 * what fills the ControllerType and ControllerTechnologyType enums. IsValid then checks that the
 * serial number, site and both derived enums are present. DisplayName joins the site's display
 * name with the controller's own name and serial.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
// The properties below are named after their types; these names reach the enum members.
using ControllerKind = Bratero.CybeDor.Azure.Core.Library.Base.Telemetry.ControllerType;
using TechnologyKind = Bratero.CybeDor.Azure.Core.Library.Base.Telemetry.ControllerTechnologyType;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement.Energy
{
    public class EnergyController
    {
        public int SiteId { get; set; }
        public string SerialNo { get; set; }
        public string ControllerName { get; set; }

        public DateTime Created { get; set; }
        public DateTime LastDataUpdated { get; set; }

        /// <summary>
        /// Keeps the raw string exactly as assigned, including values the switch does not
        /// recognise.
        /// </summary>
        private string mType;
        /// <summary>
        /// The setter has side effects. Assigning Type overwrites both enum properties, so anything
        /// set on them directly before this is lost, and anything set directly after it wins.
        /// </summary>
        public string Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;

                // C# string switches match exactly and case-sensitively. A null value lands in
                // default because no case names null.
                switch (value)
                {
                    // Each pair accepts either the short code or the descriptive name. For
                    // example, "3DTBLR" and "Steam System" both give ZM with Boilers.
                    case "3DTCW":
                    case "Cooling Water":
                        this.ControllerType = ControllerKind.Controller;
                        this.ControllerTechnologyType = TechnologyKind.CoolingWater;
                        break;
                    case "3DTBLR":
                    case "Steam System":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.Boilers;
                        break;
                    case "3DTRO":
                    case "Membranes":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.Membranes;
                        break;
                    case "3DTWW":
                    case "Waste Water":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.WasteWater;
                        break;
                    case "3DTTD":
                    case "Thermal Desalination":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.ThermalDesalination;
                        break;
                    case "3DTBRI":
                    case "Brine":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.Brine;
                        break;
                    // The only entry accepted under its descriptive name alone.
                    case "Innovation Skid":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.InnovationSkid;
                        break;
                    // Both crude overhead versions map to the same controller and technology.
                    case "3DTCOS":
                    case "Crude Overhead":
                    case "3DTCOSV2":
                    case "Crude Overhead v2":
                        this.ControllerType = ControllerKind.Esolid;
                        this.ControllerTechnologyType = TechnologyKind.CrudeOverhead;
                        break;
                    case "3DTPUR":
                    case "Purate":
                        this.ControllerType = ControllerKind.Purate;
                        this.ControllerTechnologyType = TechnologyKind.Purate;
                        break;
                    // Cooling water appears twice. "3DTCW" gives Controller, while these four
                    // values give NGControllerV2; both keep the CoolingWater technology.
                    case "3DTCWV2":
                    case "Cooling Water v2":
                    case "3DTNGCW":
                    case "NexGen Cooling Water":
                        this.ControllerType = ControllerKind.NGControllerV2;
                        this.ControllerTechnologyType = TechnologyKind.CoolingWater;
                        break;
                    case "3DTDSS":
                    case "Dilution Steam System":
                        this.ControllerType = ControllerKind.ZM;
                        this.ControllerTechnologyType = TechnologyKind.DilutionSteam;
                        break;
                    // These names and any unknown string share one outcome.
                    case "TLM":
					case "Detechtion":
					default:

                        // Only ControllerType is cleared, so ControllerTechnologyType keeps its
                        // earlier value. IsValid still turns false.
                        this.ControllerType = null;

						break;
				}
			}
        }

        public ControllerType? ControllerType { get; set; }

        public ControllerTechnologyType? ControllerTechnologyType { get; set; }

        public string OtherControllerTechnologyType { get; set; }

        public EnergySite Site { get; set; }

        /// <summary>
        /// True only when SerialNo is non-empty, Site is set and both enums have values. A Type
        /// that fell to default therefore always yields false.
        /// </summary>
        public Boolean IsValid {
            get
            {
                if(!String.IsNullOrEmpty(this.SerialNo) && this.Site != null)
                {
                    if (this.ControllerType.HasValue && this.ControllerTechnologyType.HasValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Site must be set, since it is dereferenced. Example: site "C S (9)", name "Tower",
        /// serial "A1" gives "C S (9), Tower [A1]".
        /// </summary>
        public string DisplayName => $"{Site.DisplayName}, {ControllerName} [{SerialNo}]";
    }
}
