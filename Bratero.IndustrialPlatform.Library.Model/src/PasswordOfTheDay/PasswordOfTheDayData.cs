/*
 * Carries password-of-the-day details (serial number, reason, UTC generation and creation times,
 * email) under names that differ from LogEntry's.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PasswordOfTheDay;

public class PasswordOfTheDayData
{
    public string SerialNo { get; set; }
    public string Reason { get; set; }
    public DateTime PasswordGenerationDateUtc { get; set; }
    public DateTime CreatedOnUtc { get; set; }
    public string EmailId { get; set; }
}
