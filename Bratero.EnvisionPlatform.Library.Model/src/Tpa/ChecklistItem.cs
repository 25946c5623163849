/*
 * Defines one checklist entry, plus a static table that gives each ChecklistItemId its default
 * day. ChecklistSheet walks ChecklistDays and calls Init with each key and day, so the table
 * decides which items a sheet gets and the Day each new item starts with. Init overwrites Id and
 * Day every time it runs, but it keeps existing Checked and Comments values and fills only the
 * ones that are null.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ChecklistItem
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor, before any member of
        /// ChecklistItem is first used.
        /// </summary>
        static KeyValuePair<ChecklistItemId, int>[] mChecklistDays;

        /// <summary>
        /// Builds the table in three groups by day. Getting-ready items carry negative days from
        /// -56 up to -7, on-site items carry days 1 to 5, and post-site items carry 5 plus an
        /// offset. No item uses day 0.
        /// </summary>
        static ChecklistItem()
        {
            // The array holds 58 entries with distinct keys. ChecklistSheet sizes its dictionary
            // for 58 and adds items with Dictionary.Add, which throws on a repeated key, so any
            // new entry must use a new ChecklistItemId. Entries are not strictly ordered by day:
            // ShippingForToolKit at -14 follows two items at -7, so code that needs chronological
            // order has to sort by Value.
            mChecklistDays = new KeyValuePair<ChecklistItemId, int>[]
            {
                // getting ready
                new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.RequestFormCompleted, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ApprovedByVp, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.IsLeadCamFamiliar, -56 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.HaveConfidentialityAgreement, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.HaveSustainabilityGoals, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SiteSanitationSchedule, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SiteSpecificGoals, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PotentialAsseesmentDate, -56 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SiteIdentified, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.LocalTeamIdentified, -56 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantContactsIdentified, -56 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.DateConfirmed, -50 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.AssessmentCreated, -49 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SealIdentified, -49 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.RequestForSealRequest, -49 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.IntroductionLetterSent, -35 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.FieldMemoSent, -35 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.LocalAirportAndHotel, -29 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.WeeklyMeetingTimes, -28 ),      // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantProductionRecords, -28 ),  // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantWaterRecords, -28 ),       // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantBoilerRecords, -28 ),      // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantEffluentRecords, -28 ),    // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantNpds, -28 ),               // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SpecificPlantGoals, -28 ),      // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.DetailedAnnouncementSent, -28 ),// need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.CopyOfSanitationSurvey, -28 ),  // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantOperationSchedule, -28 ),  // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.LocalFieldTeamPrevisit, -28 ),  // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.UpdatedListOfPinCharts, -28 ),  // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.MeetingSpace, -28 ),            // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.GoNoGo, -28  ),                 // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PreConferenceCall, -27 ),       // need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.NotificationToPlantManager, -27 ),// need to be less than a month
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.TravelArrangements, -26 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.AssessmentUpdated, -7 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.KickoffPresentationDesigned, -7 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ShippingForToolKit, -14 ),


                // on site
                new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.KickOffMeeting, 1 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.SafetyTraining, 1 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PlantTour, 1 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ReviewOpportunitiesTeam1, 2 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.BestPracticesEvaluation, 2 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ReviewOpportunitiesTeam2, 3 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.WaterBalance, 3 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.EnergyBalance, 3 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ReviewOpportunitiesTeam3, 4 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ReviewOpportunitiesPoc, 4 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.PhotosForOpportunities, 4 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.ExitMeeting, 5 ),

             // post site
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.DraftReportCompleted, 5 + 6 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.DraftReportReviewedTeam, 5 + 7 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.DraftReportReviewedCustomer, 5 + 7 ),

             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.FinalReportCamApproved, 5 + 10 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.GlobalReview, 5 + 10 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.FinalReportCompleted, 5 + 11 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.FinalReportPresented, 5 + 14 ),
             new KeyValuePair<ChecklistItemId, int>( ChecklistItemId.FinalRpoertInSharePoint, 5 + 14 )
            };
        }

        /// <summary>
        /// Returns the static array itself rather than a copy, so replacing an element changes the
        /// defaults for every ChecklistSheet initialized afterwards in the process.
        /// </summary>
        public static KeyValuePair<ChecklistItemId, int>[] ChecklistDays
        {
            get { return mChecklistDays; }
        }

        /// <summary>
        /// Completion flag held in a SimpleConflictValue; it stays null until Init supplies an
        /// empty one.
        /// </summary>
        public SimpleConflictValue<bool> Checked
        {
            get;
            set;
        }

        /// <summary>
        /// Free-text notes for the item; like Checked, Init creates it only when it is null, so
        /// text already loaded survives.
        /// </summary>
        public SimpleConflictValue<string> Comments
        {
            get;
            set;
        }

        /// <summary>
        /// Matches the item's key in ChecklistSheet.Items; Init sets it from the table key.
        /// </summary>
        public ChecklistItemId Id
        {
            get; set;
        }

        /// <summary>
        /// Copied from ChecklistDays when the item is created, with post-site sums already worked
        /// out. For example, DraftReportCompleted stores 5 + 6 = 11 and FinalReportPresented stores
        /// 5 + 14 = 19.
        /// </summary>
        public int Day
        {
            get; set;
        }


        #region Initialization
        /// <summary>
        /// Returns this so it can be chained after new, as ChecklistSheet does. Calling it again on
        /// a loaded item resets Id and Day to the arguments but leaves Checked and Comments as they
        /// are.
        /// </summary>
        public ChecklistItem Init( ChecklistItemId id, int day )
        {
            Id = id;
            Day = day;
            Checked = Checked ?? new SimpleConflictValue<bool>();
            Comments = Comments ?? new SimpleConflictValue<string>();

            return this;
        }
        #endregion

    } // ChecklistItem
}
