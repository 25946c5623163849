/*
 * Pairs a numeric savings category id with its text description.
 */
namespace Bratero.CorePlatform.Library.Model.TVD
{
    public class SavingCategoryType
    {
        public int SavingCategoryTypeId { get; set; }
        public string Description { get; set; }
    }
}
