/*
 * Extends the stored document entity with view data: creator and modifier users, recipient list,
 * file content and a generation type label. Each constructor matches a different row shape. One
 * forwards to the entity base. Two copy metadata and build UserLight objects from flat name
 * columns, and the richer of these also splits recipient lists and classifies the schedule. The
 * last carries only a user's identity. Members that the chosen constructor does not set keep their
 * defaults, except Content, which starts as an empty array rather than null.
 */
using Bratero.CorePlatform.Library.Base.Document;
using Bratero.CorePlatform.Library.Model.Notifications;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.MyDocuments;
using System;
using System.Collections.Generic;
using System.Linq;
using GenerationType = Bratero.CorePlatform.Library.Base.Document.DocumentGenerationType;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class MyDocument : MyDocumentEntity
    {
        public object HtmlContent { get; set; }
        public string? Comments { get; set; }
        public UserLight CreatedByUser { get; set; }
        public UserLight ModifiedByUser { get; set; }
        public List<RecipientInfo> RecipientInfos { get; set; }
        public string DocumentPath { get; set; }
        public string DocumentType { get; set; }
        public byte[] Content { get; set; } = [];
        public long? ReportStatusId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public long UserId { get; set; }
        public LimsMyDocument LimsMyDocument { get; set; }
        public string DocumentGenerationType { get; set; }

        public MyDocument()
        {
        }

        /// <summary>
        /// Delegates every column to the entity base; no name columns are given, so CreatedByUser
        /// and ModifiedByUser stay null.
        /// </summary>
        public MyDocument(long? metadataId, long contextPointId, int serviceTypeId, int dashboardId, int? statusTypeId,
            string displayName, string fullyQualifiedName, int? documentTypeId, decimal? documentSize,
            long? createdBy, DateTime? createdOn, long? modifiedBy, DateTime? modifiedOn, string urlPath)
            : base(metadataId, contextPointId, serviceTypeId, dashboardId, statusTypeId, displayName,
                 fullyQualifiedName, documentTypeId, documentSize, createdBy, createdOn, modifiedBy, modifiedOn, urlPath)
        {
        }

        /// <summary>
        /// Sets base members directly instead of chaining to a base constructor. The createdBy and
        /// modifiedBy ids are used only to build the UserLight objects below.
        /// </summary>
        public MyDocument(long? metadataId, long contextPointId, int serviceTypeId, int dashboardId,
            int? statusTypeId, string displayName, string fullyQualifiedName, int? documentTypeId, decimal? documentSize,
            long? createdBy, DateTime? createdOn, long? modifiedBy, DateTime? modifiedOn, string createdByLastName, string createdByFirstName, string createdByEmailAddress,
            string modifiedByLastName, string modifiedByFirstName, string modifiedByEmailAddress, string urlPath)
        {
            this.MetadataId = metadataId;
            this.ContextPointId = contextPointId;
            this.ServiceTypeId = serviceTypeId;
            this.DashboardId = dashboardId;
            this.StatusTypeId = statusTypeId;
            this.DisplayName = displayName;
            this.FullyQualifiedName = fullyQualifiedName;
            this.DocumentTypeId = documentTypeId;
            this.DocumentSize = documentSize;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
            this.UrlPath = urlPath;
            // A null creator id leaves CreatedByUser null even when name columns are present; the
            // modifier check below follows the same rule.
            if (createdBy != null)
            {
                CreatedByUser = new UserLight(createdBy.Value, createdByLastName, createdByFirstName, createdByEmailAddress);
            }

            if (modifiedBy != null)
            {
                ModifiedByUser = new UserLight(modifiedBy.Value, modifiedByLastName, modifiedByFirstName, modifiedByEmailAddress);
            }
        }

        /// <summary>
        /// Same setup as the previous constructor, plus recipient parsing and a generation type
        /// derived from scheduleTypeId.
        /// </summary>
        public MyDocument(long? metadataId, long contextPointId, int serviceTypeId, int dashboardId,
            int? statusTypeId, string displayName, string fullyQualifiedName, int? documentTypeId, decimal? documentSize,
            long? createdBy, DateTime? createdOn, long? modifiedBy, DateTime? modifiedOn, string createdByLastName, string createdByFirstName, string createdByEmailAddress,
            string modifiedByLastName, string modifiedByFirstName, string modifiedByEmailAddress, string urlPath, string recipientName, string deliveryAddress, int? scheduleTypeId)
        {
            this.MetadataId = metadataId;
            this.ContextPointId = contextPointId;
            this.ServiceTypeId = serviceTypeId;
            this.DashboardId = dashboardId;
            this.StatusTypeId = statusTypeId;
            this.DisplayName = displayName;
            this.FullyQualifiedName = fullyQualifiedName;
            this.DocumentTypeId = documentTypeId;
            this.DocumentSize = documentSize;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
            this.UrlPath = urlPath;
            if (createdBy != null)
            {
                CreatedByUser = new UserLight(createdBy.Value, createdByLastName, createdByFirstName, createdByEmailAddress);
            }

            if (modifiedBy != null)
            {
                ModifiedByUser = new UserLight(modifiedBy.Value, modifiedByLastName, modifiedByFirstName, modifiedByEmailAddress);
            }

            // Recipients are parsed only when both strings are non-null; otherwise RecipientInfos
            // stays null, not empty.
            if (recipientName != null && deliveryAddress != null)
            {

                var reportRecipientList = new List<RecipientInfo>();
                // Both strings are semicolon-separated lists matched by position: "d1;d2" with
                // "n1;n2" gives (d1, n1) and (d2, n2). An empty string still splits into one empty
                // entry.
                string[] recipients = deliveryAddress.Split(';');
                string[] recipientEmailAddress = recipientName.Split(';');

                // Zip stops at the shorter array, so with three delivery entries and two names the
                // third entry is dropped. Item1 is the delivery entry and Item2 the name.
                var userList = recipients.Zip(
                    recipientEmailAddress, (DeliveryAddress, RecipientName) => (DeliveryAddress, RecipientName)).ToList();

                userList.ForEach(user =>
                {
                    RecipientInfo recipientInfo = new()
                    {
                        DeliveryAddress = user.Item1,
                        RecipientName = user.Item2
                    };
                    reportRecipientList.Add(recipientInfo);
                });

                this.RecipientInfos = reportRecipientList;
            }

            // scheduleTypeId 4 gives "Scheduled", any other non-null value gives "OnDemand", and
            // null gives "Undefined". The enum name string is stored, not the number.
            DocumentGenerationType = scheduleTypeId != null ? scheduleTypeId == 4
                ? GenerationType.Scheduled.ToString() : GenerationType.OnDemand.ToString() : GenerationType.Undefined.ToString();
        }

        /// <summary>
        /// Sets only context point, dashboard, path and a user's names, email and id; metadata,
        /// dates, users and recipients stay at defaults.
        /// </summary>
        public MyDocument(long contextPointId, int dashboardId, string fullyQualifiedName,string firstName, string lastName, string emailAddress, long userId)
        {
            ContextPointId = contextPointId;
            DashboardId = dashboardId;
            FullyQualifiedName = fullyQualifiedName;
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            UserId = userId;
        }
    }
}
