/*
 * Declares an AssetType class with only a parameterless constructor.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Hierarchy
{
    public class AssetType
    {
        public AssetType() { }
    }
}
