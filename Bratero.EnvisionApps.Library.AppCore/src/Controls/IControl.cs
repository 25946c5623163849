namespace Bratero.EnvisionApps.Library.AppCore.Controls
{
    /// <summary>
    /// An input control that checks its own value (e.g. ImageUploader).
    /// </summary>
    public interface IControl
    {
        bool Validate();
    }
}
