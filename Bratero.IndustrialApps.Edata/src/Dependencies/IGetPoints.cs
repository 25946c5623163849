/*
 * Declares a single conversion from a byte array to an int array.
 */
namespace Bratero.IndustrialApps.Edata.Dependencies
{
    public interface IGetPoints
    {
        int[] ConvertByteArrayToPoints(byte[] bytes);
    }
}
