/*
 * Pairs a reference type id with its name. One constructor is empty; the other sets both values.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class ReferenceTypes
    {
        public int ReferenceTypeId { get; set; }

        public string ReferenceTypeName { get; set; }

        public ReferenceTypes()
        {
        }

        public ReferenceTypes(int referenceTypeId, string referenceTypeName)
        {
            ReferenceTypeId = referenceTypeId;
            ReferenceTypeName = referenceTypeName;
        }
    }
}
