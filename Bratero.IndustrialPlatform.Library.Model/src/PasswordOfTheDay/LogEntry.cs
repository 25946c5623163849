/*
 * Records one password-of-the-day generation: device serial number, user email, UTC generation
 * date, creation time and reason.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PasswordOfTheDay;

public class LogEntry
{
    public string SerialNumber { get; set; }
    public string UserEmailAddress { get; set; }
    public DateTime PasswordGenerationDateUtc { get; set; }
    public DateTime CreatedOn { get; set; }
    public string Reason { get; set; }
}
