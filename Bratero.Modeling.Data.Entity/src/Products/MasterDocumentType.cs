using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class MasterDocumentType
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public MasterDocumentType()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="documentTypeID">Internally set. Not editable.</param>
        /// <param name="documentTypeName">Nullable: No. </param>
        public MasterDocumentType(System.Int32 documentTypeID, System.String documentTypeName)
        {
			
            // DocumentTypeName carries [Required] but no StringLength attribute, so validation
            // does not enforce the 50-character limit.
            DocumentTypeID = documentTypeID;
			
            DocumentTypeName = documentTypeName;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 DocumentTypeID { get; internal set; }

        /// <summary>
        /// Table Name: MasterDocumentTypes
        /// Column Name: DocumentTypeName
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        public System.String DocumentTypeName { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus DocumentTypeID, and the name is left out. Equals also requires
            // the same ID, so equal objects still hash alike.
            return unchecked(19 * 7) + this.DocumentTypeID.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as MasterDocumentType;
            // Both the ID and the name must match. The name comparison is ordinal and
            // case-sensitive, and two null names count as equal.
            return other != null && (DocumentTypeID == other.DocumentTypeID && DocumentTypeName == other.DocumentTypeName);
        }

    }
}
