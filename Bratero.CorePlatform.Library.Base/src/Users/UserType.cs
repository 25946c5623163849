/*
 * Classifies users; Internal and External carry Description texts, while values 3 to 6 have none.
 */
namespace Bratero.CorePlatform.Library.Base.Users;

using System.ComponentModel;

public enum UserType
{
    [Description("Bratero Associates")]
    Internal = 1,

    [Description("Customer")]
    External = 2,

    ServiceAccount = 3,

    InternalUser = 4,

    InternalAdministrator = 5,

    Consultant = 6
}
