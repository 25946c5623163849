/*
 * Tag kinds for context points; Label is 1, so a default zero matches no member.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ContextPointTagType
    {
        Label = 1
    }
}
