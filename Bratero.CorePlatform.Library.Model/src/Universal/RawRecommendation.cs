/*
 * Binds UniversalTemplate to ValueRecommendation and adds no members of its own.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RawRecommendation : UniversalTemplate<ValueRecommendation>
    {
    }
}
