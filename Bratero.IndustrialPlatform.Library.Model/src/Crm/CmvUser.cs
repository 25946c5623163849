/*
 * A user identified by GUID, with a name and user type.
 */
using Bratero.IndustrialPlatform.Library.Base.Crm;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    public class CmvUser
    {
        public Guid Id { get; set; }
        public string? Name { get; set; }
        public CmvUserTypes UserType { get; set; }
    }
}
