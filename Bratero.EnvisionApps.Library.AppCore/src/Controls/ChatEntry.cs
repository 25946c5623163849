using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Controls
{
    /// <summary>
    /// The text entry of the alarm chat (007 AlarmsChatPage limits its length through Entry's own
    /// TextChanged and Text).
    /// </summary>
    public class ChatEntry : Entry
    {
    }
}
