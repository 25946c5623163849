/*
 * Describes one notification entry by label and Id, with State, PrevState and a TotalSelected
 * count as plain integers set by callers.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationDetails
    {
        public string NotificationLabel { get; set; }
        public int State { get; set; }
        public int Id { get; set; }
        public int TotalSelected { get; set; }
        public int PrevState { get; set; }
    }
}
