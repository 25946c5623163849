/*
 * Shapes a product lookup result as a tree. ProductInfo names a product and lists its
 * ProductDocument entries. Each entry carries its type through MasterDocumentType and its country
 * applicability through a RegCodeCountryMapping list. Dates are non-nullable DateTime, so unset
 * values read as DateTime.MinValue. The document type id appears both on each mapping and on the
 * master type.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class ProductInfo
    {
        public string ProductLongName { get; set; }
        public string ProductName { get; set; }
        public string MINName { get; set; }
        public string ProductRoleName { get; set; }
        public List<ProductDocument> ProductDocument { get; set; }
    }

    public class ProductDocument
    {
        public List<RegCodeCountryMapping> RegCodeCountryMapping { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string Version { get; set; }
        public string DocumentLocation { get; set; }
        public string Locale { get; set; }
        public DateTime GenerationDate { get; set; }
        public string CountryName { get; set; }
        public DateTime DocumentEndDate { get; set; }
        public MasterDocumentType MasterDocumentType { get; set; }
    }

    public class MasterDocumentType
    {
        public int DocumentTypeID { get; set; }
        public string DocumentTypeName { get; set; }
    }

    public class RegCodeCountryMapping
    {
        public int DocumentTypeID { get; set; }
        public int CountryId { get; set; }
        public string CountryName { get; set; }
        public string RegionCode { get; set; }
    }
}
