/*
 * Extends a recommendation with display data: the context point name and type, the site, the enum
 * names, the responsible user, file attachments, actions taken and enabled services. The
 * constructor passes the stored fields to RecommendationEntity and sets only the context point and
 * site values itself. The user and the three lists stay null until the caller fills them.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class RecommendationInstance : RecommendationEntity
    {
        public string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        /// <summary>
        /// No constructor sets this, so it is null until assigned.
        /// </summary>
        public String ContextPointStatus { get; set; }
        public long SiteId { get; set; }
        public string SiteName { get; set; }

        /// <summary>
        /// Computed on each read. Enum.GetName returns null when the status holds a value with no
        /// named member, for instance one cast from an unknown integer.
        /// </summary>
        public string ActionStatusTypeName { get { return Enum.GetName(typeof(ActionStatusType), this.ActionStatusTypeId); } }
        public string ActionImpactTypeName { get { return Enum.GetName(typeof(ActionImpactType), this.ActionImpactTypeId); } }

        public OipUser ResponsiblePerson { get; set; }
        /// <summary>
        /// These lists are not initialized, so code reading them must handle null.
        /// </summary>
        public List<FileAttachment> FileAttachments { get; set; }
        public List<ActionTaken> ActionsTaken { get; set; }
        public List<Service> EnabledServices { get; set; }

        public RecommendationInstance() { }

        /// <summary>
        /// contextPointName comes third but is not passed to the base. contextPointTypeId, siteId
        /// and siteName follow modifiedOn, so reordered arguments can shift meanings without a
        /// compile error where the types convert, as int to long does.
        /// </summary>
        public RecommendationInstance(long recommendationId,
                               long contextPointId,
                               string contextPointName,
                               ActionImpactType actionImpactTypeId,
                               ActionStatusType actionStatusTypeId,
                               string problem,
                               string recommendation,
                               DateTime recommendedOn,
                               long responsiblePersonId,
                               long modifiedBy,
                               DateTime modifiedOn,
                               int contextPointTypeId,
                               long siteId,
                               string siteName,
                               DateTime? emailSentDate,
                               SourceApplicationType sourceApplicationTypeId
                               ) :
                               base(recommendationId,
                               contextPointId,
                               actionImpactTypeId,
                               actionStatusTypeId,
                               problem,
                               recommendation,
                               recommendedOn,
                               responsiblePersonId,
                               modifiedBy,
                               modifiedOn,
                               emailSentDate,
                               sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;

        }

    }
}
