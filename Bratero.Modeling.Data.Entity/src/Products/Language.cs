using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class Language
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public Language()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="languageId">Internally set. Not editable.</param>
        /// <param name="isoLanguageName">Nullable: No. </param>
        /// <param name="languageCode">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="modifiedDate">Nullable: Yes. The map function will essentially ignore this value for now</param>
        public Language(System.Int32 languageId, System.String isoLanguageName, System.String languageCode, System.DateTime? modifiedDate)
        {
			
            // The values are stored without any trimming or length check. StringLength is enforced
            // only by a validator.
            LanguageId = languageId;
			
            ISOLanguageName = isoLanguageName;
			
            LanguageCode = languageCode;
			
            ModifiedDate = modifiedDate;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 LanguageId { get; internal set; }

        /// <summary>
        /// Table Name: Language
        /// Column Name: ISOLanguageName
        /// Max Length: 250
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        [StringLength(250)]
        public System.String ISOLanguageName { get; set; }

        /// <summary>
        /// Table Name: Language
        /// Column Name: LanguageCode
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(50)]
        public System.String LanguageCode { get; set; }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: Language
        /// Column Name: ModifiedDate
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.DateTime? ModifiedDate { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash uses LanguageId only, giving 133 plus the ID. For example, ID 1 gives 134.
            // Equal objects always share it because Equals also requires the same ID.
            return unchecked(19 * 7) + this.LanguageId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as Language;
            if (other != null)
            {
                // The key is compared first, and the remaining fields must also match, so an
                // edited copy of the same row is unequal.
                if (LanguageId == other.LanguageId)
                {
                    // String == is ordinal and case-sensitive. Names that differ only by case or
                    // trailing space are unequal.
                    if (ISOLanguageName == other.ISOLanguageName)
                    {
                        if (LanguageCode == other.LanguageCode)
                        {
                            // Two null dates match, and null against a date does not.
                            if (ModifiedDate == other.ModifiedDate)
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
            return false;
        }

    }
}
