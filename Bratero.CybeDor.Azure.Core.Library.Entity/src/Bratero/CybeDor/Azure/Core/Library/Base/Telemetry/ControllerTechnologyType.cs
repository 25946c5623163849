/*
 * Lists the controller technologies as short-backed values whose numbers must match stored
 * database ids, so a member's number must not change.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Telemetry
{
    /// <summary>
    /// Technology a controller serves. Members and numbers follow the copy in the Envision
    /// LiteConfigurator model, which holds the same database ids.
    /// </summary>
    public enum ControllerTechnologyType : short
    {
        /// <summary>
        /// Zero has no member, so a default value of this enum has no name.
        /// </summary>
        InnovationSkid = -4,
        Brine = -3,
        DilutionSteam = -2,
        CrudeOverhead = -1,

        /// <summary>
        /// Declaration order differs from numeric order (49 comes before 2), so code must not rely
        /// on member position.
        /// </summary>
        CoolingWater = 49,
        ClosedLoop = 2,
        Other = 3,
        VsepUnit = 4,
        RedLion = 5,

        Boilers = 6,
        Membranes = 7,
        OnceThrough = 8,
        Envirox = 9,
        OxiPro = 10,

        WasteWater = 11,
        Sugar = 12,
        ThermalDesalination = 13,
        /// <summary>
        /// Numbers 1, 14 to 16, 18, 32, 41 to 43 and 46 to 48 have no member, and casting them
        /// gives an unnamed value.
        /// </summary>
        HeatExchanger = 17,
        SurfaceCondenserSingle = 19,

        Rdm = 20,
        WaterSaver = 21,
        WetEnd = 22,
        Purate = 23,
        Xbox = 24,

        AirProtection = 25,
        BeverageTunnels = 26,
        Prs = 27,
        Pap = 28,
        Dry = 29,

        Stp = 30,
        Frm = 31,

        ConventionalWasher = 33,
        TunnelWasher = 34,
        Midway = 35,

        Daf = 36,
        DafWwt = 37,
        Dewatering = 38,
        ClarificationWw = 39,
        ClarificationRw = 40,

        Casters = 44,
        Amine = 45,
    }
}
