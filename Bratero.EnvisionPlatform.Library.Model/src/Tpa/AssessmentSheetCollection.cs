using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// The sheets of the assessment phase, one property per sheet kind.
    /// </summary>
    public class AssessmentSheetCollection
    {
        /// <summary>
        /// Gets or sets the team sheet.
        /// </summary>
        public TeamSheet Team { get; set; }

        /// <summary>
        /// Gets or sets the Background sheet.
        /// </summary>
        public BackgroundSheet Background { get; set; }

        /// <summary>
        /// Gets or sets the methodology sheet.
        /// </summary>
        public MethodologySheet Methodology { get; set; }

        /// <summary>
        /// Gets or sets the executive summary sheet.
        /// </summary>
        public ExecutiveSummarySheet ExecutiveSummary { get; set; }

        /// <summary>
        /// Gets or sets the production sheet.
        /// </summary>
        public ProductionSheet Production { get; set; }

        /// <summary>
        /// Gets or sets the water-data sheet.
        /// </summary>
        public WaterDataSheet WaterData { get; set; }

        /// <summary>
        /// Gets or sets the electrical-data sheet.
        /// </summary>
        public ElectricalDataSheet ElectricalData { get; set; }

        /// <summary>
        /// Gets or sets the fuel-data sheet.
        /// </summary>
        public FuelDataSheet FuelData { get; set; }

        /// <summary>
        /// Gets or sets the waste-data sheet.
        /// </summary>
        public WasteDataSheet WasteData { get; set; }

        /// <summary>
        /// Gets or sets the opportunities sheet.
        /// </summary>
        public OpportunitiesSheet Opportunities { get; set; }

        /// <summary>
        /// Gets or sets the quality-data sheet.
        /// </summary>
        public QualityDataSheet QualityData { get; set; }

        /// <summary>
        /// Gets or sets the mass-balance sheet.
        /// </summary>
        public MassBalanceSheet MassBalance { get; set; }

        /// <summary>
        /// Gets or sets the utility sheet.
        /// </summary>
        public UtilitiesSheet Utilities { get; set; }

        /// <summary>
        /// Gets or sets the production mass-balance sheet.
        /// </summary>
        public ProdMassBalanceSheet ProdMassBalance { get; set; }

        /// <summary>
        /// Gets or sets the environment sheet.
        /// </summary>
        public EnvironmentalSheet Environmental { get; set; }

        /// <summary>
        /// Gets or sets the packaging sheet.
        /// </summary>
        public PackagingSheet Packaging { get; set; }

        #region Initialization
        /// <summary>
        /// Creates any missing sheet and re-initializes each one with the owning assessment. Every
        /// cast assumes the sheet's Init returns the same instance. A sheet added here must also be
        /// added to All, or code that enumerates sheets will skip it.
        /// </summary>
        public AssessmentSheetCollection Init( Assessment assessment )
        {
            Team = (TeamSheet)( Team ?? new TeamSheet() ).Init( assessment );
            Background = (BackgroundSheet)( Background ?? new BackgroundSheet() ).Init( assessment );
            Methodology = (MethodologySheet)( Methodology ?? new MethodologySheet() ).Init( assessment );
            ExecutiveSummary = (ExecutiveSummarySheet)( ExecutiveSummary ?? new ExecutiveSummarySheet() ).Init( assessment );

            Production = (ProductionSheet)( Production ?? new ProductionSheet() ).Init( assessment );
            WaterData = (WaterDataSheet)( WaterData ?? new WaterDataSheet() ).Init( assessment );
            ElectricalData = (ElectricalDataSheet)( ElectricalData ?? new ElectricalDataSheet() ).Init( assessment );
            FuelData = (FuelDataSheet)( FuelData ?? new FuelDataSheet() ).Init( assessment );
            WasteData = (WasteDataSheet)( WasteData ?? new WasteDataSheet() ).Init( assessment );
            Opportunities = (OpportunitiesSheet)( Opportunities ?? new OpportunitiesSheet() ).Init( assessment );

            QualityData = (QualityDataSheet)( QualityData ?? new QualityDataSheet() ).Init( assessment );
            MassBalance = (MassBalanceSheet)( MassBalance ?? new MassBalanceSheet() ).Init( assessment );
            Utilities = (UtilitiesSheet)( Utilities ?? new UtilitiesSheet() ).Init( assessment );
            ProdMassBalance = (ProdMassBalanceSheet)( ProdMassBalance ?? new ProdMassBalanceSheet() ).Init( assessment );
            Environmental = (EnvironmentalSheet)( Environmental ?? new EnvironmentalSheet() ).Init( assessment );
            Packaging = (PackagingSheet)( Packaging ?? new PackagingSheet() ).Init( assessment );

            return this;
        }
        #endregion

        /// <summary>
        /// Computed list of the sheets; ignored by JSON so the sheets are stored only once.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Sheet> All
        {
            // Yields the sheets in the same order as Init. Before Init runs, entries may be null
            // and callers must check for it.
            get
            {
                yield return Team;
                yield return Background;
                yield return Methodology;
                yield return ExecutiveSummary;
                yield return Production;
                yield return WaterData;
                yield return ElectricalData;
                yield return FuelData;
                yield return WasteData;
                yield return Opportunities;
                yield return QualityData;
                yield return MassBalance;
                yield return Utilities;
                yield return ProdMassBalance;
                yield return Environmental;
                yield return Packaging;
            }
        }
    }
}
