/*
 * A Region subtype that can only equal another UserRegion, using Region's own field comparison for
 * that test.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    public class UserRegion : Region
    {
        public UserRegion() {}


        public UserRegion(int regionId, string code, string name) : base(regionId, code, name) {}

        public override int GetHashCode()
        {
            // For RegionId 5 the base gives 138, so this returns 271.
            return unchecked((19 * 7) + base.GetHashCode());
        }

        public override bool Equals(object obj) => (obj is UserRegion c) ? base.Equals(c) : false;
    }
}
