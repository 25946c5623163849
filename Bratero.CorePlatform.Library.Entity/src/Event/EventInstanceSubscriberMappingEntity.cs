using System;

namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    /// <para>Entity Name - event instance subscriber mapping entity</para>
    /// <para>Type - static</para>
    /// <para>DB table / sp type - inf_eventInstanceSubscriber </para>
    /// <para>Description - event instance subscriber mapping </para>
    /// </summary>
    public class EventInstanceSubscriberMappingEntity
    {
        /// <summary>
        ///  Gets or sets EventInstanceId.
        /// </summary>
        public long EventInstanceId { get; set; }
        /// <summary>
        /// Gets or sets userId.
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// Gets or sets CreatedBy.
        /// </summary>
        public long CreatedBy { get; set; }
        /// <summary>
        /// Gets or sets CreatedOn.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets ModifiedBy.
        /// </summary>
        public long ModifiedBy { get; set; }
        /// <summary>
        /// Gets or sets ModifiedOn.
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Needed for JSON deserialization and object initializers.
        /// </summary>
        public EventInstanceSubscriberMappingEntity() { }
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventInstanceId">event instance id</param>
        /// <param name="userId">unique identifier of user </param>
        /// <param name="createdBy">Created By</param>
        /// <param name="createdOn">Created On</param>
        /// <param name="modifiedBy">Modified By</param>
        /// <param name="modifiedOn">Modified On</param>
        public EventInstanceSubscriberMappingEntity(long eventInstanceId, long userId, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            // Audit values are taken as given; nothing here fills them in.
            EventInstanceId = eventInstanceId;
            UserId = userId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Sets only the mapping pair; the audit ids stay 0 and the dates stay DateTime.MinValue.
        /// </summary>
        public EventInstanceSubscriberMappingEntity(long eventInstanceId, long userId)
        {
            EventInstanceId = eventInstanceId;
            UserId = userId;
        }
        #endregion
    }
}
