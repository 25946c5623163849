/*
 * Holds the request details of an assessment: the people involved, customer information, yes/no
 * flags, sales figures and free-text notes, most of them wrapped as conflict-tracked values. Init
 * attaches the owning assessment through the base sheet, then creates an empty value for each null
 * conflict property and an initialized person for each person slot. The import filename is a plain
 * string outside this scheme, and Init leaves it as it is, so it can stay null.
 */
using System.ComponentModel.DataAnnotations;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Newtonsoft.Json;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class RequestSheet : Sheet
    {
        public string ImportFilename { get; set; }

        /// <summary>
        /// People are stored as AssessmentPerson objects rather than conflict values and get their
        /// own Init call.
        /// </summary>
        public AssessmentPerson Initiator { get; set; }
        /// <summary>
        /// Length limits here are declared attributes; Init does not enforce them.
        /// </summary>
        [StringLength(50)]
        public SimpleConflictValue<string> CorporateCustomerName { get; set; }

        public AssessmentPerson CleaningAndSanitationCam { get; set; }

        [StringLength(16)]
        public SimpleConflictValue<string> Region { get; set; }

        [StringLength(32)]
        public SimpleConflictValue<string> Language { get; set; }

        public SimpleConflictValue<bool?> PartOfContract { get; set; }

        [StringLength(50)]
        public SimpleConflictValue<string> TwmProject { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> CompellingReason { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> CustomerKeyDrivers { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> CustomerProblemStatements { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> SustainabilityGoal { get; set; }

        public SimpleConflictValue<bool?> PestIncluded { get; set; }

        public SimpleConflictValue<bool?> ExistingCleaningAndSanitation { get; set; }

        public SimpleConflictValue<bool?> ExistingCybeDor { get; set; }

        public SimpleConflictValue<bool?> ExistingPest { get; set; }

        /// <summary>
        /// Sales figures are double?, so null means not entered, which is distinct from 0.
        /// </summary>
        public SimpleConflictValue<double?> CleaningAndSanitationSales { get; set; }

        public SimpleConflictValue<double?> CybeDorSales { get; set; }

        public SimpleConflictValue<double?> PestSales { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> WhatProduced { get; set; }

        [StringLength(50)]
        public SimpleConflictValue<string> TimeFrame { get; set; }

        /// <summary>
        /// Fixes the sheet id to Request and takes its title from the resources at construction.
        /// </summary>
        public RequestSheet() : base(SheetId.Request, TpaResources.SheetRequest) { }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            // Unlike the ?? lines below, this calls Init on the person whether it was loaded or
            // just created, so an existing Initiator is initialized again on every call.
            Initiator = (Initiator ?? new AssessmentPerson()).Init();
            CorporateCustomerName = CorporateCustomerName ?? new SimpleConflictValue<string>();
            CleaningAndSanitationCam = (CleaningAndSanitationCam ?? new AssessmentPerson()).Init();
            Region = Region ?? new SimpleConflictValue<string>();
            Language = Language ?? new SimpleConflictValue<string>();
            PartOfContract = PartOfContract ?? new SimpleConflictValue<bool?>();
            TwmProject = TwmProject ?? new SimpleConflictValue<string>();
            CompellingReason = CompellingReason ?? new SimpleConflictValue<string>();
            CustomerKeyDrivers = CustomerKeyDrivers ?? new SimpleConflictValue<string>();
            CustomerProblemStatements = CustomerProblemStatements ?? new SimpleConflictValue<string>();
            SustainabilityGoal = SustainabilityGoal ?? new SimpleConflictValue<string>();
            PestIncluded = PestIncluded ?? new SimpleConflictValue<bool?>();
            ExistingCleaningAndSanitation = ExistingCleaningAndSanitation ?? new SimpleConflictValue<bool?>();
            ExistingCybeDor = ExistingCybeDor ?? new SimpleConflictValue<bool?>();
            ExistingPest = ExistingPest ?? new SimpleConflictValue<bool?>();
            CleaningAndSanitationSales = CleaningAndSanitationSales ?? new SimpleConflictValue<double?>();
            CybeDorSales = CybeDorSales ?? new SimpleConflictValue<double?>();
            PestSales = PestSales ?? new SimpleConflictValue<double?>();
            WhatProduced = WhatProduced ?? new SimpleConflictValue<string>();
            TimeFrame = TimeFrame ?? new SimpleConflictValue<string>();
            // Returns this so the call can be chained after the constructor.
            return this;
        }
    }
}
