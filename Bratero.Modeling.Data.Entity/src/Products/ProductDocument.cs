using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class ProductDocument
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public ProductDocument()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="documentId">Internally set. Not editable.</param>
        /// <param name="documentName">Nullable: No. </param>
        /// <param name="version">Nullable: No. </param>
        /// <param name="documentLocation">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="locale">Nullable: No. </param>
        /// <param name="generationDate">Nullable: Yes. </param>
        /// <param name="countryName">Nullable: No. </param>
        /// <param name="documentEndDate">Nullable: Yes. </param>
        public ProductDocument(System.Int32 documentId, System.String documentName, System.String version, System.String documentLocation, System.String locale, System.DateTime? generationDate, System.String countryName, System.DateTime? documentEndDate)
        {
            // MasterDocumentType and RegCodeCountryMapping are not set here and stay null until
            // they are assigned. No list is created for RegCodeCountryMapping in either
            // constructor.
            DocumentId = documentId;
            // DocumentName has [Required] but no StringLength attribute, so validation does not
            // enforce its 20-character limit.
            DocumentName = documentName;
            Version = version;
            // DocumentLocation has no validation attributes at all, so it accepts null or text of
            // any length.
            DocumentLocation = documentLocation;
            // Locale and CountryName carry StringLength but not Required, so validation lets them
            // be null.
            Locale = locale;
            GenerationDate = generationDate;
            CountryName = countryName;
            DocumentEndDate = documentEndDate;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 DocumentId { get; internal set; }

        /// <summary>
        /// Table Name: ProductDocument
        /// Column Name: DocumentName
        /// Max Length: 20
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        public System.String DocumentName { get; set; }

        /// <summary>
        /// Table Name: ProductDocument
        /// Column Name: Version
        /// Max Length: 5
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(5)]
        public System.String Version { get; set; }

        /// <summary>
        /// Table Name: ProductDocument
        /// Column Name: DocumentLocation
        /// Required: False
        /// Edittable: True
        /// </summary>
        public System.String DocumentLocation { get; set; }

        /// <summary>
        /// Table Name: ProductDocument
        /// Column Name: Locale
        /// Max Length: 20
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(20)]
        public System.String Locale { get; set; }

        /// <summary>
        /// Data name: GenerationDate
        /// Table Name: ProductDocument
        /// Column Name: GenerationDate
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.DateTime? GenerationDate { get; set; }

        /// <summary>
        /// Table Name: ProductDocument
        /// Column Name: CountryName
        /// Max Length: 250
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(250)]
        public System.String CountryName { get; set; }

        /// <summary>
        /// Data name: DocumentEndDate
        /// Table Name: ProductDocument
        /// Column Name: DocumentEndDate
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.DateTime? DocumentEndDate { get; set; }

        /// <summary>
        /// Has Many Mapping to MasterDocumentType Entity
        /// </summary>
        public MasterDocumentType MasterDocumentType { get; set; }

        /// <summary>
        /// Has Many Mapping to PIMRegCodeMapping Entity
        /// </summary>        
        public List<PIMRegCodeMapping> RegCodeCountryMapping { get; set; }

        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus DocumentId. It ignores MasterDocumentType and every text field,
            // all of which Equals checks.
            return unchecked(19 * 7) + this.DocumentId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as ProductDocument;
            if (other != null)
            {
                // MasterDocumentType does not overload ==, so this compares references. A
                // separately loaded but equal document type fails here even though its Equals
                // would pass. Two nulls match.
                if (this.MasterDocumentType == other.MasterDocumentType)
                {
                    // The ID is checked before the strings. RegCodeCountryMapping takes no part in
                    // equality, so documents that differ only in that list compare equal.
                    if (DocumentId == other.DocumentId)
                    {
                        // Every string comparison below is ordinal and case-sensitive, and a null
                        // field matches only another null.
                        if (DocumentName == other.DocumentName)
                        {
                            // Version is text, so "1.0" and "1.00" are unequal.
                            if (Version == other.Version)
                            {
                                if (DocumentLocation == other.DocumentLocation)
                                {
                                    if (Locale == other.Locale)
                                    {
                                        // Both nullable dates treat two nulls as equal and null
                                        // against a value as unequal.
                                        if (GenerationDate == other.GenerationDate)
                                        {
                                            if (CountryName == other.CountryName)
                                            {
                                                if (DocumentEndDate == other.DocumentEndDate)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

    }
}
