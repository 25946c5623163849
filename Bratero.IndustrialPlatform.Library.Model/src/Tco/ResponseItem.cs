namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// One choice of a pick-list parameter or of a support form list.
    /// No caller names a member, so none is declared.
    /// </summary>
    public class ResponseItem
    {
    }
}
