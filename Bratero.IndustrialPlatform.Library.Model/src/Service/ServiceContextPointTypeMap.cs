/*
 * Extends the service-to-context-point-type map entity with an optional ContextPointName that the
 * base does not hold. Both full constructors pass the same nine values to the base, and only the
 * second also sets the name.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Entity.Service;

namespace Bratero.IndustrialPlatform.Library.Model.Service
{
    public class ServiceContextPointTypeMap : ServiceContextPointTypeMapEntity
    {
        /// <summary>
        /// Null unless the name-taking constructor is used or a caller sets it afterwards.
        /// </summary>
        public string? ContextPointName { get; set; }
        public ServiceContextPointTypeMap() { }
        
		public ServiceContextPointTypeMap(ServiceType serviceTypeId, ContextPointType contextPointTypeId, int contextPointSubTypeId, long serviceCategoryId, long sortOrder, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(serviceTypeId, contextPointTypeId, contextPointSubTypeId, serviceCategoryId, sortOrder, createdOn, modifiedBy, modifiedOn, isActive) 
        {
        }

		/// <summary>
		/// contextPointName sits between contextPointSubTypeId and serviceCategoryId, so the
		/// argument order differs from the other constructor.
		/// </summary>
		public ServiceContextPointTypeMap(ServiceType serviceTypeId, ContextPointType contextPointTypeId, int contextPointSubTypeId, string contextPointName, long serviceCategoryId, long sortOrder, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(serviceTypeId, contextPointTypeId, contextPointSubTypeId, serviceCategoryId, sortOrder, createdOn, modifiedBy, modifiedOn, isActive) 
        {
            ContextPointName = contextPointName;
		}
	}
}
