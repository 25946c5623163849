using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class AllowableRoles
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public AllowableRoles()
        {
        }

        /// <summary>
        /// Unique constructor which takes only the PK of the object. At run-time, the entity framework library will retrieve all the data and initiate the validation, casting and repository collection
        /// </summary>
        /// <param name="allowableRoleID">Internally set. Not editable</param>
        public AllowableRoles(System.Int32 allowableRoleID)
        {
			
            AllowableRoleID = allowableRoleID;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 AllowableRoleID { get; internal set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus the hash of the ID, so the ID alone decides the hash. For
            // example, ID 5 gives 138. Any field added to Equals should leave this hash unchanged
            // for objects that are equal.
            return unchecked(19 * 7) + this.AllowableRoleID.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The as-cast returns null both for a null argument and for any other type, so both
            // cases fall through to false.
            var other = obj as AllowableRoles;
            if (other != null)
            {
                // Only the ID is compared, so two instances with the same ID are equal whatever
                // else differs.
                return this.AllowableRoleID == other.AllowableRoleID;
            }
            return false;
        }

    }
}
