/*
 * Holds one feedback submission as a plain data object. It records the sender, the email recipient
 * and subject, the issue classification, the project and facility context, device and connection
 * details, attached images, and whether and when the email went out. Every member is a public
 * get/set property. Each one keeps its type default (null, empty Guid, DateTime.MinValue) until a
 * caller sets it.
 */
using Bratero.CybeDor.Azure.Core.Library.Model;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Bratero.EnvisionPlatform.Library.Model.Tco

{
    public class Feedback
    {
        public Guid id { get; set; }
        public Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User UserDetails { get; set; }
        public string EmailTo { get; set; }
        public string Subject { get; set; }
        public string SubCategory { get; set; }
        public string IssueType { get; set; }
        public string CalculatorType { get; set; }
        public long FacilityId { get; set; }
        public string ProjectName { get; set; }
        public Guid ProjectVersionId { get; set; }
        public string AppVersion { get; set; }
        public string DeviceType { get; set; }
        public string DeviceVersion { get; set; }
        public string ConnectionStatus { get; set; }
        public string AdditionalDescription { get; set; }
        public DateTime EmailSentDateTime { get; set; }
        public DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// The class never creates this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<ImageDetails> AttachedImages { get; set; }
        public bool EmailSent { get; set; }

        public void Validate() {  }
    }
}
