/*
 * Id-and-description pair for a saving category, filled only through its setters.
 */
namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class SavingCategoryType
    {
        public SavingCategoryType() { }
        public int SavingCategoryTypeId { get; set; }
        public string Description { get; set; }
    }
}
