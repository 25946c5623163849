using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Data.Entity.Products;
using Velrirel.Numerics.SI;
using Xunit;

namespace Species.Tests
{
    public class DataEntityTests
    {
        [Fact]
        public void TubeGeometryFollowsBwgWall()
        {
            // 3/4" BWG 16 tube: wall 0.065", so bore 0.62".
            var tube = Tube.Data.Single(t => t.BwgType == BWG.Sixteen && Math.Abs(t.OuterDiameter[Length.Subunit.inch] - 0.75) < 1e-9);
            Assert.Equal(0.62, tube.InnerDiameter[Length.Subunit.inch], 9);
            Assert.Equal(Math.PI * 0.62 * 0.62 / 4 * 0.0254 * 0.0254, tube.FlowArea[Area.Subunit.square_meter], 12);
            Assert.Equal(Math.PI * 0.75, tube.OuterCircumference[Length.Subunit.inch], 9);
            Assert.Equal(Math.PI * 0.62, tube.InnerCircumference[Length.Subunit.inch], 9);
        }

        static Product Catalogue(DateTime? regionDisable, DateTime? proDisable) => new Product
        {
            Name = "Aluminex 1",
            ProductRegion = new List<ProductRegion> { new ProductRegion(regionDisable) },
            DisabledApplication = new DisabledApplication(proDisable, null, null),
            Material = new Material
            {
                MIN = "M-7",
                IsSolid = true,
                MaterialCompound = new List<MaterialCompound> { new MaterialCompound(0.3) { Compound = new Compound { Code = "C1" } } },
            },
        };

        [Theory]
        [InlineData("2030-01-01", "2025-06-01", "2030-01-01")] // a later region date is kept
        [InlineData("2020-01-01", "2025-06-01", "2025-06-01")] // an earlier one takes the application date
        [InlineData(null, "2025-06-01", "2025-06-01")]
        [InlineData("2020-01-01", null, "2020-01-01")]       // no application date: unchanged
        public void ProductMasterSetsDisableDatePerApplication(string region, string pro, string expected)
        {
            DateTime? d(string s) => s == null ? null : DateTime.Parse(s);
            var master = new ProductMaster(Catalogue(d(region), d(pro)), ProductApplication.PRO);
            Assert.Equal(d(expected), master.ProductRegion.Single().DisableDate);
        }

        [Fact]
        public void ProductMasterFlattensMaterialAndComposition()
        {
            var encrypted = new ProductMaster(Catalogue(null, null), ProductApplication.TLA, encrypt: true, getPackageCodes: true);
            Assert.Equal("M-7", encrypted.MIN);
            Assert.True(encrypted.IsSolid);
            Assert.Null(encrypted.DecryptedComponents);
            Assert.Contains("\"WeightFraction\":0.3", Encoding.UTF8.GetString(encrypted.Composition));
            Assert.Equal(new[] { "11", "15", "31", "36", "61", "91" }, encrypted.PackageCodes);

            var plain = new ProductMaster(Catalogue(null, null), ProductApplication.TLA, encrypt: false);
            Assert.Null(plain.Composition);
            Assert.Equal(0.3, plain.DecryptedComponents.Single().WeightFraction);
            Assert.Null(plain.PackageCodes);
        }

        [Fact]
        public void EntitiesWithUnsetReferenceCanBeHashed()
        {
            var set = new HashSet<object> { new APSRank(), new CompoundSpecies(), new SpeciesDescription() };
            Assert.Equal(3, set.Count);
        }

        [Fact]
        public void Pac2ProductWithoutMaterialHasDescriptionAndFlags()
        {
            var product = new Product { Name = "Scav 1", SubPAC = new SubPAC { Code = "G", PAC = new PAC { Code = "2" } } };
            Assert.Equal("Oxygen scavenger", product.Description);
            Assert.False(product.HasPO4);
        }

        [Fact]
        public void ProductMasterDeepCloneKeepsMissingValuesAndTestFlag()
        {
            var bare = new ProductMaster(new Product { Name = "Bare" }, ProductApplication.PRO).DeepClone();
            Assert.Null(bare.MinDose);
            Assert.Null(bare.SlugDose);
            Assert.Null(bare.Composition);
            Assert.Null(bare.ProductRole);

            var product = Catalogue(null, null);
            product.MinDose = 2;
            product.MaxDose = 8;
            product.DefaultDose = 5;
            product.SlugDose = 20;
            product.Material.IsTest = true;
            product.Material.FRCDose = 1;
            product.ProductRole = new ProductRole(4, "Scale inhibitor");
            product.SubPAC = new SubPAC { Code = "A", PAC = new PAC { Code = "1" } };
            var clone = new ProductMaster(product, ProductApplication.PRO).DeepClone();
            Assert.Equal(5, clone.DefaultDose);
            Assert.Equal("A", clone.SubPac);
            Assert.True(clone.IsTest);
        }
    }
}
