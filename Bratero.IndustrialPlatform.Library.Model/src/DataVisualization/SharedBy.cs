/*
 * Identifies a sharing user by optional first name, last name and e-mail, plus a required numeric
 * id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

public class SharedBy
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? EmailAddress { get; set; }

    public long UserId { get; set; }
}
