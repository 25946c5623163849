namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// Different types of Messages.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Message Sent.
        /// </summary>
        Sender,
        /// <summary>
        /// Message Received
        /// </summary>
        Receiver
    }
}
