using System;
using System.Collections.Generic;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Model.Reference;

namespace Bratero.EnvisionPlatform.Library.Model.Component
{
    /// <summary>
    /// Model for Survey
    /// </summary>
    public class Survey : DocumentDbBase
    {
        public Survey()
        {
            Version = new Version("1.0.0.0");

            // The string matches this class's namespace and name, but it is a literal, so renaming
            // or moving the class does not change it.
            DocumentType = "Bratero.EnvisionPlatform.Library.Model.Component.Survey";
        }

        public int CheckListId { get; set; }

        public int AppId { get; set; }

        public int EntityId { get; set; }

        public IEnumerable<int> FacilityIds { get; set; }

        public List<SurveyQuestion> Questions { get; set; }
        public DateTime? CreatedOn { get; set; }

        public long CreatedBy { get; set; }
    }
}
