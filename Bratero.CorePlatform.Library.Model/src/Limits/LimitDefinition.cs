/*
 * Pairs an Id with its list of Definition entries; both start null until assigned.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

public class LimitDefinition
{
    public string Id
    { get; set; }= null!;
   
    public List<Definition> Definitions
    { get; set; } = null!;
}
