using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph.SiteContextPointMaps
{
    /// <summary>
    /// Model class for fn_Site_ContextPointMap_CDM_Update_GetLatest stored function.
    /// </summary>
    public class SiteContextPointMapCdmUpdate : SiteContextPointMapCdmUpdateEntity
    {
        /// <summary>
        /// Property to identify the last name of the user
        /// </summary>
        public String LastName { get; set; }

        /// <summary>
        /// Property to identify the first name of the user
        /// </summary>
        public String FirstName { get; set; }

        /// <summary>
        /// Property to identify the email address of the user
        /// </summary>
        public String EmailAddress { get; set; }
        /// <summary>
        /// Private, so it is set from the constructor but is not exposed to serializers or callers.
        /// </summary>
        private String ContextPointName { get; set; }

        /// <summary>
        /// Property to identify the status of the contextpoint.
        /// </summary>
        public ContextPointStatusType ContextPointStatusType { get; set; }

        /// <summary>
        /// Gives the enum member name. A value with no defined member shows as its number.
        /// </summary>
        public string ContextPointStatusTypePrettyName
        {
            get { return ContextPointStatusType.ToString(); }
        }

        /// <summary>
        /// Property to identify the context point type.
        /// </summary>
        public ContextPointType ContextPointType { get; set; }

        /// <summary>
        /// Same rule as the status name: undefined values show as numbers.
        /// </summary>
        public string ContextPointTypePrettyName
        {
            get { return ContextPointType.ToString(); }
        }

        /// <summary>
        /// Property to identify the context point subtype id.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Property to identify the context point subtype name.
        /// </summary>
        public String ContextPointSubTypeName { get; set; }

        /// <summary>
        /// Initializes a new instance of the SiteContextPointMapCdmUpdate class.
        /// </summary>
        public SiteContextPointMapCdmUpdate() : base()
        { }

        /// <summary>
        /// Initializes a new instance of the SiteContextPointMapCdmUpdate class.
        /// </summary>
        /// <param name="contextPointId">{ long } Value of ContextPointId property in SiteContextPointMapCdmUpdateEntity class</param>
        /// <param name="createdOn">{ DateTime } Value of CreatedOn property in SiteContextPointMapCdmUpdateEntity class</param>
        /// <param name="lastName">{ String } Value of Last Name of the user</param>
        /// <param name="firstName">{ String } Value of First Name of the user</param>
        /// <param name="emailAddress">{ String } Value of Email Address of the user</param>
        /// <param name="contextPointName">{ String } Value of contextpoint name</param>
        /// <param name="contextPointStatusTypeId">{ int } Value of contextpoint status type Id in ContextPointStatusType class</param>
        /// <param name="contextPointTypeId">{ int } Value of context point  type Id in ContextPointType class</param>
        /// <param name="contextPointSubTypeId">{ int } Value of context point  subtype Id in contextpoint entity</param>
        public SiteContextPointMapCdmUpdate(long siteContextPointMapCdmUpdateId, long contextPointId, string tableName, string operation, long createdBy, DateTime createdOn,
            String lastName, String firstName, String emailAddress, String contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, String contextPointSubTypeName) :
            base(siteContextPointMapCdmUpdateId, contextPointId, tableName, operation, createdBy, createdOn)
        {
            LastName = lastName;
            FirstName = firstName;
            EmailAddress = emailAddress;
            ContextPointName = contextPointName;
            // The ids are cast to enums without checking, so unknown ids still produce values.
            ContextPointStatusType = (ContextPointStatusType)contextPointStatusTypeId;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }
    }
}
