/*
 * Gives fixed numeric codes to service kinds, admin message types, system types and sub-types,
 * sample points, countries, languages and error codes. It also declares sequential, 4-byte-packed
 * structs whose field order and sizes set a binary record layout. Text fields inside those records
 * are the fixed-width string structs, which hold a byte array of 16, 32 or 64 bytes and convert to
 * and from .NET strings through Utf8Helper. Writing a string encodes it as UTF-8 into a
 * zero-filled array of the full width, and reading decodes up to the first zero byte. Because enum
 * numbers and field order define the binary form, renumbering a member or moving a field changes
 * what these types produce.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

#endregion

namespace Bratero.IndustrialPlatform.Library.Base.Configurations;

/// <summary>
/// Global data type libraries
/// </summary>
public static class NgcConfiguration
{

    #region Global Enums

    /// <summary>
    /// Members take implicit values 0 through 4 in listing order. The underlying type is uint, so a
    /// field of this type fills four bytes in the records below. Inserting or reordering a member
    /// renumbers every member after it.
    /// </summary>
    public enum EcpSystemTypes : uint
    {
        /// <summary>
        /// CoolingWater is 0, so a zeroed SystemType field in a record reads as CoolingWater rather
        /// than as unset.
        /// </summary>
        CoolingWater,
        Boiler,
        Membrane,
        WasteWater,
        CleanInPlace
    }

    /// <summary>
    /// CoolingTower and ClosedLoop take implicit values 0 and 1, and the remaining members are set
    /// explicitly in steps of ten. A member added after one of those explicit values without its
    /// own value would take 11, 21 or 31 from its predecessor.
    /// </summary>
    public enum EcpSystemSubTypes : int
    {
        CoolingTower,
        ClosedLoop,
        CleanInPlace = 10,  // DO NOT ORDER ALPHABETICALLY!!! example - u500 ECP assumes cleaning enviroX is config if 10
        Boiler = 20,        // Backwards compatibility for boiler - enviroX treats boiler as matching cooling tower
        WasteWater = 30,
    }

    /// <summary>
    /// Three numbering schemes share one enum, so most numbers carry several names: 2 is Mu1, Feed1
    /// and DeWatering2, and 9 is BlowDown, BlowDown2 and DissolvedAir3. Parsing a name gives one
    /// number, but turning a number back into a name cannot tell the schemes apart. For a shared
    /// value, ToString may return any of its names.
    /// </summary>
    public enum EcpSamplePoints : int
    {
        // Sample Points begin at 1
        NA                  = 1,
        Mu1                 = 2,
        Mu2                 = 3,
        Mu3                 = 4,
        Mu4                 = 5,
        Mu5                 = 6,
        /// <summary>
        /// Supply, Return and BlowDown continue the first scheme right after Mu5 at 6, taking 7, 8
        /// and 9. That scheme ends at 9.
        /// </summary>
        Supply              = 7,
        Return              = 8,
        BlowDown            = 9,
        /// <summary>
        /// The second scheme restarts at 2 and runs in blocks of six: Feed 2 to 7, BlowDown1 to
        /// BlowDown6 8 to 13, Condense 14 to 19, Makeup 20 to 25, then OTHER at 26. The nth member
        /// of a block is the block start plus n minus 1, e.g. Makeup4 is 20 + 3 = 23.
        /// </summary>
        Feed1               = 2,    Feed2           = 3,     Feed3       = 4,    Feed4               = 5,   Feed5           = 6,   Feed6           = 7,
        BlowDown1           = 8,    BlowDown2       = 9,     BlowDown3   = 10,   BlowDown4           = 11,  BlowDown5       = 12,  BlowDown6       = 13,
        Condense1           = 14,   Condense2       = 15,    Condense3   = 16,   Condense4           = 17,  Condense5       = 18,  Condense6       = 19,
        Makeup1             = 20,   Makeup2         = 21,    Makeup3     = 22,   Makeup4             = 23,  Makeup5         = 24,  Makeup6         = 25,
        OTHER               = 26,

        /// <summary>
        /// The third scheme starts at 1, not 2, and also uses blocks of six: DeWatering 1 to 6,
        /// DissolvedAir 7 to 12, ClarifierWW 13 to 18 and ClarifierRW 19 to 24. It has no member
        /// above 24, so OTHER at 26 belongs to the second scheme only.
        /// </summary>
        DeWatering1             = 1,        DeWatering2             = 2,        DeWatering3             = 3,        DeWatering4             = 4,        DeWatering5             = 5,        DeWatering6             = 6,
        DissolvedAir1           = 7,        DissolvedAir2           = 8,        DissolvedAir3           = 9,        DissolvedAir4           = 10,       DissolvedAir5           = 11,       DissolvedAir6           = 12,
        ClarifierWW1            = 13,       ClarifierWW2            = 14,       ClarifierWW3            = 15,       ClarifierWW4            = 16,       ClarifierWW5            = 17,       ClarifierWW6            = 18,
        ClarifierRW1            = 19,       ClarifierRW2            = 20,       ClarifierRW3            = 21,       ClarifierRW4            = 22,       ClarifierRW5            = 23,       ClarifierRW6            = 24,

    }

    /// <summary>
    /// Admin, Logging and Service take 1, 2 and 3, and the member set to 10000 follows them in the
    /// listing. TcdAdmin restarts counting at 9, so it, FirstRequest and the later Tcd members take
    /// 9 through 15. Values 0 and 4 through 8 have no name, and the listing order is not the
    /// numeric order.
    /// </summary>
    public enum ServiceType : uint
    {
        Admin = 1,
        Logging,
        Service,
        /// <summary>
        /// Because TcdAdmin on the next line is given 9 explicitly, implicit counting does not
        /// continue from 10000. Without that explicit value TcdAdmin would be 10001 and every
        /// member after it would shift with it.
        /// </summary>
        XBox = 10000,
        TcdAdmin = 9,
        TcdLogRequest,
        FirstRequest,
        TcdLogging,
        TcdAdminResync,
        TcdMaster,
        TcdFetchCentralData
    };

    /// <summary>
    /// Message codes fall into bands. The UTIL band has the top bit set, from 0x80000000 up, and
    /// the other bands start at 0x0, 0x1000, 0x2000, 0x4000 and 0x8000. Inside each band most
    /// members come in pairs, a request or notice followed by its _ACK member one higher. The
    /// implicit numbering keeps that pattern only as long as members are added in pairs.
    /// </summary>
    public enum AdminMessageType : uint
    {
        /// <summary>
        /// unchecked((uint)-2147483648) wraps the smallest 32-bit int to 0x80000000. The next line
        /// gives UTIL_OFFSET the same value, so the two names are aliases of one number and
        /// ToString may print either.
        /// </summary>
        UTIL_UPDATE_PRODUCT = unchecked((uint)-2147483648),
        UTIL_OFFSET = unchecked((uint)-2147483648) ,
        /// <summary>
        /// The remaining UTIL codes are written in hex directly above that base, 0x80000001 through
        /// 0x80000004.
        /// </summary>
        UTIL_UPDATE_CONTROLLER_NAME = 0x80000001,
        UTIL_UPDATE_RESYNC = 0x80000002,
        UTIL_PROVIDE_FACILITY_ACCESS = 0x80000003,
        UTIL_UPDATE_DB = 0x80000004,

        /// <summary>
        /// ECP_NOT_ADMIN_MESSAGE is 0 and each following member counts up by one.
        /// ECP_REQ_CONTROLLER_ID is 1 and its ACK is 2, and the pairs run on to
        /// ECP_REQ_CONTROL_LOOP_ADV_FLU_ACK at 14, so requests are odd and ACKs even in this
        /// stretch.
        /// </summary>
        ECP_NOT_ADMIN_MESSAGE = 0x00000000,
        ECP_REQ_CONTROLLER_ID,
        ECP_REQ_CONTROLLER_ID_ACK,
        ECP_REQ_CONFIG_LIST,
        ECP_REQ_CONFIG_LIST_ACK,
        ECP_REQ_CONTROL_LOOP_SETPOINT,
        ECP_REQ_CONTROL_LOOP_SETPOINT_ACK,
        ECP_REQ_CONTROL_LOOP_MONITOR,
        ECP_REQ_CONTROL_LOOP_MONITOR_ACK,
        ECP_REQ_CONTROL_LOOP_TIMER,
        ECP_REQ_CONTROL_LOOP_TIMER_ACK,
        ECP_REQ_PREFERENCES,
        ECP_REQ_PREFERENCES_ACK,
        ECP_REQ_CONTROL_LOOP_ADV_FLU,
        ECP_REQ_CONTROL_LOOP_ADV_FLU_ACK,
        /// <summary>
        /// The explicit 0x10 is 16, which leaves 15 without a name, and this ACK has no request
        /// member before it. Counting resumes from it, so ECP_REQ_CONTROL_LOOP_3D_BIO is 17 and its
        /// ACK 18. From here on requests are odd and ACKs even.
        /// </summary>
        ECP_REQ_DISP_ACK                                        = 0x00000010,  // Added for Alchemy Disp so no ECP specific changes would need to be made on the server
        ECP_REQ_CONTROL_LOOP_3D_BIO,
        ECP_REQ_CONTROL_LOOP_3D_BIO_ACK,
        ECP_REQ_VELRIREL_360_COMM_STATUS,
        ECP_REQ_VELRIREL_360_COMM_STATUS_ACK,
        ECP_REQ_CONTROL_LOOP_PID,
        ECP_REQ_CONTROL_LOOP_PID_ACK,
        ECP_REQ_SYSTEM_NAME,
        ECP_REQ_SYSTEM_NAME_ACK,
        ECP_REQ_USER_AUTHENTICATION,
        ECP_REQ_USER_AUTHENTICATION_ACK,
        ECP_REQ_REPLACEMENT,
        ECP_REQ_REPLACEMENT_ACK,
        ECP_REQ_PREFERENCES_REPLACE,
        ECP_REQ_PREFERENCES_REPLACE_ACK,
        ECP_REQ_IO_REPLACE,
        ECP_REQ_IO_REPLACE_ACK,
        ECP_REQ_AO_REPLACE,
        ECP_REQ_AO_REPLACE_ACK,
        ECP_REQ_DI_REPLACE,
        ECP_REQ_DI_REPLACE_ACK,
        ECP_REQ_DISP_REPLACE,
        ECP_REQ_DISP_REPLACE_ACK,
        ECP_REQ_TANK_REPLACE,
        ECP_REQ_TANK_REPLACE_ACK,
        ECP_REQ_CONTROL_LOOP_SETPOINT_REPLACE,
        ECP_REQ_CONTROL_LOOP_SETPOINT_REPLACE_ACK,
        ECP_REQ_CONTROL_LOOP_MONITOR_REPLACE,
        ECP_REQ_CONTROL_LOOP_MONITOR_REPLACE_ACK,
        ECP_REQ_CONTROL_LOOP_TIMER_REPLACE,
        ECP_REQ_CONTROL_LOOP_TIMER_REPLACE_ACK,
        ECP_REQ_CONTROL_LOOP_ADV_FLU_REPLACE,
        ECP_REQ_CONTROL_LOOP_ADV_FLU_REPLACE_ACK,
        ECP_REQ_SOLDTO_SHIPTO_VERIFICATION,
        ECP_REQ_SOLDTO_SHIPTO_VERIFICATION_ACK,
        ECP_REQ_CONTROL_LOOP_3D_BIO_REPLACE,
        ECP_REQ_CONTROL_LOOP_3D_BIO_REPLACE_ACK,
        ECP_REQ_CONTROL_LOOP_PID_REPLACE,
        ECP_REQ_CONTROL_LOOP_PID_REPLACE_ACK,
        ECP_REQ_NDM_MONITOR_REPLACE,
        ECP_REQ_NDM_MONITOR_REPLACE_ACK,
        ECP_REQ_CLEANING_REPLACE,
        ECP_REQ_CLEANING_REPLACE_ACK,
        ECP_REQ_MANUAL_OVERRIDE_REPLACE,
        ECP_REQ_MANUAL_OVERRIDE_REPLACE_ACK,
        ECP_REQ_CONTROL_OVERRIDE_REPLACE,
        ECP_REQ_CONTROL_OVERRIDE_REPLACE_ACK,
        ECP_REQ_NETWORK_INTERFACE_REPLACE,
        ECP_REQ_NETWORK_INTERFACE_REPLACE_ACK,
        ECP_REQ_MBUS_INPUT_CONFIG_REPLACE,
        ECP_REQ_MBUS_INPUT_CONFIG_REPLACE_ACK,
        ECP_REQ_MBUS_SLAVE_REPLACE,
        ECP_REQ_MBUS_SLAVE_REPLACE_ACK,
        ECP_REQ_CONTROL_WATER_METER,
        ECP_REQ_CONTROL_WATER_METER_ACK,
        ECP_REQ_CONTROL_WATER_METER_REPLACE,
        ECP_REQ_CONTROL_WATER_METER_REPLACE_ACK,
        ECP_REQ_CONTROL_HYBRID_1,
        ECP_REQ_CONTROL_HYBRID_1_ACK,
        ECP_REQ_CONTROL_HYBRID_1_REPLACE,
        ECP_REQ_CONTROL_HYBRID_1_REPLACE_ACK,
        ECP_REQ_CONTROL_HYBRID_2,
        ECP_REQ_CONTROL_HYBRID_2_ACK,
        ECP_REQ_CONTROL_HYBRID_2_REPLACE,
        ECP_REQ_CONTROL_HYBRID_2_REPLACE_ACK,
        ECP_REQ_PROBE_COMPENSATION_REPLACE,
        /// <summary>
        /// The request band ends with this ACK at 82 (0x52), far below the update band at 0x1000.
        /// Pairs appended after it take 83 and up without moving any existing value.
        /// </summary>
        ECP_REQ_PROBE_COMPENSATION_REPLACE_ACK,

        /// <summary>
        /// This member opens the update band at 0x1000, and UpdateOffset is an alias of it. An
        /// alias given a value resets implicit counting to that value, so
        /// ECP_CONFIG_SETUP_UPDATE_ACK becomes 0x1001. Moving the alias to a later position would
        /// make the member after it repeat a number already used.
        /// </summary>
        ECP_CONFIG_SETUP_UPDATE                                 = 0x00001000,
        UpdateOffset = ECP_CONFIG_SETUP_UPDATE,
        ECP_CONFIG_SETUP_UPDATE_ACK,
        ECP_CONNECTION_METHOD_UPDATE,
        ECP_CONNECTION_METHOD_UPDATE_ACK,
        ECP_CONTROL_LOOP_SETPOINT_UPDATE,
        ECP_CONTROL_LOOP_SETPOINT_UPDATE_ACK,
        ECP_CONTROL_LOOP_MONITOR_UPDATE,
        ECP_CONTROL_LOOP_MONITOR_UPDATE_ACK,
        ECP_CONTROL_LOOP_TIMER_UPDATE,
        ECP_CONTROL_LOOP_TIMER_UPDATE_ACK,
        ECP_CONTROL_LOOP_IO_UPDATE,
        ECP_CONTROL_LOOP_IO_UPDATE_ACK,
        ECP_PREFERENCES_UPDATE,
        ECP_PREFERENCES_UPDATE_ACK,
        ECP_DIGITAL_INPUTS_UPDATE,
        ECP_DIGITAL_INPUTS_UPDATE_ACK,
        ECP_CONTROL_LOOP_ADV_FLU_UPDATE,
        ECP_CONTROL_LOOP_ADV_FLU_UPDATE_ACK,
        ECP_ANALOG_OUTPUTS_UPDATE,
        ECP_ANALOG_OUTPUTS_UPDATE_ACK,
        ECP_NDM_MONITOR_UPDATE,
        ECP_NDM_MONITOR_UPDATE_ACK,
        ECP_BOARDS_UPDATE,
        ECP_BOARDS_UPDATE_ACK,
        ECP_DISP_UPDATE,
        ECP_DISP_UPDATE_ACK,
        ECP_TANK_UPDATE,
        ECP_TANK_UPDATE_ACK,
        ECP_MANUAL_OVERRIDE_UPDATE,
        ECP_MANUAL_OVERRIDE_UPDATE_ACK,
        /// <summary>
        /// Each update member sits at an even offset from 0x1000 and its ACK one above it. For
        /// example, ECP_CONTROL_LOOP_3D_BIO_UPDATE is 0x101E (offset 30) and
        /// ECP_EXTERNAL_STATUS_UPDATE is 0x1020 (offset 32).
        /// </summary>
        ECP_CONTROL_LOOP_3D_BIO_UPDATE,
        ECP_CONTROL_LOOP_3D_BIO_UPDATE_ACK,
        ECP_EXTERNAL_STATUS_UPDATE,
        ECP_EXTERNAL_STATUS_UPDATE_ACK,
        ECP_SU_HISTORY_UPDATE,
        ECP_SU_HISTORY_UPDATE_ACK,
        ECP_COMMISSIONING_STATE_UPDATE,
        ECP_COMMISSIONING_STATE_UPDATE_ACK,
        ECP_CONTROL_LOOP_PID_UPDATE,
        ECP_CONTROL_LOOP_PID_UPDATE_ACK,
        ECP_CLEANING_UPDATE,
        ECP_CLEANING_UPDATE_ACK,
        ECP_CONTROL_OVERRIDE_UPDATE,
        ECP_CONTROL_OVERRIDE_UPDATE_ACK,
        ECP_CALIBRATION_UPDATE,
        ECP_CALIBRATION_UPDATE_ACK,	
        ECP_NETWORK_INTERFACE_UPDATE,
        ECP_NETWORK_INTERFACE_UPDATE_ACK,
        ECP_MBUS_INPUT_CONFIG_UPDATE,
        ECP_MBUS_INPUT_CONFIG_UPDATE_ACK,
        ECP_MBUS_SLAVE_UPDATE,
        ECP_MBUS_SLAVE_UPDATE_ACK,
        ECP_CONTROL_WATER_METER_UPDATE,
        ECP_CONTROL_WATER_METER_UPDATE_ACK,
        /// <summary>
        /// Code that looks members up by name must use ECPCONTROLHYBRID1UPDATE exactly as spelled.
        /// Its value 0x1036 still pairs with ECP_CONTROL_HYBRID_1_UPDATE_ACK at 0x1037.
        /// </summary>
        ECPCONTROLHYBRID1UPDATE,
        ECP_CONTROL_HYBRID_1_UPDATE_ACK,
        ECP_CONTROL_HYBRID_2_UPDATE,
        ECP_CONTROL_HYBRID_2_UPDATE_ACK,
        ECP_PROBE_COMPENSATION_UPDATE,
        ECP_PROBE_COMPENSATION_UPDATE_ACK,
        ECP_PROCESS_STREAM_UPDATE,
        ECP_PROCESS_STREAM_UPDATE_ACK,
        ECP_PRODUCT_TANK_UPDATE,
        ECP_PRODUCT_TANK_UPDATE_ACK,
        ECP_PRODUCT_STREAM_UPDATE,
        ECP_PRODUCT_STREAM_UPDATE_ACK,
        ECP_VIRTUAL_TAG_UPDATE,
        ECP_VIRTUAL_TAG_UPDATE_ACK,
        ECP_CONTROL_SETPOINT_DELIVERY_UPDATE,
        ECP_CONTROL_SETPOINT_DELIVERY_UPDATE_ACK,
        ECP_ALCHEMY_DISP_UPDATE,
        ECP_ALCHEMY_DISP_UPDATE_ACK,
        ECP_CONTROL_SP_SHOCK_UPDATE,
        ECP_CONTROL_SP_SHOCK_UPDATE_ACK,
        ECP_ACLIP_UPDATE,
        ECP_ACLIP_UPDATE_ACK,
        ECP_CAPO4_ANALYZER_UPDATE,
        ECP_CAPO4_ANALYZER_UPDATE_ACK,
        ECP_OXIDANT_ANALYZER_UPDATE,
        ECP_OXIDANT_ANALYZER_UPDATE_ACK,
        ECP_CHEMICAL_USAGE_UPDATE,
        ECP_CHEMICAL_USAGE_UPDATE_ACK,
        ECP_DECAF_UPDATE,
        ECP_DECAF_UPDATE_ACK,
        /// <summary>
        /// The last pair of the update band is at 0x1054 and 0x1055, offsets 84 and 85 from the
        /// band base.
        /// </summary>
        ECP_FLAMEL_DISP_UPDATE,
        ECP_FLAMEL_DISP_UPDATE_ACK,

        /// <summary>
        /// The Description attribute gives a display label for a resync kind. Only request members
        /// carry it, the ACK members do not, and ENV_DECAF_RESYNC is the one request without a
        /// label, so code that reads the attribute has to handle its absence.
        /// </summary>
        [Description("Configuration Setup")]                    ENV_CONFIG_SETUP_RESYNC                                 = 0x00002000,
        /// <summary>
        /// ResyncOffset aliases the band base 0x2000 the same way UpdateOffset does, so
        /// ENV_CONFIG_SETUP_RESYNC_ACK is 0x2001.
        /// </summary>
        ResyncOffset = ENV_CONFIG_SETUP_RESYNC,
        ENV_CONFIG_SETUP_RESYNC_ACK,
        [Description("Connection Settings")]                    ENV_CONNECTION_METHOD_RESYNC,
        ENV_CONNECTION_METHOD_RESYNC_ACK,
        [Description("On/Off Control Loops")]                   ENV_CONTROL_LOOP_SETPOINT_RESYNC,
        ENV_CONTROL_LOOP_SETPOINT_RESYNC_ACK,
        [Description("Monitor Control Loops")]                  ENV_CONTROL_LOOP_MONITOR_RESYNC,
        ENV_CONTROL_LOOP_MONITOR_RESYNC_ACK,
        [Description("Timer Control Loops")]                    ENV_CONTROL_LOOP_TIMER_RESYNC,
        ENV_CONTROL_LOOP_TIMER_RESYNC_ACK,
        [Description("Sensors and Relays")]                     ENV_CONTROL_LOOP_IO_RESYNC,
        ENV_CONTROL_LOOP_IO_RESYNC_ACK,
        [Description("Controller Preferences")]                 ENV_PREFERENCES_RESYNC,
        ENV_PREFERENCES_RESYNC_ACK,
        [Description("Digital Inputs")]                         ENV_DIGITAL_INPUTS_RESYNC,
        ENV_DIGITAL_INPUTS_RESYNC_ACK,
        [Description("Advanced Fluorometer settings")]          ENV_CONTROL_LOOP_ADV_FLU_RESYNC,
        ENV_CONTROL_LOOP_ADV_FLU_RESYNC_ACK,
        [Description("Analog Outputs")]                         ENV_ANALOG_OUTPUTS_RESYNC,
        ENV_ANALOG_OUTPUTS_RESYNC_ACK,
        [Description("NDM Monitors")]                           ENV_NDM_MONITOR_RESYNC,
        ENV_NDM_MONITOR_RESYNC_ACK,
        [Description("IO Boards")]                              ENV_BOARDS_RESYNC,
        ENV_BOARDS_RESYNC_ACK,
        [Description("Dispenser Device")]                       ENV_DISP_RESYNC,
        ENV_DISP_RESYNC_ACK,
        [Description("Tanks")]                                  ENV_TANK_RESYNC,
        ENV_TANK_RESYNC_ACK,
        [Description("Manual Overrides")]                       ENV_MANUAL_OVERRIDE_RESYNC,
        ENV_MANUAL_OVERRIDE_RESYNC_ACK,
        [Description("3D Bio Control Loops")]                   ENV_CONTROL_LOOP_3D_BIO_RESYNC,
        ENV_CONTROL_LOOP_3D_BIO_RESYNC_ACK,
        /// <summary>
        /// Here the resync order departs from the update band. ENV_SU_HISTORY_RESYNC is at offset
        /// 32 (0x2020), where the update band has external status, and ENV_EXTERNAL_STATUS_RESYNC
        /// falls to offset 38. From cleaning at offset 40 the two bands line up again. So for su
        /// history, commissioning state, PID and external status, a resync value is not the update
        /// value plus 0x1000.
        /// </summary>
        [Description("Su History")]                             ENV_SU_HISTORY_RESYNC,
        ENV_SU_HISTORY_RESYNC_ACK,
        [Description("Commissioning State")]                    ENV_COMMISSIONING_STATE_RESYNC,
        ENV_COMMISSIONING_STATE_RESYNC_ACK,
        [Description("PID Control Loops")]                      ENV_CONTROL_LOOP_PID_RESYNC,
        ENV_CONTROL_LOOP_PID_RESYNC_ACK,
        [Description("Maintenance Mode")]                       ENV_EXTERNAL_STATUS_RESYNC,
        ENV_EXTERNAL_STATUS_RESYNC_ACK,
        [Description("Sensor Cleaning")]                        ENV_CLEANING_RESYNC,
        ENV_CLEANING_RESYNC_ACK,
        [Description("Control Overrides")]	                    ENV_CONTROL_OVERRIDE_RESYNC,
		ENV_CONTROL_OVERRIDE_RESYNC_ACK,
        [Description("Calibration")]                            ENV_CALIBRATION_RESYNC,
		ENV_CALIBRATION_RESYNC_ACK,
        [Description("Modbus Network Interfaces")]              ENV_NETWORK_INTERFACE_RESYNC,
        ENV_NETWORK_INTERFACE_RESYNC_ACK,
        [Description("Modbus Input Configuration")]            ENV_MBUS_INPUT_CONFIG_RESYNC,
        ENV_MBUS_INPUT_CONFIG_RESYNC_ACK,
        [Description("Modbus Slave Devices")]                   ENV_MBUS_SLAVE_RESYNC,
        ENV_MBUS_SLAVE_RESYNC_ACK,
        [Description("Water Meter Control")]                    ENV_CONTROL_WATER_METER_RESYNC,
        ENV_CONTROL_WATER_METER_RESYNC_ACK,
        [Description("Hybrid 1 Control")]                       ENV_CONTROL_HYBRID_1_RESYNC,
        ENV_CONTROL_HYBRID_1_RESYNC_ACK,
        [Description("Hybrid 2 Control")]                       ENV_CONTROL_HYBRID_2_RESYNC,
        ENV_CONTROL_HYBRID_2_RESYNC_ACK,
        [Description("Probe Compensation")]                     ENV_PROBE_COMPENSATION_RESYNC,
        ENV_PROBE_COMPENSATION_RESYNC_ACK,
        [Description("Process Stream")]                         ENV_PROCESS_STREAM_RESYNC,
        ENV_PROCESS_STREAM_RESYNC_ACK,
        [Description("Product Tank")]                           ENV_PRODUCT_TANK_RESYNC,
        ENV_PRODUCT_TANK_RESYNC_ACK,
        [Description("Product Stream")]                         ENV_PRODUCT_STREAM_RESYNC,
        ENV_PRODUCT_STREAM_RESYNC_ACK,
        [Description("Virtual Tag")]                            ENV_VIRTUAL_TAG_RESYNC,
        ENV_VIRTUAL_TAG_RESYNC_ACK,
        [Description("Setpoint Delivery")]                      ENV_CONTROL_SETPOINT_DELIVERY_RESYNC,
        ENV_CONTROL_SETPOINT_DELIVERY_RESYNC_ACK,
        [Description("Alchemy Dispenser")]                      ENV_ALCHEMY_DISP_RESYNC,
        ENV_ALCHEMY_DISP_RESYNC_ACK,
        [Description("Setpoint Shock")]                         ENV_CONTROL_SP_SHOCK_RESYNC,
        ENV_CONTROL_SP_SHOCK_RESYNC_ACK,
        [Description("Access Control")]                         ENV_ACLIP_RESYNC,
        ENV_ACLIP_RESYNC_ACK,
        [Description("CaPO4 Analyzer")]                         ENV_CAPO4_ANALYZER_RESYNC,
        ENV_CAPO4_ANALYZER_RESYNC_ACK,
        [Description("Velrirel Oxidant Sensor")]                   ENV_OXIDANT_ANALYZER_RESYNC,
        ENV_OXIDANT_ANALYZER_RESYNC_ACK,
        [Description("Chemical Usage")]                         ENV_CHEMICAL_USAGE_RESYNC,
        ENV_CHEMICAL_USAGE_RESYNC_ACK,
        ENV_DECAF_RESYNC,
        ENV_DECAF_RESYNC_ACK,
        /// <summary>
        /// The resync band ends with this pair at 0x2054 and 0x2055, the same offsets the update
        /// band uses for its last pair.
        /// </summary>
        [Description("Flamel Dispenser")]                       ENV_FLAMEL_DISP_RESYNC,
        ENV_FLAMEL_DISP_RESYNC_ACK,

        /// <summary>
        /// The push band starts at 0x4000 with its ACK at 0x4001, and only then comes the
        /// PushOffset alias. Because the alias resets counting to 0x4000,
        /// ENV_CONNECTION_METHOD_PUSH needs its explicit 0x4002. Without it, it would take 0x4001
        /// and repeat the value of ENV_CONFIG_SETUP_PUSH_ACK.
        /// </summary>
        ENV_CONFIG_SETUP_PUSH                                   = 0x00004000,
        ENV_CONFIG_SETUP_PUSH_ACK,
        PushOffset = ENV_CONFIG_SETUP_PUSH,
        ENV_CONNECTION_METHOD_PUSH                              = 0x00004002,
        ENV_CONNECTION_METHOD_PUSH_ACK,
        ENV_CONTROL_LOOP_SETPOINT_PUSH,
        ENV_CONTROL_LOOP_SETPOINT_PUSH_ACK,
        ENV_CONTROL_LOOP_MONITOR_PUSH,
        ENV_CONTROL_LOOP_MONITOR_PUSH_ACK,
        ENV_CONTROL_LOOP_TIMER_PUSH,
        ENV_CONTROL_LOOP_TIMER_PUSH_ACK,
        ENV_CONTROL_LOOP_IO_PUSH,
        ENV_CONTROL_LOOP_IO_PUSH_ACK,
        ENV_PREFERENCES_PUSH,
        ENV_PREFERENCES_PUSH_ACK,
        ENV_DIGITAL_INPUTS_PUSH,
        ENV_DIGITAL_INPUTS_PUSH_ACK,
        ENV_CONTROL_LOOP_ADV_FLU_PUSH,
        ENV_CONTROL_LOOP_ADV_FLU_PUSH_ACK,
        ENV_ANALOG_OUTPUTS_PUSH,
        ENV_ANALOG_OUTPUTS_PUSH_ACK,
        ENV_NDM_MONITOR_PUSH,
        ENV_NDM_MONITOR_PUSH_ACK,
        ENV_BOARDS_PUSH,
        ENV_BOARDS_PUSH_ACK,
        ENV_DISP_PUSH,
        ENV_DISP_PUSH_ACK,
        ENV_TANK_PUSH,
        ENV_TANK_PUSH_ACK,
        ENV_MANUAL_OVERRIDE_PUSH,
        ENV_MANUAL_OVERRIDE_PUSH_ACK,
        ENV_CONTROL_LOOP_3D_BIO_PUSH,
        ENV_CONTROL_LOOP_3D_BIO_PUSH_ACK,
        ENV_EXTERNAL_STATUS_PUSH,
        ENV_EXTERNAL_STATUS_PUSH_ACK,
        ENV_SU_HISTORY_PUSH,
        ENV_SU_HISTORY_PUSH_ACK,
        /// <summary>
        /// ENV_SU_BACKOUT_PUSH has no update or resync counterpart, and the push band has no
        /// commissioning or calibration pairs. So offset 36 is backout here but commissioning in
        /// updates. From network interface on, each push offset is two lower than its update
        /// offset: network interface is 46 in updates but 44 here.
        /// </summary>
        ENV_SU_BACKOUT_PUSH,
        ENV_SU_BACKOUT_PUSH_ACK,
        ENV_CONTROL_LOOP_PID_PUSH,
        ENV_CONTROL_LOOP_PID_PUSH_ACK,
        ENV_CLEANING_PUSH,
        ENV_CLEANING_PUSH_ACK,
        ENV_CONTROL_OVERRIDE_PUSH,
        ENV_CONTROL_OVERRIDE_PUSH_ACK,
        ENV_NETWORK_INTERFACE_PUSH,
        ENV_NETWORK_INTERFACE_PUSH_ACK,
        ENV_MBUS_INPUT_CONFIG_PUSH,
        ENV_MBUS_INPUT_CONFIG_PUSH_ACK,
        ENV_MBUS_SLAVE_PUSH,
        ENV_MBUS_SLAVE_PUSH_ACK,
        ENV_CONTROL_WATER_METER_PUSH,
        ENV_CONTROL_WATER_METER_PUSH_ACK,
        ENV_CONTROL_HYBRID_1_PUSH,
        ENV_CONTROL_HYBRID_1_PUSH_ACK,
        ENV_CONTROL_HYBRID_2_PUSH,
        ENV_CONTROL_HYBRID_2_PUSH_ACK,
        ENV_PROBE_COMPENSATION_PUSH,
        ENV_PROBE_COMPENSATION_PUSH_ACK,
        ENV_PROCESS_STREAM_PUSH,
        ENV_PROCESS_STREAM_PUSH_ACK,
        ENV_PRODUCT_TANK_PUSH,
        ENV_PRODUCT_TANK_PUSH_ACK,
        ENV_PRODUCT_STREAM_PUSH,
        ENV_PRODUCT_STREAM_PUSH_ACK,
        ENV_VIRTUAL_TAG_PUSH,
        ENV_VIRTUAL_TAG_PUSH_ACK,
        ENV_CONTROL_SETPOINT_DELIVERY_PUSH,
        ENV_CONTROL_SETPOINT_DELIVERY_PUSH_ACK,
        ENV_ALCHEMY_DISP_PUSH,
        ENV_ALCHEMY_DISP_PUSH_ACK,
        ENV_CONTROL_SP_SHOCK_PUSH,
        ENV_CONTROL_SP_SHOCK_PUSH_ACK,
        ENV_ACLIP_PUSH,
        ENV_ACLIP_PUSH_ACK,
        ENV_CAPO4_ANALYZER_PUSH,
        ENV_CAPO4_ANALYZER_PUSH_ACK,
        ENV_OXIDANT_ANALYZER_PUSH,
        ENV_OXIDANT_ANALYZER_PUSH_ACK,
        ENV_CHEMICAL_USAGE_PUSH,
        ENV_CHEMICAL_USAGE_PUSH_ACK,
        /// <summary>
        /// ENV_DECAF_PUSH lands at 0x4050 and its ACK at 0x4051, the last implicitly numbered
        /// values in the push band.
        /// </summary>
        ENV_DECAF_PUSH,
        ENV_DECAF_PUSH_ACK,
        /// <summary>
        /// The full-resync pair takes explicit values 0x8000 and 0x8001, a band of its own. The
        /// member after it is given 0x4052 explicitly, so it is not counted on from 0x8001.
        /// </summary>
        ENV_FULL_RESYNC                                         = 0x00008000,
        ENV_FULL_RESYNC_ACK                                     = 0x00008001,
        /// <summary>
        /// The explicit 0x4052 places this pair in the push band right after the decaf ACK at
        /// 0x4051, and its ACK follows at 0x4053. A pair appended at the end of the enum without an
        /// explicit value would take 0x4054 and 0x4055, still inside the push band.
        /// </summary>
        ENV_FLAMEL_DISP_PUSH                                    = 0x00004052,
        ENV_FLAMEL_DISP_PUSH_ACK
    }

    /// <summary>
    /// Every member has an explicit value, running 0 through 241 with no gaps, so moving lines does
    /// not change any number. The listing is mostly alphabetical, but some entries sit where their
    /// number puts them, such as the Ivory Coast at 51 between Croatia and Cuba, and Romania at 173
    /// before Reunion. A new country needs 242 or above to leave existing values unchanged.
    /// </summary>
    public enum EcpCountries : int
    {
        DM_COUNTRY_AFGHANSITAN                                      = 0,
        DM_COUNTRY_ALAND_ISLANDS                                    = 1,
        DM_COUNTRY_ALBANIA                                          = 2,
        DM_COUNTRY_ALGERIA                                          = 3,
        DM_COUNTRY_AMERICAN_SAMOA                                   = 4,
        DM_COUNTRY_ANDORRA                                          = 5,
        DM_COUNTRY_ANGOLA                                           = 6,
        DM_COUNTRY_ANGUILLA                                         = 7,
        DM_COUNTRY_ARGENTINA                                        = 8,
        DM_COUNTRY_ARMENIA                                          = 9,
        DM_COUNTRY_ARUBA                                            = 10,
        DM_COUNTRY_AUSTRALIA                                        = 11,
        DM_COUNTRY_AUSTRIA                                          = 12,
        DM_COUNTRY_AZERBAIJAN                                       = 13,
        DM_COUNTRY_BAHRAIN                                          = 14,
        DM_COUNTRY_BANGLADESH                                       = 15,
        DM_COUNTRY_BARBADOS                                         = 16,
        DM_COUNTRY_BELARUS                                          = 17,
        DM_COUNTRY_BELGIUM                                          = 18,
        DM_COUNTRY_BELIZE                                           = 19,
        DM_COUNTRY_BENIN                                            = 20,
        DM_COUNTRY_BERMUDA                                          = 21,
        DM_COUNTRY_BHUTAN                                           = 22,
        DM_COUNTRY_BOLIVIA                                          = 23,
        DM_COUNTRY_BOSNIA_AND_HERZEGOVINA                           = 24,
        DM_COUNTRY_BOTSWANA                                         = 25,
        DM_COUNTRY_BRAZIL                                           = 26,
        DM_COUNTRY_BRITISH_INDIAN_OCEAN_TERRITORY                   = 27,
        DM_COUNTRY_BRITISH_VIRGIN_ISLANDS                           = 28,
        DM_COUNTRY_BRUNEI                                           = 29,
        DM_COUNTRY_BULGARIA                                         = 30,
        DM_COUNTRY_BURKINA_FASO                                     = 31,
        DM_COUNTRY_BURMA                                            = 32,
        DM_COUNTRY_BURUNDI                                          = 33,
        DM_COUNTRY_CAMBODIA                                         = 34,
        DM_COUNTRY_CAMEROON                                         = 35,
        DM_COUNTRY_CANADA                                           = 36,
        DM_COUNTRY_CAPE_VERDE                                       = 37,
        DM_COUNTRY_CAYMAN_ISLANDS                                   = 38,
        DM_COUNTRY_CENTRAL_AFRICAN_REPUBLIC                         = 39,
        DM_COUNTRY_CHAD                                             = 40,
        DM_COUNTRY_CHILE                                            = 41,
        DM_COUNTRY_CHINA                                            = 42,
        DM_COUNTRY_CHRISTMAS_ISLAND                                 = 43,
        DM_COUNTRY_COCOS_KEELING_ISLANDS                            = 44,
        DM_COUNTRY_COLLECTIVITY_OF_SAINT_MARTIN                     = 45,
        DM_COUNTRY_COLOMBIA                                         = 46,
        DM_COUNTRY_COMOROS                                          = 47,
        DM_COUNTRY_COOK_ISLANDS                                     = 48,
        DM_COUNTRY_COSTA_RICA                                       = 49,
        DM_COUNTRY_CROATIA                                          = 50,
        DM_COUNTRY_IVORY_COAST                                      = 51,
        DM_COUNTRY_CUBA                                             = 52,
        DM_COUNTRY_CYPRUS                                           = 53,
        DM_COUNTRY_CZECH_REPUBLIC                                   = 54,
        DM_COUNTRY_DEMOCRATIC_REPUBLIC_OF_THE_CONGO                 = 55,
        DM_COUNTRY_DENMARK                                          = 56,
        DM_COUNTRY_DJIBOUTI                                         = 57,
        DM_COUNTRY_DOMINICA                                         = 58,
        DM_COUNTRY_DOMINICAN_REPUBLIC                               = 59,
        DM_COUNTRY_EAST_TIMOR                                       = 60,
        DM_COUNTRY_ECUADOR                                          = 61,
        DM_COUNTRY_EGYPT                                            = 62,
        DM_COUNTRY_EL_SALVADOR                                      = 63,
        DM_COUNTRY_EQUATORIAL_GUINEA                                = 64,
        DM_COUNTRY_ERITREA                                          = 65,
        DM_COUNTRY_ESTONIA                                          = 66,
        DM_COUNTRY_ETHIOPIA                                         = 67,
        DM_COUNTRY_FALKLAND_ISLANDS                                 = 68,
        DM_COUNTRY_FAROE_ISLANDS                                    = 69,
        DM_COUNTRY_FEDERATED_STATES_OF_MICRONESIA                   = 70,
        DM_COUNTRY_FIJI                                             = 71,
        DM_COUNTRY_FINLAND                                          = 72,
        DM_COUNTRY_FRANCE                                           = 73,
        DM_COUNTRY_FRENCH_GUIANA                                    = 74,
        DM_COUNTRY_FRENCH_POLYNESIA                                 = 75,
        DM_COUNTRY_FRENCH_SOUTHERN_AND_ANTARCTIC_LANDS              = 76,
        DM_COUNTRY_GABON                                            = 77,
        DM_COUNTRY_GEORGIA                                          = 78,
        DM_COUNTRY_GERMANY                                          = 79,
        DM_COUNTRY_GHANA                                            = 80,
        DM_COUNTRY_GIBRALTAR                                        = 81,
        DM_COUNTRY_GREECE                                           = 82,
        DM_COUNTRY_GREENLAND                                        = 83,
        DM_COUNTRY_GRENADA                                          = 84,
        DM_COUNTRY_GUADELOUPE                                       = 85,
        DM_COUNTRY_GUAM                                             = 86,
        DM_COUNTRY_GUATEMALA                                        = 87,
        DM_COUNTRY_GUERNSEY                                         = 88,
        DM_COUNTRY_GUINEA                                           = 89,
        DM_COUNTRY_GUINEA_BISSAU                                    = 90,
        DM_COUNTRY_GUYANA                                           = 91,
        DM_COUNTRY_HAITI                                            = 92,
        DM_COUNTRY_HONDURAS                                         = 93,
        DM_COUNTRY_HONG_KONG                                        = 94,
        DM_COUNTRY_HUNGARY                                          = 95,
        DM_COUNTRY_ICELAND                                          = 96,
        DM_COUNTRY_INDIA                                            = 97,
        DM_COUNTRY_INDONESIA                                        = 98,
        DM_COUNTRY_IRAN                                             = 99,
        DM_COUNTRY_IRAQ                                             = 100,
        DM_COUNTRY_ISLE_OF_MAN                                      = 101,
        DM_COUNTRY_ISRAEL                                           = 102,
        DM_COUNTRY_ITALY                                            = 103,
        DM_COUNTRY_JAMAICA                                          = 104,
        DM_COUNTRY_JAPAN                                            = 105,
        DM_COUNTRY_JERSEY                                           = 106,
        DM_COUNTRY_JORDAN                                           = 107,
        DM_COUNTRY_KAZAKHSTAN                                       = 108,
        DM_COUNTRY_KENYA                                            = 109,
        DM_COUNTRY_KIRIBATI                                         = 110,
        DM_COUNTRY_KUWAIT                                           = 111,
        DM_COUNTRY_KYRGYZSTAN                                       = 112,
        DM_COUNTRY_LAOS                                             = 113,
        DM_COUNTRY_LATVIA                                           = 114,
        DM_COUNTRY_LEBANON                                          = 115,
        DM_COUNTRY_LESOTHO                                          = 116,
        DM_COUNTRY_LIBERIA                                          = 117,
        DM_COUNTRY_LIBYA                                            = 118,
        DM_COUNTRY_LIECHTENSTEIN                                    = 119,
        DM_COUNTRY_LITHUANIA                                        = 120,
        DM_COUNTRY_LUXEMBOURG                                       = 121,
        DM_COUNTRY_MACAU                                            = 122,
        DM_COUNTRY_MADAGASCAR                                       = 123,
        DM_COUNTRY_MALAWI                                           = 124,
        DM_COUNTRY_MALAYSIA                                         = 125,
        DM_COUNTRY_MALDIVES                                         = 126,
        DM_COUNTRY_MALI                                             = 127,
        DM_COUNTRY_MALTA                                            = 128,
        DM_COUNTRY_MARSHALL_ISLANDS                                 = 129,
        DM_COUNTRY_MARTINIQUE                                       = 130,
        DM_COUNTRY_MAURITANIA                                       = 131,
        DM_COUNTRY_MAURITIUS                                        = 132,
        DM_COUNTRY_MAYOTTE                                          = 133,
        DM_COUNTRY_MEXICO                                           = 134,
        DM_COUNTRY_MOLDOVA                                          = 135,
        DM_COUNTRY_MONACO                                           = 136,
        DM_COUNTRY_MONGOLIA                                         = 137,
        DM_COUNTRY_MONTENEGRO                                       = 138,
        DM_COUNTRY_MONTSERRAT                                       = 139,
        DM_COUNTRY_MOROCCO                                          = 140,
        DM_COUNTRY_MOZAMBIQUE                                       = 141,
        DM_COUNTRY_NAMIBIA                                          = 142,
        DM_COUNTRY_NAURU                                            = 143,
        DM_COUNTRY_NEPAL                                            = 144,
        DM_COUNTRY_NETHERLANDS                                      = 145,
        DM_COUNTRY_NETHERLANDS_ANTILLES                             = 146,
        DM_COUNTRY_NEW_CALEDONIA                                    = 147,
        DM_COUNTRY_NEW_ZEALAND                                      = 148,
        DM_COUNTRY_NICARAGUA                                        = 149,
        DM_COUNTRY_NIGER                                            = 150,
        DM_COUNTRY_NIUE                                             = 151,
        DM_COUNTRY_NORFOLK_ISLAND                                   = 152,
        DM_COUNTRY_NORTHERN_MARIANA_ISLANDS                         = 153,
        DM_COUNTRY_NORTH_KOREA                                      = 154,
        DM_COUNTRY_NORWAY                                           = 155,
        DM_COUNTRY_OMAN                                             = 156,
        DM_COUNTRY_PAKISTAN                                         = 157,
        DM_COUNTRY_PALAU                                            = 158,
        DM_COUNTRY_PALESTINIAN_TERRITORIES                          = 159,
        DM_COUNTRY_PANAMA                                           = 160,
        DM_COUNTRY_PAPUA_NEW_GUINEA                                 = 161,
        DM_COUNTRY_PARAGUAY                                         = 162,
        DM_COUNTRY_PERU                                             = 163,
        DM_COUNTRY_PHILIPPINES                                      = 164,
        DM_COUNTRY_PITCAIRN_ISLANDS                                 = 165,
        DM_COUNTRY_POLAND                                           = 166,
        DM_COUNTRY_PORTUGAL                                         = 167,
        DM_COUNTRY_PUERTO_RICO                                      = 168,
        DM_COUNTRY_QATAR                                            = 169,
        DM_COUNTRY_REPUBLIC_OF_IRELAND                              = 170,
        DM_COUNTRY_REPUBLIC_OF_MACEDONIA                            = 171,
        DM_COUNTRY_REPUBLIC_OF_THE_CONGO                            = 172,
        DM_COUNTRY_ROMANIA                                          = 173,
        DM_COUNTRY_REUNION                                          = 174,
        DM_COUNTRY_RUSSIA                                           = 175,
        DM_COUNTRY_RWANDA                                           = 176,
        DM_COUNTRY_SAINT_BARTHELEMY                                 = 177,
        DM_COUNTRY_SAINT_HELENA_ASCENSION_AND_TRISTAN_DA_CUNHA      = 178,
        DM_COUNTRY_SAINT_KITTS_AND_NEVIS                            = 179,
        DM_COUNTRY_SAINT_LUCIA                                      = 180,
        DM_COUNTRY_SAINT_PIERRE_AND_MIQUELON                        = 181,
        DM_COUNTRY_SAINT_VINCENT_AND_THE_GRENADINES                 = 182,
        DM_COUNTRY_SAMOA                                            = 183,
        DM_COUNTRY_SAN_MARINO                                       = 184,
        DM_COUNTRY_SAUDI_ARABIA                                     = 185,
        DM_COUNTRY_SENEGAL                                          = 186,
        DM_COUNTRY_SERBIA                                           = 187,
        DM_COUNTRY_SEYCHELLES                                       = 188,
        DM_COUNTRY_SIERRA_LEONE                                     = 189,
        DM_COUNTRY_SINGAPORE                                        = 190,
        DM_COUNTRY_SLOVAKIA                                         = 191,
        DM_COUNTRY_SLOVENIA                                         = 192,
        DM_COUNTRY_SOLOMON_ISLANDS                                  = 193,
        DM_COUNTRY_SOMALIA                                          = 194,
        DM_COUNTRY_SAO_TOME_AND_PRINCIPE                            = 195,
        DM_COUNTRY_SOUTH_AFRICA                                     = 196,
        DM_COUNTRY_SOUTH_GEORGIA_SOUTH_SANDWICH_ISLANDS             = 197,
        DM_COUNTRY_SOUTH_KOREA                                      = 198,
        DM_COUNTRY_SOUTH_SUDAN                                      = 199,
        DM_COUNTRY_SPAIN                                            = 200,
        DM_COUNTRY_SRI_LANKA                                        = 201,
        DM_COUNTRY_SUDAN                                            = 202,
        DM_COUNTRY_SURINAME                                         = 203,
        DM_COUNTRY_SVALBARD_AND_JAN_MAYEN                           = 204,
        DM_COUNTRY_SWAZILAND                                        = 205,
        DM_COUNTRY_SWEDEN                                           = 206,
        DM_COUNTRY_SWITZERLAND                                      = 207,
        DM_COUNTRY_SYRIA                                            = 208,
        DM_COUNTRY_TAIWAN                                           = 209,
        DM_COUNTRY_TAJIKISTAN                                       = 210,
        DM_COUNTRY_TANZANIA                                         = 211,
        DM_COUNTRY_THAILAND                                         = 212,
        DM_COUNTRY_THE_BAHAMAS                                      = 213,
        DM_COUNTRY_THE_GAMBIA                                       = 214,
        DM_COUNTRY_TOGO                                             = 215,
        DM_COUNTRY_TOKELAU                                          = 216,
        DM_COUNTRY_TONGA                                            = 217,
        DM_COUNTRY_TRINIDAD_AND_TOBAGO                              = 218,
        DM_COUNTRY_TUNISIA                                          = 219,
        DM_COUNTRY_TURKEY                                           = 220,
        DM_COUNTRY_TURKMENISTAN                                     = 221,
        DM_COUNTRY_TURKS_AND_CAICOS_ISLANDS                         = 222,
        DM_COUNTRY_TUVALU                                           = 223,
        DM_COUNTRY_UGANDA                                           = 224,
        DM_COUNTRY_UKRAINE                                          = 225,
        DM_COUNTRY_UNITED_ARAB_EMIRATES                             = 226,
        DM_COUNTRY_UNITED_KINGDOM                                   = 227,
        DM_COUNTRY_UNITED_STATES                                    = 228,
        DM_COUNTRY_UNITED_STATES_VIRGIN_ISLANDS                     = 229,
        DM_COUNTRY_URUGUAY                                          = 230,
        DM_COUNTRY_US_MINOR_OUTLYING_ISLANDS                        = 231,
        DM_COUNTRY_UZBEKISTAN                                       = 232,
        DM_COUNTRY_VANUATU                                          = 233,
        DM_COUNTRY_VATICAN_CITY                                     = 234,
        DM_COUNTRY_VENEZUELA                                        = 235,
        DM_COUNTRY_VIETNAM                                          = 236,
        DM_COUNTRY_WALLIS_AND_FUTUNA                                = 237,
        DM_COUNTRY_WESTERN_SAHARA                                   = 238,
        DM_COUNTRY_YEMEN                                            = 239,
        DM_COUNTRY_ZAMBIA                                           = 240,
        DM_COUNTRY_ZIMBABWE                                         = 241
    }

    /// <summary>
    /// Languages are numbered 0 through 27 explicitly, and NotAssigned is the highest value, 27,
    /// not 0. A zeroed field therefore reads as EnglishUs, not as unassigned.
    /// </summary>
    public enum EcpLanguages : int
    {
        EnglishUs = 0,
        EnglishUk = 1,
        French = 2,
        Dutch = 3,
        Italian = 4,
        Spanish = 5,
        German = 6,
        Chinese = 7,
        Japanese = 8,
        Korean = 9,
        Portugese = 10,
        Russian = 11,
        Polish = 12,
        Swedish = 13,
        Danish = 14,
        Finnish = 15,
        Croatian = 16,
        Czech = 17,
        Slovak = 18,
        Slovene = 19,
        Greek = 20,
        Romanian = 21,
        Bulgarian = 22,
        Estonian = 23,
        Hungarian = 24,
        Latvian = 25,
        Lithuanian = 26,
        NotAssigned = 27
    }

    /// <summary>
    /// Success is 0 and the numbered failures count up from 1. NotConfigured and
    /// CommunicationFailure sit apart at the top of the uint range, 0xFFFFFFFE and 0xFFFFFFFD. The
    /// values 33, 62 and 68 through 72 have no name, so a received code in one of those gaps stays
    /// a bare number and ToString prints its digits.
    /// </summary>
    public enum EcpErrCodes : uint
    {
        NotConfigured = 0xFFFFFFFE,
        CommunicationFailure = 0xFFFFFFFD,
        Success = 0,
        Timeout = 1,
        InvalidSoldTo = 2,
        InvalidShipTo = 3,
        InvalidOrderNumber = 4,
        InvalidTrackingNumber = 5,
        InvalidSystemType = 6,
        InvalidSoldToAndShipTo = 7,
        InvalidControllerId = 8,
        InvalidConfigName = 9,
        InvalidControlLoopId = 10,
        ControllerIdDoesNotExist = 11,
        ControllerSoftwareError = 12,
        InvalidSequenceNumber = 13,
        InvalidRecordNumber = 14,
        InvalidServerVersion = 15,
        InvalidMessageType = 16,
        InvalidPushRequest = 17,
        InvalidSuSource = 18,
        SuAlreadyInProgress = 19,

        WrongSuLevel = 20,
        SuBackoutNotAllowed = 21,
        UpdaterIncomplete = 22,
        UpdaterSkip = 23,
        ViewTupleFailedValidation = 24,
        TimerOutputConflict = 25,         //!< Tiemrs cannot have the same output assignments
        TimerProductConflict = 26,        //!< Timers cannot use the same product pump
        TimerBlowdownConflict = 27,       //!< Timers cannot use the blowdown valve because of lower priority timer actions
        PushOkUpdateFailed = 28,
        SlugConflict = 29,
        CleaningFull = 30,
        InvalidBlowdownTimer = 31,
        MakeupCycleNoDigitalInput = 32,                                       //!< Can't start makeup cycle w/o digital input (water meter) set properly waiting for prod alarm to clear.
        UserRejectRebootRequest = 34,
        ControllerRejectRebootRequest = 35,
        ClearAlarmFailed = 36,
        FluorometerInActive = 37,
        DataAcquisitionUpdating = 38,
        ORPNotConfigured = 39,
        BlowdownInUse = 40,
        DirectionInvalid = 41,
        Maintenance = 42,      //!< ORP Cal - Blowdown on Maintenance
        Interlock = 43,           //!< ORP Cal - Blowdown on Interlock
        Flow = 44,  //!< ORP Cal - No Control Loop Flow
        SensorError = 45, //!< ORP Cal - Active Error Code
        SolidsSumpEmpty = 46,  //!< LWP Reclaim - No solids available for reclaim due to solids sump empty or the emptying timer is active
        SolidsSumpOverflow = 47,  //!< LWP Reclaim - No solids available for reclaim due to solids sump overflow
        AlchemyDispInAlarm = 48,
        AlchemyDispInSensorError = 49,
        AlchemyDispDrainDel = 50,
        AlchemyDispDrainRec = 51,
        AlchemyDispRinseRec = 52,
        AlchemyDispDeactivated = 53,
        AlchemyDispInvalidParam = 54,
        GeneralOverrideInvalidInput = 55,
        AlchemyDispInStartup = 56,
        AlchemyDispInFS = 57,
        AlchemyDispWaitCong = 58,
        AlchemyResetNotAllowed = 59,
        AlchemyResetFailed = 60,
        DuplicateProductTankFriendlyName = 61,
        ACLOverflow = 63,
        ACLOverlap = 64,
        ACLBadOrder = 65,
        ACLBadAddr = 66,
        TimerOutputConflictRelayUnavailable = 67,
        ECP_CAPO4_MC_NOT_ALLOWED = 73,
        ECP_CAPO4_MC_FAILED = 74,
        OAManualCommandNotAllowed = 75,
        OAManualCommandFailed = 76,
        // Boiler Pulse Cleaning
        CleaningInProgress = 77,
        CleaningTooSoon = 78,
        CleaningNoFlow = 79,
        CleaningCLError = 80,

        /// <summary>
        /// These three codes take 81 to 83, continuing directly from the cleaning codes at 77 to
        /// 80.
        /// </summary>
        ECP_YS_MEASURING_INPROGRESS = 81,
        ECP_CHEM_USAGE_ALARM_RAISED = 82,
        ECP_ONLINE_DISINFECTION_RUNNING = 83,

        // Flamel dispenser specific ECP codes, 
        // keeping the same as in CLB500 - CCWSoftware/DeviceLayer/... 
        ECP_FLAMEL_DISP_SW_ERR = 84,
        /// <summary>
        /// The dispenser codes in this block run without gaps from 84 to 95, ending the enum.
        /// </summary>
        ECP_FLAMEL_DISP_WAIT_CONF = 85,
        ECP_FLAMEL_DISP_RESETTING = 86,
        ECP_FLAMEL_DISP_INT_LOCK = 87,
        ECP_FLAMEL_DISP_NOT_EMPTY = 88,
        ECP_FLAMEL_DISP_IN_SE = 89,
        ECP_FLAMEL_DISP_IN_DRAIN = 90,
        ECP_FLAMEL_DISP_IN_FLUSH = 91,
        ECP_FLAMEL_DISP_UNKNOWN_ERR = 92,
        ECP_FLAMEL_DISP_DEACTIVATED = 93,
        ECP_FLAMEL_DISP_INVALID_PARAM = 94,
        ECP_FLAMEL_DISP_MANUAL_REQ = 95
    }

    #endregion

    #region EcpString32

    /// <summary>
    /// StructLayout Size fixes the marshaled size at 32 bytes, and ByValArray makes the byte array
    /// marshal inline as 32 bytes. So the struct takes exactly 32 bytes inside any record that
    /// embeds it. A default value has a null array, and its Value is still the empty string because
    /// FromUtf8Bytes returns string.Empty for null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = STRINGLEN)]
    public struct EcpString32
    {
        private const int STRINGLEN = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGLEN)]
        private byte[] mUtf8Bytes;

        /// <summary>
        /// Getting Value decodes the stored bytes up to the first zero byte on every call, and
        /// setting it replaces the array with a new 32-byte one. A string whose UTF-8 form is
        /// longer than 32 bytes makes the setter throw rather than truncate. A string of exactly 32
        /// bytes fits with no terminating zero, and reading it back decodes the whole array.
        /// </summary>
        public string Value
        {
            get { return Utf8Helper.FromUtf8Bytes(mUtf8Bytes); }
            set { mUtf8Bytes = Utf8Helper.ToFixedLengthUtf8Bytes(value, STRINGLEN); }
        }

        /// <summary>
        /// Lets an EcpString32 be used wherever a string is expected. The result is never null,
        /// since Value gives string.Empty for an unset or null-assigned value.
        /// </summary>
        public static implicit operator string(EcpString32 source)
        {
            return source.Value;
        }

        /// <summary>
        /// A null string converts to an all-zero value that reads back as string.Empty, so null
        /// does not survive a round trip. An over-long string throws here, through the Value
        /// setter.
        /// </summary>
        public static implicit operator EcpString32(string source)
        {
            return new EcpString32 { Value = source };
        }

        /// <summary>
        /// Hashes the decoded text, consistent with Equals, so two values with equal text share a
        /// hash even when the bytes after their first zero differ.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Equality compares the decoded text ordinally, so a default value, one set to null and
        /// one set to the empty string are all equal. A boxed plain string is never equal, because
        /// the is test matches only EcpString32 and does not apply the implicit conversion.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is EcpString32) && ((EcpString32)obj).Value.Equals(Value);
        }

    }

    #endregion

    #region EcpString64

    /// <summary>
    /// Same layout and behavior as EcpString32 with a width of 64 bytes. Strings up to 64 UTF-8
    /// bytes are accepted, e.g. 32 two-byte characters fill it exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = STRINGLEN)]
    public struct EcpString64
    {
        private const int STRINGLEN = 64;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGLEN)]
        private byte[] mUtf8Bytes;

        /// <summary>
        /// The setter always assigns a fresh array and never writes into the old one. A copy of the
        /// struct taken before an assignment keeps its own text even though copying shares the
        /// array reference.
        /// </summary>
        public string Value
        {
            get { return Utf8Helper.FromUtf8Bytes(mUtf8Bytes); }
            set { mUtf8Bytes = Utf8Helper.ToFixedLengthUtf8Bytes(value, STRINGLEN); }
        }

        /// <summary>
        /// String and string name the same type, so these conversions behave exactly like those of
        /// EcpString32, including string.Empty for null.
        /// </summary>
        public static implicit operator String(EcpString64 source)
        {
            return source.Value;
        }

        public static implicit operator EcpString64(String source)
        {
            return new EcpString64 { Value = source };
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            return (obj is EcpString64) && ((EcpString64)obj).Value.Equals(Value);
        }
    }

    #endregion

    #region EcpString16

    /// <summary>
    /// The 16-byte variant, used for board serial numbers and versions in EcpBoardVT and for one
    /// spare field in the config record. Assigning more than 16 UTF-8 bytes throws.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = STRINGLEN)]
    public struct EcpString16
    {
        private const int STRINGLEN = 16;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGLEN)]
        private byte[] mUtf8Bytes;

        public string Value
        {
            get { return Utf8Helper.FromUtf8Bytes(mUtf8Bytes); }
            set { mUtf8Bytes = Utf8Helper.ToFixedLengthUtf8Bytes(value, STRINGLEN); }
        }

        public static implicit operator String(EcpString16 source)
        {
            return source.Value;
        }

        public static implicit operator EcpString16(String source)
        {
            return new EcpString16 { Value = source };
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            return (obj is EcpString16) && ((EcpString16)obj).Value.Equals(Value);
        }
    }

    #endregion

    #region EcpAdminResponseWithPayloadHeader

    /// <summary>
    /// Fields marshal in declaration order with at most 4-byte alignment, and the embedded strings
    /// count as 32 and 64 bytes. That puts ControllerId at 16, SuLevel at 48, Pad1 at 52, Timestamp
    /// at 56, ErrorCode at 64, ConfigName at 68, SequenceNumber at 132 and TotalLoops at 136, for
    /// 140 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EcpAdminResponseWithPayloadHeader
    {
        /// <summary>
        /// ServiceType and MessageType are uint-based enums, so each takes four bytes. A received
        /// number outside the named members is kept as that number.
        /// </summary>
        public ServiceType ServiceType;
        public uint AppVersion;
        public uint PayloadSize;
        public AdminMessageType MessageType;
        public EcpString32 ControllerId;
        public uint SuLevel;
        /// <summary>
        /// With Pack = 4 no padding is inserted before an Int64. Without Pad1, Timestamp would move
        /// to 52 and every later field four bytes earlier, changing the record layout.
        /// </summary>
        public uint Pad1;
        public Int64 Timestamp;
        public EcpErrCodes ErrorCode;
        public EcpString64 ConfigName;
        public uint SequenceNumber;
        public uint TotalLoops;
    }

    #endregion

    #region EcpConfigSetupVT

    /// <summary>
    /// Every field is four bytes or a fixed-width string, so Pack = 4 inserts no padding and the
    /// marshaled size is the plain sum of the field sizes, 1468 bytes. The order here is the binary
    /// order: adding, removing or moving a field changes the offset of every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EcpConfigSetupVT
    {
        public int RecordNumber;
        public EcpSystemTypes SystemType;
        public int IsSolidsDispConfigured;
        public int IsSensorCleanConfigured;
        public int IsEnviroxConfigured;
        public int IsFluConnected;
        public int IsSensorsConnected;
        public int IsGatewayVerified;
        /// <summary>
        /// TesterNumber and the other EcpString64 fields take 64 bytes each. The first string
        /// begins at byte 32, right after the eight leading four-byte fields.
        /// </summary>
        public EcpString64 TesterNumber;
        public int IsShipFinalDestination;
        public int IsShipToStockingLocation;
        /// <summary>
        /// ShipToCountry holds an EcpCountries number. Because 0 is a named country in that enum, a
        /// zeroed record reads as that country rather than as none.
        /// </summary>
        public EcpCountries ShipToCountry;
        public EcpString64 SoldToNumber;
        public EcpString64 ShipToNumber;
        public EcpString64 OrderNumber;
        public EcpString64 Shipper;
        public EcpString64 TrackingNumber;
        public EcpString64 ControllerID;
        public EcpLanguages Language;
        public EcpSystemSubTypes SystemSubType;
        /// <summary>
        /// SkidSamplePoint holds an EcpSamplePoints number, whose name depends on which of that
        /// enum's overlapping schemes applies. This struct does not say which one.
        /// </summary>
        public EcpSamplePoints SkidSamplePoint;
        public EcpString64 SystemName;
        public int IsRandDConfigured;
        public int IsTunnelsConfigured;
        public int ScadaNodeAddress;
        public int IsMiningConfigured;
        public int IsOmniConfigured;
        public int IsSecondaryDisinfectionConfigured; // Spare Variable in CLB, Overloaded to store configuration for FlameL
        public int IsEchoEnabled;  // Overloaded for Alchemy Dispenser Disinfection Cycle Reset configuration
        /// <summary>
        /// SystemVolume is a four-byte float in the layout, the only non-integer scalar field in
        /// this record.
        /// </summary>
        public float SystemVolume;
        public int Is3DBioAllowed;
        /// <summary>
        /// The spare fields carry no named data but keep their 28 bytes in the layout, three ints
        /// plus a 16-byte string, so the fields after them stay at their offsets.
        /// </summary>
        public int spare_1;
        public int spare_2;
        public int spare_3;
        public EcpString16 spare_4;
        public EcpString64 CompanyName;
        public EcpString64 LocationName;
        public EcpString64 ConfigSelectedName;
        /// <summary>
        /// NumberOfConfigs is stored next to ten fixed slots, ConfigName1 to ConfigName10, each 64
        /// bytes and starting at byte 828. All ten slots are present in the binary form whatever
        /// the count holds, and there is no room for an eleventh.
        /// </summary>
        public uint NumberOfConfigs;
        public EcpString64 ConfigName1;
        public EcpString64 ConfigName2;
        public EcpString64 ConfigName3;
        public EcpString64 ConfigName4;
        public EcpString64 ConfigName5;
        public EcpString64 ConfigName6;
        public EcpString64 ConfigName7;
        public EcpString64 ConfigName8;
        public EcpString64 ConfigName9;
        public EcpString64 ConfigName10;
    }

    #endregion

    #region EcpBoardVT

    /// <summary>
    /// RecordNumber takes four bytes and the four ushorts two each, so the two strings start at
    /// byte 12 and the record is 44 bytes. Pad1 is the fourth ushort, which makes the short fields
    /// eight bytes together.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EcpBoardVT
    {
        public int RecordNumber;
        public ushort Host;
        public ushort BoardSlot;
        public ushort BoardType;
        public ushort Pad1;
        public EcpString16 SerialNumber;
        public EcpString16 Version;

        /// <summary>
        /// The constructor takes short arguments and casts them to ushort. In the default unchecked
        /// context a negative argument wraps, so -1 is stored as 65535. Every field, Pad1 included,
        /// is assigned, and the two strings go through the EcpString16 conversion, which throws for
        /// more than 16 UTF-8 bytes.
        /// </summary>
        public EcpBoardVT(
            int recordNumber,
            short host,
            short boardSlot,
            short boardType,
            string serialNumber,
            string version)
        {
            RecordNumber = recordNumber;
            Host = (ushort)host;
            BoardSlot = (ushort)boardSlot;
            BoardType = (ushort)boardType;
            Pad1 = 0;
            SerialNumber = (EcpString16)serialNumber;
            Version = (EcpString16)version;
        }
    }

    #endregion

    #region Utf8Helper

    /// <summary>
    /// Converts between .NET strings and the zero-padded UTF-8 byte arrays held by the fixed-width
    /// string structs. Writing gives an array of exactly the requested length, and reading stops at
    /// the first zero byte.
    /// </summary>
    public static class Utf8Helper
    {
        /// <summary>
        /// Encodes from into a new array of the given length, and a null string yields length zero
        /// bytes. The UTF-8 form must fit: GetBytes throws an ArgumentException when it needs more
        /// than length bytes, so nothing is cut off silently. Example: "AB" with length 16 writes 2
        /// bytes, and the loop then leaves bytes 2 through 15 at zero.
        /// </summary>
        public static byte[] ToFixedLengthUtf8Bytes(string from, int length)
        {
            byte[] result = new byte[length];

            // -- if from is null, typecast will throw an exception
            if (from == null) return result;

            // -- make sure prior data is removed
            for (int i = Encoding.UTF8.GetBytes(from, 0, from.Length, result, 0); i < length; ++i)
            {
                result[i] = 0;
            }

            return result;
        }

        /// <summary>
        /// Returns string.Empty for a null array or one whose first byte is zero. Otherwise it
        /// decodes up to the first zero byte, or the whole array if there is none. An empty array
        /// fails at utf8[0] with an IndexOutOfRangeException, so callers must pass at least one
        /// byte. Example: the bytes of "AB", then a zero, then more bytes decode to "AB".
        /// </summary>
        public static string FromUtf8Bytes(byte[] utf8)
        {
            if (utf8 == null || utf8[0] == 0x0)
            {
                return string.Empty;
            }
            // IndexOf returns -1 when no zero byte is present, and then the full length is
            // decoded. This is the case of a 32-byte string that fills its struct exactly.
            int i = Array.IndexOf(utf8, (byte)0);
            if (-1 == i)
                i = utf8.Length;
            return Encoding.UTF8.GetString(utf8, 0, i);
        }

        /// <summary>
        /// This overload decodes from startIndex up to the first zero byte within the next length
        /// bytes. If there is no zero byte in that range, exactly length bytes are decoded.
        /// startIndex must lie within the array, or the first check throws.
        /// </summary>
        public static string FromUtf8Bytes(byte[] utf8, int startIndex, int length)
        {
            // The null test comes first, so utf8[startIndex] is only read on a real array. A
            // startIndex outside the array throws at that read.
            if (utf8 == null || utf8[startIndex] == 0x0)
            {
                return string.Empty;
            }
            // The search for the zero byte is limited to length bytes from startIndex, and the
            // position it finds is turned back into a count relative to startIndex.
            int i = Array.IndexOf(utf8, (byte)0, startIndex, length);
            if (-1 == i)
                i = length;
            else
                i -= startIndex;
            // Example: for the bytes of "XAB" followed by a zero, startIndex 1 and length 3 make
            // IndexOf return 3, which becomes a count of 2, so "AB" is decoded. If startIndex plus
            // length runs past the end of the array, IndexOf throws an ArgumentOutOfRangeException
            // before any decoding.
            return Encoding.UTF8.GetString(utf8, startIndex, i);
        }
    }

    #endregion
}
