/*
 * Holds the questionnaire answers of an assessment as conflict-tracked values, with yes/no choices
 * as nullable booleans and free text as strings. The sheet is built with a fixed id and title,
 * then Init attaches the owning assessment and replaces every null answer with an empty value, so
 * callers can read or write each property without null checks. Values already present, such as
 * those loaded from JSON, are kept as they are.
 */
using System.ComponentModel.DataAnnotations;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class QuestionnaireSheet : Sheet
    {

        //////////////
        //  BASIC   //
        //////////////


        //  PPE
        public SimpleConflictValue<bool?> PpeSafetyGlasses { get; set; }

        /// <summary>
        /// bool? lets an unanswered question stay null, which keeps it apart from an explicit
        /// false.
        /// </summary>
        public SimpleConflictValue<bool?> PpeHardHat { get; set; }

        public SimpleConflictValue<bool?> PpeSteelToeShoes { get; set; }

        public SimpleConflictValue<bool?> PpeBumpCap { get; set; }

        public SimpleConflictValue<bool?> PpeHighVisVest { get; set; }

        public SimpleConflictValue<bool?> PpeHearingProtection { get; set; }

        //  TRAINING
        public SimpleConflictValue<bool?> SafetyTraining { get; set; }

        public SimpleConflictValue<bool?> GmpTraining { get; set; }


        //APPOINTMENTS
        [StringLength(64)]
        public SimpleConflictValue<string> KickOffMeetingTime { get; set; }

        /// <summary>
        /// The 64-character limits on the meeting times are declared attributes only; Init does not
        /// check them.
        /// </summary>
        [StringLength(64)]
        public SimpleConflictValue<string> TourTime { get; set; }

        [StringLength(64)]
        public SimpleConflictValue<string> ExitMeetingTime { get; set; }

        public SimpleConflictValue<bool?> ProjectorAvailable { get; set; }

        //CONDUCT OF EVENT:
        public SimpleConflictValue<bool?> MeetingSpace { get; set; }

        [StringLength(256)]
        public SimpleConflictValue<string> MeetingLocation { get; set; }

        public SimpleConflictValue<bool?> WiFiAccess { get; set; }

        public SimpleConflictValue<bool?> DigitalPictures { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> PictureNotes { get; set; }

        [StringLength(512)]
        public SimpleConflictValue<string> UsingReclaimWater { get; set; }


        ////////////////
        //PLANT GOALS //
        ////////////////

        [StringLength(512)]
        public SimpleConflictValue<string> PlantGoals { get; set; }


        /// <summary>
        /// Fixes the sheet id to Questionnaire; the title is read from the resources once, here,
        /// and is not serialized.
        /// </summary>
        public QuestionnaireSheet() : base(SheetId.Questionnaire, TpaResources.SheetPlantInformation)
        {
        }

        public override Sheet Init(Assessment assessment)
        {
            // Without this call the sheet would get no assessment link and Checked could stay
            // null.
            base.Init(assessment);

            //  PPE
            PpeSafetyGlasses = PpeSafetyGlasses ?? new SimpleConflictValue<bool?>();
            // Each ?? keeps an existing value and creates an empty one only when the property is
            // null, so calling Init twice leaves earlier answers untouched.
            PpeHardHat = PpeHardHat ?? new SimpleConflictValue<bool?>();
            PpeSteelToeShoes = PpeSteelToeShoes ?? new SimpleConflictValue<bool?>();
            PpeBumpCap = PpeBumpCap ?? new SimpleConflictValue<bool?>();
            PpeHighVisVest = PpeHighVisVest ?? new SimpleConflictValue<bool?>();
            PpeHearingProtection = PpeHearingProtection ?? new SimpleConflictValue<bool?>();

            //  TRAINING
            SafetyTraining = SafetyTraining ?? new SimpleConflictValue<bool?>();
            GmpTraining = GmpTraining ?? new SimpleConflictValue<bool?>();

            //APPOINTMENTS
            KickOffMeetingTime = KickOffMeetingTime ?? new SimpleConflictValue<string>();
            TourTime = TourTime ?? new SimpleConflictValue<string>();
            ExitMeetingTime = ExitMeetingTime ?? new SimpleConflictValue<string>();
            ProjectorAvailable = ProjectorAvailable ?? new SimpleConflictValue<bool?>();

            //CONDUCT OF EVENT:
            MeetingSpace = MeetingSpace ?? new SimpleConflictValue<bool?>();
            MeetingLocation = MeetingLocation ?? new SimpleConflictValue<string>();
            WiFiAccess = WiFiAccess ?? new SimpleConflictValue<bool?>();
            DigitalPictures = DigitalPictures ?? new SimpleConflictValue<bool?>();
            PictureNotes = PictureNotes ?? new SimpleConflictValue<string>();
            UsingReclaimWater = UsingReclaimWater ?? new SimpleConflictValue<string>();

            //  PLANT GOALS
            PlantGoals = PlantGoals ?? new SimpleConflictValue<string>();

            // Returns the same instance so construction and Init can be chained, e.g. new
            // QuestionnaireSheet().Init(assessment).
            return this;
        }


    }
}
