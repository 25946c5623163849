/*
 * Holds one product's record: its name, identifier, organic flag, role, two equivalence factors
 * and isothiazolone flag. The constructor sets all seven properties in one call, and they stay
 * publicly settable afterwards.
 */
namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// MIN's of interest for setting up the right target products for models
    /// </summary>
    public class ProductInfo
    {
        public string ProductName { get; set; }
        public string MIN { get; set; }
        public bool IsAllOrganic { get; set; }
        public ProductRoles ProductRole { get; set; }
        public double BrEquivalenceFactor { get; set; }
        public double ClO2EquivalenceFactor { get; set; }
        public bool HasIsothiazolone { get; set; }

        public ProductInfo(string productName,
                           string minNumber,
                           bool isAllOrganic,
                           ProductRoles productRole,
                           double brEquivalenceFactor,
                           double clo2EquivalenceFactor,
                           bool hasIsothiazolone)
        {
            ProductName = productName;
            // The minNumber argument is stored under MIN as given, with no check for null or
            // empty.
            MIN = minNumber;
            IsAllOrganic = isAllOrganic;
            ProductRole = productRole;
            BrEquivalenceFactor = brEquivalenceFactor;
            ClO2EquivalenceFactor = clo2EquivalenceFactor;
            HasIsothiazolone = hasIsothiazolone;
        }
    }
}
