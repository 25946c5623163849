namespace Bratero.CybeDor.Azure.Core.Library.Base.Core.Community
{
    /// <summary>
    /// Kind of user. The entity maps the one-letter codes A, H, C and S to Admin, Helpdesk,
    /// Customer and SubdistUser; the other members are the roles the apps test for.
    /// </summary>
    public enum UserType
    {
        Admin = 1,
        Helpdesk = 2,
        Customer = 3,
        SubdistUser = 4,
        Internal = 5,
        SiteUser = 6,
        FieldOps = 7,
        NAMOps = 8,
        CustomerSitesUser = 9,
        AdministratorCustomerSitesUser = 10,
        TechnicianUser = 11,
        FranchiseUser = 12,
        TalkerRA_Admin = 13,
        TalkerRA_Support = 14
    }
}
