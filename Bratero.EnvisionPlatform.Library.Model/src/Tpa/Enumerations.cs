/*
 * Defines fixed names for assessment data: string constants for document and attachment types, and
 * enums for phases, sheets and checklist items. The phase and sheet enums are written to JSON by
 * name. The checklist enum carries no converter, so Json.NET writes its members as integers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public static class TpaDocumentType
    {
        /// <summary>
        /// Each constant's value is identical to its name, so the text stored equals the
        /// identifier.
        /// </summary>
        public const string Assessment = "Assessment";
    }

    public static class TpaAttachmentType
    {
        public const string Image = "Image";
    }

    /// <summary>
    /// StringEnumConverter writes the member name, so renaming a member changes the JSON, while
    /// reordering members does not.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PhaseId
    {
        Planning,
        PreAssessment,
        Assessment,
        PostAssessment,
        /// <summary>
        /// Members take implicit values from 0, so this final member equals the number of phases
        /// before it: Planning 0 through PostAssessment 3 gives 4.
        /// </summary>
        PhaseCount
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum SheetId
    {
        Checklist,
        PlantInfo,
        Questionnaire,
        Request,
        DataFile,
        Team,
        Background,
        Methodology,
        ExecutiveSummary,
        Production,
        WaterData,
        ElectricalData,
        FuelData,
        WasteData,
        Opportunities,
        QualityData,
        MassBalance,
        Utilities,
        ProdMassBalance,
        Environmental,
        Packaging,
        PlantMetrics,
        ResultsSummary,
        WaterBalance,
        FuelBalance,
        Waterfalls,
        /// <summary>
        /// Its value is 26, the count of the sheet members above it.
        /// </summary>
        SheetCount
    }

    /// <summary>
    /// Without a converter, each item serializes as its position number, so inserting or reordering
    /// members changes what stored numbers mean.
    /// </summary>
    public enum ChecklistItemId
    {
        RequestFormCompleted,
        ApprovedByVp,
        IsLeadCamFamiliar,
        HaveConfidentialityAgreement,
        HaveSustainabilityGoals,
        SiteSanitationSchedule,
        SiteSpecificGoals,
        PotentialAsseesmentDate,
        SiteIdentified,
        LocalTeamIdentified,
        PlantContactsIdentified,
        DateConfirmed,
        AssessmentCreated,
        SealIdentified,
        RequestForSealRequest,
        IntroductionLetterSent,
        FieldMemoSent,
        LocalAirportAndHotel,
        WeeklyMeetingTimes,
        PlantProductionRecords,
        PlantWaterRecords,
        PlantBoilerRecords,
        PlantEffluentRecords,
        PlantNpds,
        SpecificPlantGoals,
        DetailedAnnouncementSent,
        CopyOfSanitationSurvey,
        PlantOperationSchedule,
        LocalFieldTeamPrevisit,
        UpdatedListOfPinCharts,
        MeetingSpace,
        GoNoGo,
        PreConferenceCall,
        NotificationToPlantManager,
        TravelArrangements,
        AssessmentUpdated,
        KickoffPresentationDesigned,
        ShippingForToolKit,
        KickOffMeeting,
        SafetyTraining,
        PlantTour,
        ReviewOpportunitiesTeam1,
        BestPracticesEvaluation,
        ReviewOpportunitiesTeam2,
        WaterBalance,
        EnergyBalance,
        ReviewOpportunitiesTeam3,
        ReviewOpportunitiesPoc,
        PhotosForOpportunities,
        ExitMeeting,
        DraftReportCompleted,
        DraftReportReviewedTeam,
        DraftReportReviewedCustomer,
        FinalReportCamApproved,
        GlobalReview,
        FinalReportCompleted,
        FinalReportPresented,
        FinalRpoertInSharePoint,
        /// <summary>
        /// Its value is 58, one past the last real item, which is 57.
        /// </summary>
        ItemCount
    }
}
