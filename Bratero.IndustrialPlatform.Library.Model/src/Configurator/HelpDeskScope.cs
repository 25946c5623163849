namespace Bratero.IndustrialPlatform.Library.Model.Configurator
{
    /// <summary>
    /// Help-desk role of a user; the role id is cast to it, and a user without one is Normal.
    /// </summary>
    public enum HelpDeskScope : short
    {
        Normal = 0
    }
}
