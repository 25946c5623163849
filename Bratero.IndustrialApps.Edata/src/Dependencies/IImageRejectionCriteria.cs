
/*
 * Declares one yes-or-no brightness check over raw image bytes.
 */
namespace Bratero.IndustrialApps.Edata.Dependencies
{
    public interface IImageRejectionCriteria
    {
        bool IsImageTooBright(byte[] imgBytes);
    }
}
