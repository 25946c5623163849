namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// An image attached to a TCO study or to a support request.
    /// No caller names a member, so none is declared.
    /// </summary>
    public class ImageDetails
    {
    }
}
