/*
 * Holds a mutable red, green and blue triple as three integers, stored exactly as given, with no
 * range checks.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoColor
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public TcoColor(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
