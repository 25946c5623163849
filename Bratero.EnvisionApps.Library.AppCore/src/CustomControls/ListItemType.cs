namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
    /// <summary>
    /// What an AutoComplete row stands for; AutoComplete.ListType holds one of these as an int.
    /// </summary>
    public enum ListItemType
    {
        Asset,
        Channel,
        Chemical
    }
}
