namespace ServiceRequest.Models
{
    /// <summary>
    /// Services that a service request can add or delete (AllowedServicesToAdd /
    /// AllowedServicesToDelete). Not the platform's WaterServices.ServiceType.
    /// </summary>
    public enum ServiceType
    {
        Microbiological,
        Monitoring,
        Dcits,
        Chemical,
        DcQuote,
        AssessmentScheduling,
        ChemicalStorageReview,
        EquipmentInspection,
        RiskAssessment
    }
}
