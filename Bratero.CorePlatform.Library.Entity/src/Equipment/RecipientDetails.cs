namespace Bratero.CorePlatform.Library.Entity.Equipment
{
    /// <summary>
    /// A To or Cc recipient of a device request.
    /// </summary>
    public class RecipientDetails
    {
        public string Name { get; set; }

        public string Email { get; set; }
    }
}
