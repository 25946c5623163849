/*
 * Material is a chemical product record: an id, the MIN code, nullable dosing factors,
 * compatibility flags, an FRC dose, a test flag, an APS group and a list of MaterialCompound
 * entries. Both constructors give it a fresh empty compound list. Equals compares every field plus
 * the compound list element by element, while GetHashCode reads MaterialId only. So in a set or
 * dictionary key, only a change to MaterialId moves an instance's hash.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    using Newtonsoft.Json;

    /// <summary>
    /// Chemical product with dosing factors, flags, group and compound makeup. Null factors mean no
    /// value for that factor.
    /// </summary>
    public class Material
    {
        /// <summary>
        /// JsonProperty lets Json.NET fill MaterialId during deserialization even though its setter
        /// is internal.
        /// </summary>
        [JsonProperty]
        public int MaterialId { get; internal set; }

        /// <summary>
        /// These annotations are checked only by a validator that reads them; the setter and
        /// constructor still store null or longer strings.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string MIN { get; set; }

        /// <summary>
        /// In Equals, lifted == treats two null factors as equal and null against any value, even
        /// 0, as unequal.
        /// </summary>
        public decimal? PolymerFactor { get; set; }
        public decimal? TrasarFactor { get; set; }
        public decimal? Cl2EquivalenceFactor { get; set; }
        public decimal? BrEquivalenceFactor { get; set; }
        public decimal? ClO2EquivalenceFactor { get; set; }

        public bool IsSolid { get; set; }
        public bool IsAllOrganic { get; set; }
        public bool IsBromineCompatible { get; set; }

        public double? FRCDose { get; set; }

        public bool IsTest { get; set; }

        public APSGroup APSGroup { get; set; }

        public List<MaterialCompound> MaterialCompound { get; set; }

        public Material()
        {
            // The compound list always starts empty so callers can add to it at once.
            this.MaterialCompound = new List<MaterialCompound>();
        }

        /// <summary>
        /// APSGroup is not a parameter, so a material built here keeps a null group until it is
        /// assigned.
        /// </summary>
        public Material(
            int materialId, 
            string min, 
            decimal? polymerFactor, 
            decimal? trasarFactor, 
            decimal? cl2EquivalenceFactor, 
            decimal? brEquivalenceFactor, 
            decimal? clO2EquivalenceFactor,
            bool isSolid, 
            bool isAllOrganic, 
            bool isBromineCompatible, 
            double? frcDose,
            bool isTest)
        {
            this.MaterialId = materialId;
            this.MIN = min;
            this.PolymerFactor = polymerFactor; 
            this.TrasarFactor = trasarFactor;
            this.Cl2EquivalenceFactor = cl2EquivalenceFactor; 
            this.BrEquivalenceFactor = brEquivalenceFactor; 
            this.ClO2EquivalenceFactor = clO2EquivalenceFactor;
            this.IsSolid = isSolid; 
            this.IsAllOrganic = isAllOrganic; 
            this.IsBromineCompatible = isBromineCompatible;
            this.FRCDose = frcDose;
            this.IsTest = isTest;

            // Without this line the list would be null, and callers adding compounds would throw.
            this.MaterialCompound = new List<MaterialCompound>();
        }

        public override int GetHashCode()
        {
            // Hash uses only MaterialId, which Equals also compares, keeping equal objects on one
            // hash.
            return unchecked((19 * 7) + this.MaterialId.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            // as yields null for a null argument or any other type, so Equals returns false for
            // both.
            Material material = obj as Material;

            // MaterialCompound matches when it is the same list, or both lists hold equal elements
            // in the same order. APSGroup uses ==, which is reference equality here.
            return material != null && 
                (this.MaterialCompound == material.MaterialCompound || (this.MaterialCompound != null && material.MaterialCompound != null && this.MaterialCompound.SequenceEqual(material.MaterialCompound))) && 
                this.APSGroup == material.APSGroup &&
                this.MaterialId == material.MaterialId && 
                this.MIN == material.MIN && 
                this.PolymerFactor == material.PolymerFactor && 
                this.TrasarFactor == material.TrasarFactor && 
                this.Cl2EquivalenceFactor == material.Cl2EquivalenceFactor && 
                this.BrEquivalenceFactor == material.BrEquivalenceFactor && 
                this.ClO2EquivalenceFactor == material.ClO2EquivalenceFactor &&
                this.IsSolid == material.IsSolid && 
                this.IsAllOrganic == material.IsAllOrganic && 
                this.IsBromineCompatible == material.IsBromineCompatible && 
                this.FRCDose == material.FRCDose &&
                this.IsTest == material.IsTest;
        }
    }
}
