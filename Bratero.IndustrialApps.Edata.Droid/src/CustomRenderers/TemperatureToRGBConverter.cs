// TemperatureToRGBConverter, which the first commit lacks (RBICameraPageRenderer.ColorTemperature calls it):
// a colour temperature in kelvin to the camera's colour-correction gains (red, green, blue), after the
// usual black-body curve fit (Tanner Helland), scaled as Camera2 RggbChannelVector gains.
using System;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public static class TemperatureToRGBConverter
    {
        public static void ConvertTemperatureToRGB(int temperatureKelvin, ref float red, ref float green, ref float blue)
        {
            double temperature = temperatureKelvin / 100.0;
            double r, g, b;

            if (temperature <= 66)
            {
                r = 255;
                g = 99.4708025861 * Math.Log(temperature) - 161.1195681661;
            }
            else
            {
                r = 329.698727446 * Math.Pow(temperature - 60, -0.1332047592);
                g = 288.1221695283 * Math.Pow(temperature - 60, -0.0755148492);
            }

            if (temperature >= 66)
            {
                b = 255;
            }
            else if (temperature <= 19)
            {
                b = 0;
            }
            else
            {
                b = 138.5177312231 * Math.Log(temperature - 10) - 305.0447927307;
            }

            // Red and blue gains range 0..2, green 0..1.
            red = (float)(Clamp(r) / 255 * 2);
            green = (float)(Clamp(g) / 255);
            blue = (float)(Clamp(b) / 255 * 2);
        }

        private static double Clamp(double value) => Math.Min(255, Math.Max(0, value));
    }
}
