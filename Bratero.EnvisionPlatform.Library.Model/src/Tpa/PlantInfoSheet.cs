namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using System;
	using System.ComponentModel.DataAnnotations;

	using Newtonsoft.Json;
	using Bratero.EnvisionPlatform.Library.Base;
	using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
	using Bratero.EnvisionPlatform.Library.Base.Tpa;
	using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;

	/// <summary>
	/// Site, contact, unit and image details for the assessment, and every member is created by
	/// Init when missing.
	/// </summary>
	public class PlantInfoSheet : Sheet
	{
		#region Properties

		/// <summary>
		/// The optional report title preferred by the site.
		/// </summary>
		public SimpleConflictValue<string> ReportTitle { get; set; }


		/// <summary>
		/// The TPA Preparedness categories.
		/// </summary>
		public SimpleConflictEnum<AssessmentType> AssessmentType { get; set; }

		/// <summary>
		/// The name of the facility, including city and state.
		/// </summary>
		[StringLength(64)]
		public SimpleConflictValue<string> FacilityName { get; set; }

		/// <summary>
		/// The name/address of where billing takes place.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> SoldTo { get; set; }

		/// <summary>
		/// The name/address of where shipping takes place.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> ShipTo { get; set; }

		/// <summary>
		/// The corporate site account number.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> AccountNumber { get; set; }

		/// <summary>
		/// The corporate account this site belongs to.
		/// </summary>
		[StringLength(100),Obsolete("This property is going to be removed.")]
		public SimpleConflictValue<string> CorporateAccount { get; set; }

		/// <summary>
		/// The market or industry the site belongs to.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> Market { get; set; }

		/// <summary>
		/// The street (including suite) of the site.
		/// </summary>
		[StringLength(150)]
		public SimpleConflictValue<string> Street { get; set; }

		/// <summary>
		/// The city of the site.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> City { get; set; }

		/// <summary>
		/// The state/province of the site.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> StateOrProvince { get; set; }

		/// <summary>
		/// The zip/postal code of the site.
		/// </summary>
		[StringLength(50)]
		public SimpleConflictValue<string> PostalCode { get; set; }

		/// <summary>
		/// The country code of the site.
		/// </summary>
		[StringLength(2)]
		public SimpleConflictValue<string> CountryCode { get; set; }

		/// <summary>
		/// The assessment start date.
		/// </summary>
		public SimpleConflictValue<DateTime> StartDate { get; set; }

		/// <summary>
		/// The assessment end date.
		/// </summary>
		public SimpleConflictValue<DateTime> EndDate { get; set; }

		/// <summary>
		/// The plant's primary contact.
		/// </summary>
		public AssessmentPerson PrimaryPlantContact { get; set; }

		/// <summary>
		/// The plant engineer.
		/// </summary>
		public AssessmentPerson PlantEngineer { get; set; }

		/// <summary>
		/// The plant manager.
		/// </summary>
		public AssessmentPerson PlantManager { get; set; }

		/// <summary>
		/// The EHS manager.
		/// </summary>
		public AssessmentPerson EhsManager { get; set; }

		/// <summary>
		/// The sanitation manager.
		/// </summary>
		public AssessmentPerson SanitationManager { get; set; }

		/// <summary>
		/// The Accounting person.
		/// </summary>
		public AssessmentPerson Accounting { get; set; }

		/// <summary>
		/// The quality manager.
		/// </summary>
		public AssessmentPerson QualityManager { get; set; }

		/// <summary>
		/// The CAM with Bratero Water Care.
		/// </summary>
		public AssessmentPerson CamCybeDor { get; set; }

		/// <summary>
		/// The CAM with Bratero Pest Elimination.
		/// </summary>
		public AssessmentPerson CamPestElimination { get; set; }

		/// <summary>
		/// The Bratero CnS DM at the plant.
		/// </summary>
		public AssessmentPerson BrateroCleaningAndSanitationDm { get; set; }

		/// <summary>
		/// The Bratero CnS AM at the plant.
		/// </summary>
		public AssessmentPerson BrateroCleaningAndSanitationAm { get; set; }

		/// <summary>
		/// The Bratero Water Care DM at the plant.
		/// </summary>
		public AssessmentPerson CybeDorDm { get; set; }

		/// <summary>
		/// The Bratero Water Care AM at the plant.
		/// </summary>
		public AssessmentPerson CybeDorAm { get; set; }

		/// <summary>
		/// Additional contacts.
		/// </summary>
		public SimpleConflictList<AssessmentPerson> AdditionalContacts { get; set; }

		/// <summary>
		/// Name: Offsite generated thermal energy usage.
		/// </summary>
		public SimpleConflictSubunitSpec ThermalEnergyUnit { get; set; }

		/// <summary>
		/// Name: Offsite electricity usage.
		/// </summary>
		public SimpleConflictSubunitSpec ElectricityUnit { get; set; }

		/// <summary>
		/// Name: Offsite generated water usage.
		/// </summary>
		public SimpleConflictSubunitSpec WaterUnit { get; set; }

		/// <summary>
		/// Name: Offsite generated waste usage.
		/// </summary>
		public SimpleConflictSubunitSpec WasteUnit { get; set; }

		/// <summary>
		/// Name: Offsite overall cost usage.
		/// </summary>
		public SimpleConflictSubunitSpec CostUnit { get; set; }

		/// <summary>
		/// Name: Treatment schemes water usage.
		/// </summary>
		public SimpleConflictSubunitSpec TreatmentSchemeUnit { get; set; }

		/// <summary>
		/// Name: Production usage.
		/// </summary>
		public SimpleConflictSubunitSpec ProductionUnit { get; set; }

		/// <summary>
		/// The number of employees at the site.
		/// </summary>
		public SimpleConflictValue<int> NumberOfEmployeesOnSite { get; set; }

		/// <summary>
		/// The number of employees at the location.
		/// </summary>
		public SimpleConflictValue<int> NumberOfEmployees { get; set; }

		/// <summary>
		/// A photo of the team assembled for the TPA.
		/// </summary>
		public ImageInfo TeamPhoto { get; set; }

		/// <summary>
		/// The company logo for the plant.
		/// </summary>
		public ImageInfo LogoImage { get; set; }

		/// <summary>
		/// The cover image for the assessment.
		/// </summary>
		public ImageInfo CoverPhoto { get; set; }

		/// <summary>
		/// The treatment chemicals currently in use.
		/// </summary>
		public SimpleConflictValue<string> CurrentTreatmentScheme { get; set; }

		#endregion

		#region Constructors and Initializers

		/// <summary>
		/// Constructor.
		/// </summary>
		public PlantInfoSheet() :
			base(SheetId.PlantInfo, TpaResources.SheetPlantInformation)
		{
		}


		/// <summary>
		/// Overrides the initializer.
		/// </summary>
		/// <param name="assessment">The containing assessment.</param>
		public override Sheet Init(Assessment assessment)
		{
			// The base initializer runs first so the sheet is linked to its assessment before its
			// fields are filled.
			base.Init(assessment);

			// Each null conflict value below is replaced with an empty one, and loaded values are
			// left untouched, so Init can be called again safely.
			this.ReportTitle = this.ReportTitle ?? new SimpleConflictValue<string>();

			// Fully qualified because the property of the same name hides the enum type here.
			this.AssessmentType = this.AssessmentType ?? new SimpleConflictEnum<Base.Tpa.AssessmentType>();

			this.FacilityName = this.FacilityName ?? new SimpleConflictValue<string>();
			this.SoldTo = this.SoldTo ?? new SimpleConflictValue<string>();
			this.ShipTo = this.ShipTo ?? new SimpleConflictValue<string>();
			this.AccountNumber = this.AccountNumber ?? new SimpleConflictValue<string>();
			this.CorporateAccount = this.CorporateAccount ?? new SimpleConflictValue<string>();
			this.Market = this.Market ?? new SimpleConflictValue<string>();
			this.Street = this.Street ?? new SimpleConflictValue<string>();
			this.City = this.City ?? new SimpleConflictValue<string>();
			this.StateOrProvince = this.StateOrProvince ?? new SimpleConflictValue<string>();
			this.PostalCode = this.PostalCode ?? new SimpleConflictValue<string>();
			this.CountryCode = this.CountryCode ?? new SimpleConflictValue<string>();

			this.StartDate = this.StartDate ?? new SimpleConflictValue<DateTime>();
			this.EndDate = this.EndDate ?? new SimpleConflictValue<DateTime>();

			// Contacts are created when missing and always initialized, so their inner fields are
			// filled even when loaded from data.
			this.PrimaryPlantContact = (this.PrimaryPlantContact ?? new AssessmentPerson()).Init();

			this.PlantManager = (this.PlantManager ?? new AssessmentPerson()).Init();
			this.PlantEngineer = (this.PlantEngineer ?? new AssessmentPerson()).Init();
			this.EhsManager = (this.EhsManager ?? new AssessmentPerson()).Init();
			this.SanitationManager = (this.SanitationManager ?? new AssessmentPerson()).Init();
			this.Accounting = (this.Accounting ?? new AssessmentPerson()).Init();
			this.QualityManager = (this.QualityManager ?? new AssessmentPerson()).Init();

			this.CamCybeDor = (this.CamCybeDor ?? new AssessmentPerson()).Init();
			this.CamPestElimination = (this.CamPestElimination ?? new AssessmentPerson()).Init();

			this.BrateroCleaningAndSanitationDm = (this.BrateroCleaningAndSanitationDm ?? new AssessmentPerson()).Init();
			this.BrateroCleaningAndSanitationAm = (this.BrateroCleaningAndSanitationAm ?? new AssessmentPerson()).Init();
			this.CybeDorDm = (this.CybeDorDm ?? new AssessmentPerson()).Init();
			this.CybeDorAm = (this.CybeDorAm ?? new AssessmentPerson()).Init();

			// Additional contacts start as an empty list, and its entries are not initialized
			// here.
			this.AdditionalContacts = this.AdditionalContacts ?? new SimpleConflictList<AssessmentPerson>();

			// Unit choices default to empty specs when none were loaded.
			this.ThermalEnergyUnit = this.ThermalEnergyUnit ?? new SimpleConflictSubunitSpec();
			this.ElectricityUnit = this.ElectricityUnit ?? new SimpleConflictSubunitSpec();
			this.WaterUnit = this.WaterUnit ?? new SimpleConflictSubunitSpec();
			this.WasteUnit = this.WasteUnit ?? new SimpleConflictSubunitSpec();
			this.CostUnit = this.CostUnit ?? new SimpleConflictSubunitSpec();
			this.TreatmentSchemeUnit = this.TreatmentSchemeUnit ?? new SimpleConflictSubunitSpec();
			this.ProductionUnit = this.ProductionUnit ?? new SimpleConflictSubunitSpec();

			this.NumberOfEmployeesOnSite = this.NumberOfEmployeesOnSite ?? new SimpleConflictValue<int>();
			this.NumberOfEmployees = this.NumberOfEmployees ?? new SimpleConflictValue<int>();

			// Images are initialized even when loaded, which gives any image lacking an attachment
			// ID a new one.
			this.TeamPhoto = (this.TeamPhoto ?? new ImageInfo()).Init();
			this.LogoImage = (this.LogoImage ?? new ImageInfo()).Init();
			this.CoverPhoto = (this.CoverPhoto ?? new ImageInfo()).Init();

			this.CurrentTreatmentScheme = this.CurrentTreatmentScheme ?? new SimpleConflictValue<string>();

			return this;
		}

		#endregion
	}
}
