namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Which data a controller download shows on the controllers screen (ControllerDownload).
    /// No caller names a member, so none is declared.
    /// </summary>
    public enum DataDownload
    {
    }
}
