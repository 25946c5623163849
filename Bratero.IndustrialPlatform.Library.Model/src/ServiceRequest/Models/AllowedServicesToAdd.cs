/*
 * Holds fixed ServiceType lists: the add list starts with nine types and the delete list with
 * three, all of which also appear in the add list. Each constructor builds a new list per
 * instance, and the public setters let callers replace it.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using System.Collections.Generic;

namespace ServiceRequest.Models
{
    public class AllowedServicesToAdd
    {
        public AllowedServicesToAdd()
        {
            AllowedServices = new List<ServiceType>{ServiceType.Microbiological, ServiceType.Monitoring, ServiceType.Dcits, ServiceType.Chemical, ServiceType.DcQuote, ServiceType.AssessmentScheduling, ServiceType.ChemicalStorageReview, ServiceType.EquipmentInspection,ServiceType.RiskAssessment };
        }
        public List<ServiceType> AllowedServices { get; set; }

    }

    public class AllowedServicesToDelete
    {
        public AllowedServicesToDelete()
        {
            AllowedServices = new List<ServiceType> { ServiceType.ChemicalStorageReview, ServiceType.EquipmentInspection,ServiceType.RiskAssessment };
        }
        public List<ServiceType> AllowedServices { get; set; }


    }
}
