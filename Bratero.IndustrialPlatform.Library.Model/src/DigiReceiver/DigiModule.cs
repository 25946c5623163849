/*
 * Module section of a DigiMessage, with twelve fields, each held as a raw string, numeric-looking
 * ones included. Any comparison or arithmetic on these values needs parsing first, and a missing
 * field is simply null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    /// <summary>
    /// Digi Module.
    /// </summary>
    public class DigiModule
    {
        public string modmodel { get; set; }

        public string modIMEI { get; set; }

        public string modfmwver { get; set; }

        public string modsigstrnRssiDbm { get; set; }

        public string modsigqualEcIoDb { get; set; }

        public string modradtech { get; set; }

        public string modMNC { get; set; }

        public string modMCC { get; set; }

        public string modtowerid { get; set; }

        public string moddatime { get; set; }

        public string modGMTzn { get; set; }

        public string modTempurC { get; set; }
    }
}
