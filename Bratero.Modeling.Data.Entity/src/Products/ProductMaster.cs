using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A flattened snapshot of a product, its role, regions and material data, shaped for consumers
    /// that filter and dose products.
    /// </summary>
    public class ProductMaster
    {
        #region Properties

        /// <summary>
        /// Product primary key
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// Product Name
        /// </summary>
        [Required]
        [StringLength(50)]
        public string ProductName { get; set; }

        /// <summary>
        /// Product PAC
        /// </summary>
        [StringLength(50)]
        public string PAC { get; set; }

        /// <summary>
        /// Product SubPAC
        /// </summary>
        [StringLength(50)]
        public string SubPac { get; set; }

        /// <summary>
        /// Product min dose
        /// </summary>
        public double? MinDose { get; set; }

        /// <summary>
        /// Product max dose
        /// </summary>
        public double? MaxDose { get; set; }

        /// <summary>
        /// Product default dose
        /// </summary>
        public double? DefaultDose { get; set; }

        /// <summary>
        /// Product slug dose
        /// </summary>
        public double? SlugDose { get; set; }

        /// <summary>
        /// Product modified on date
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Product modified by user
        /// </summary>
        [Required]
        [StringLength(350)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Regional product data belonging to this product
        /// </summary>
        public List<ProductRegion> ProductRegion { get; set; }

        /// <summary>
        /// Role in which this product belongs (e.g. anti-scalant, corrosion inhibitor, etc.)
        /// </summary>
        public ProductRole ProductRole { get; set; }

        /// <summary>
        /// Product MIN
        /// </summary>
        public string MIN { get; set; }

        /// <summary>
        /// Product metric density
        /// </summary>
        public decimal? MetricDensity { get; set; }

        /// <summary>
        /// Product polymer factor
        /// </summary>
        public decimal? PolymerFactor { get; set; }

        /// <summary>
        /// Product trassar factor
        /// </summary>
        public decimal? TrasarFactor { get; set; }

        /// <summary>
        /// Product Cl2 equivalence factor
        /// </summary>
        public decimal? Cl2EquivalenceFactor { get; set; }

        /// <summary>
        /// Product Br equivalence Factor
        /// </summary>
        public decimal? BrEquivalenceFactor { get; set; }

        /// <summary>
        /// Product ClO2 equivalence factor
        /// </summary>
        public decimal? ClO2EquivalenceFactor { get; set; }

        /// <summary>
        /// Product is Solid flag
        /// </summary>
        public bool IsSolid { get; set; }

        /// <summary>
        /// Product is all organic flag
        /// </summary>
        public bool IsAllOrganic { get; set; }

        /// <summary>
        /// Product FRC dose
        /// </summary>
        public double? FRCDose { get; set; }

        /// <summary>
        /// Product Composition
        /// </summary>
        public byte[] Composition { get; set; }

        /// <summary>
        /// All decrypted composition components
        /// </summary>
        public IEnumerable<MaterialCompound> DecryptedComponents { get; set; }

        /// <summary>
        /// APS group identifier
        /// </summary>
        public APSGroup APSGroup { get; set; }

        /// <summary>
        /// Is this a "test" product flag
        /// </summary>
        public bool IsTest { get; set; }

        /// <summary>
        /// Is this product bromine chemistry compatible
        /// </summary>
        public bool IsBromineCompatible { get; set; }

        /// <summary>
        /// Has azole as a constituent flag
        /// </summary>
        public bool HasAzole { get; set; }

        /// <summary>
        /// Has izothiazolone as a constituent flag
        /// </summary>
        public bool HasIzothiazolone { get; set; }

        /// <summary>
        /// Has phosphonate as a constituent flag
        /// </summary>
        public bool HasPhosphonate { get; set; }

        /// <summary>
        /// Has PO4 as a constituent flag
        /// </summary>
        public bool HasPO4 { get; set; }

        /// <summary>
        /// Has Polymer as a constituent flag
        /// </summary>
        public bool HasPolymer { get; set; }

        /// <summary>
        /// Has PolyPO4 as a constituent flag
        /// </summary>
        public bool HasPolyPO4 { get; set; }

        /// <summary>
        /// Has PSO as a constituent flag
        /// </summary>
        public bool HasPSO { get; set; }

        /// <summary>
        /// Has Zinc as a constituent Flag
        /// </summary>
        public bool HasZn { get; set; }

        /// <summary>
        /// Product description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Filled only when the snapshot is built with getPackageCodes set to true. Otherwise it
        /// stays null.
        /// </summary>
        public IEnumerable<string> PackageCodes { get; set; }

        /// <summary>
        /// The flat constructor always sets this to true. The Product-based constructor leaves it
        /// false.
        /// </summary>
        public bool IsEnabled { get; set; }

        #endregion Properties

        #region Constructors

        public ProductMaster()
        {
        }

        #endregion Constructors


        #region Methods
        /// <summary>
        /// Deep clone implementation of the product master.  This is needed for
        /// situation where we don't want to edit the original object and have
        /// it's changes proliferate throughout the regions.  This is because of
        /// instances where we would have had multiple regional's pointing to the sam
        /// object reference but then you change the properties of the master(cas
        /// salt factor), it would be changed for all regionals.
        /// </summary>
        /// <returns>The result of the deep clone</returns>
        public ProductMaster DeepClone()
        {
            var serialized = new ProductMaster(this.ProductName, this.MIN, this.PAC, Convert.ToDouble(PolymerFactor), Convert.ToDouble(TrasarFactor), Convert.ToDouble(MetricDensity), MinDose.GetValueOrDefault(),
                MaxDose.GetValueOrDefault(), DefaultDose.GetValueOrDefault(), Convert.ToDouble(Cl2EquivalenceFactor), Convert.ToDouble(BrEquivalenceFactor),
                IsAllOrganic, IsBromineCompatible, FRCDose.GetValueOrDefault(), IsSolid, Description, HasPhosphonate, HasAzole, HasPSO, HasPolymer,
                HasPolyPO4, HasPO4, HasZn, (byte[]) Composition?.Clone(), this.ProductRole?.ProductRoleId ?? 0,
                ProductRole?.Name, this.ModifiedOn, this.IsEnabled, this.SlugDose.GetValueOrDefault(), this.HasIzothiazolone,
                Convert.ToDouble(this.ClO2EquivalenceFactor), this.ProductId);
            serialized.MinDose = MinDose;
            serialized.MaxDose = MaxDose;
            serialized.DefaultDose = DefaultDose;
            serialized.FRCDose = FRCDose;
            serialized.SlugDose = SlugDose;
            if (this.ProductRole == null) serialized.ProductRole = null;
            serialized.SubPac = this.SubPac;
            serialized.IsTest = this.IsTest;

            // The clone keeps no ProductRegion, PackageCodes, DecryptedComponents, APSGroup or
            // ModifiedBy. Callers needing those must copy them separately.
            return serialized;
        }

        #endregion Methods

        #region Helper Constructors

        /// <summary>
        /// Builds a snapshot from a full Product. A null product gives an empty instance with every
        /// field at its default. When encrypt is true, constituents go into Composition. When it is
        /// false, they go into DecryptedComponents.
        /// </summary>
        public ProductMaster(Product product, ProductApplication app, bool encrypt = true, bool getPackageCodes = false)
        {
            if(product != null)
            {
                this.ProductId = product.ProductId;
                this.ProductName = product.Name;
                // Null-conditional access gives a null PAC code when the SubPAC or its PAC is
                // missing, instead of throwing.
                this.PAC = product.SubPAC?.PAC?.Code;
                this.SubPac = product.SubPAC?.Code;
                this.MinDose = product.MinDose;
                this.MaxDose = product.MaxDose;
                this.DefaultDose = product.DefaultDose;
                this.SlugDose = product.SlugDose;
                this.ModifiedOn = product.ModifiedOn;
                this.ModifiedBy = product.ModifiedBy;
                // This shares the product's own region list rather than copying it. The
                // disable-date overwrite below therefore also changes the regions on the source
                // Product.
                this.ProductRegion = product.ProductRegion;
                this.ProductRole = product.ProductRole;
                this.HasAzole = product.HasAzole;
                this.HasIzothiazolone = product.HasIzothiazolone;
                this.HasPhosphonate = product.HasPhosphonate;
                this.HasPO4 = product.HasPO4;
                this.HasPolymer = product.HasPolymer;
                this.HasPolyPO4 = product.HasPolyPO4;
                this.HasPSO = product.HasPSO;
                this.HasZn = product.HasZn;
                this.Description = product.Description;
                this.MetricDensity = product.MetricDensity;


                /**
                 * Determine which disable flag of the PRDDIS application is
                 * configured for this product (from a product configurator standpoint)
                 * and add the disable date constraint to the query to that when
                 * PCC is filtering products it will be accurately determine disabled status, else
                 * we'll end up overriding PCC's prodmaster extracts
                 **/
                if (product.DisabledApplication != null)
                {
                    DateTime? configuratorDate = null;

                    // Any other ProductApplication value selects no date, so regions keep their
                    // own disable dates.
                    switch(app)
                    {
                        case ProductApplication.PRO:
                            configuratorDate = product.DisabledApplication.PRO;
                            break;
                        case ProductApplication.Configurator:
                            configuratorDate = product.DisabledApplication.Configurator;
                            break;
                        case ProductApplication.TLA:
                            configuratorDate = product.DisabledApplication.TLA;
                            break;
                        default:
                            break;
                    }

                    // Only a set application date alters regions. When it is set, ProductRegion
                    // must be non-null or the loop throws.
                    if (configuratorDate != null)
                    {
                        /**
                        * if a product has a disabled date because of PRDDIS, then keep the latest 
                        * date and override all lower value dates and set it equal to the PRDDIS date
                        **/
                        foreach (ProductRegion region in this.ProductRegion)
                        {
                            // Keeps the later of the two dates. A region disabled after the
                            // application date is left as it is. A region disabled earlier, on the
                            // same date, or not at all takes the application date.
                            if (region.DisableDate.HasValue && 
                                region.DisableDate > configuratorDate)
                            {
                                continue;
                            }

                            region.DisableDate = configuratorDate;
                        }
                    }
                }

                // Without Material, MIN, the factors, FRCDose and the material flags stay null or
                // false.
                if (product.Material != null)
                {
                    MIN = product.Material.MIN;
                    PolymerFactor = product.Material.PolymerFactor;
                    TrasarFactor = product.Material.TrasarFactor;
                    Cl2EquivalenceFactor = product.Material.Cl2EquivalenceFactor;
                    BrEquivalenceFactor = product.Material.BrEquivalenceFactor;
                    ClO2EquivalenceFactor = product.Material.ClO2EquivalenceFactor;
                    IsSolid = product.Material.IsSolid;
                    IsAllOrganic = product.Material.IsAllOrganic;
                    FRCDose = product.Material.FRCDose;
                    APSGroup = product.Material.APSGroup;
                    IsTest = product.Material.IsTest;
                    IsBromineCompatible = product.Material.IsBromineCompatible;

                    // An empty or missing compound list leaves both Composition and
                    // DecryptedComponents null.
                    if (product.Material.MaterialCompound != null && product.Material.MaterialCompound.Count > 0)
                    {

                        if (encrypt)
                        {
                            //encrypt constituent data by converting the list into a json object and reading it into
                            //a serialized array of bytes
                            Composition = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(product.Material.MaterialCompound));
                        }
                        else
                        {
                            DecryptedComponents = product.Material.MaterialCompound;
                        }
                    }
                }

                //finally, if we're indicating that we want to include the package codes under
                //"for ESOL" then add them onto the product master data that we're returning
                if(getPackageCodes)
                {
                    // The lookup is keyed on ProductName, which was copied from product.Name
                    // above.
                    this.PackageCodes = Bratero.Modeling.Data.Entity.Products.PackageCodes.GetPackageCodes(ProductName);
                }
            }
        }

        /// <summary>
        /// Flat constructor used by DeepClone. Each double factor is cast to decimal, so NaN or
        /// infinity throws OverflowException. The components array is stored as given, not copied.
        /// </summary>
        public ProductMaster(string productName, string min, string pac, double polymerFactor, double trasarFactor, double metricDensity,
                             double minDose, double maxDose, double defaultDose, double cl2EquivalenceFactor, double brEquivalenceFactor,
                             bool isAllOrganic, bool isBromineCompatible, double frcDose, bool isSolid, string description, bool hasPhosphonate,
                             bool hasAzole, bool hasPSO, bool hasPolymer, bool hasPolyPO4, bool hasPO4, bool hasZn, byte[] components,
                             int roleID, string roleName, DateTime modifiedDate, bool isEnabled, double slugDose, bool hasIsothiazolone,
                             double clo2EquivalenceFactor, int productID)
        {
            this.ProductName = productName;
            this.MIN = min;
            this.PAC = pac;
            this.PolymerFactor = (decimal)polymerFactor;
            this.TrasarFactor = (decimal)trasarFactor;
            this.MetricDensity = (decimal)metricDensity;
            this.MinDose = minDose;
            this.MaxDose = maxDose;
            this.DefaultDose = defaultDose;
            this.Cl2EquivalenceFactor = (decimal)cl2EquivalenceFactor;
            this.BrEquivalenceFactor = (decimal)brEquivalenceFactor;
            this.ClO2EquivalenceFactor = (decimal)clo2EquivalenceFactor;
            this.IsAllOrganic = isAllOrganic;
            this.IsBromineCompatible = isBromineCompatible;
            this.FRCDose = frcDose;
            this.IsSolid = isSolid;
            this.Description = description;
            this.HasPhosphonate = hasPhosphonate;
            this.HasAzole = hasAzole;
            this.HasPSO = hasPSO;
            this.HasPolymer = hasPolymer;
            this.HasPolyPO4 = hasPolyPO4;
            this.HasPO4 = hasPO4;
            this.HasZn = hasZn;
            this.Composition = components;
            // A new ProductRole instance is created, so the snapshot never shares the caller's
            // role object.
            this.ProductRole = new ProductRole(roleID, roleName);
            this.ModifiedOn = modifiedDate;
            this.IsEnabled = true;
            this.SlugDose = slugDose;
            this.HasIzothiazolone = hasIsothiazolone;
            this.ProductId = productID;
        }


        #endregion
    }

    /// <summary>
    /// Selects which DisabledApplication date the Product-based constructor applies. Values start
    /// at 1, so default(ProductApplication), which is 0, matches no case.
    /// </summary>
    public enum ProductApplication
    {
        PRO = 1,
        Configurator = 2,
        TLA = 3
    }
}
