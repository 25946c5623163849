/*
 * Describes one chart. It holds a name, a label, two chart types and two lists, Parameters and
 * Colors. The first three parameterized constructors fill those lists in step, so Colors[i] is the
 * color of Parameters[i]. Parameters come in groups, and each group is tied to colors. The
 * three-group constructor takes at most five parameters per group and gives them shades from a
 * five-entry palette. The four- and five-group constructors give every parameter in a group that
 * group's single color. The financial constructor keeps the caller's parameter list and looks up
 * one color per financial type in a shared static table. The four notifying properties raise
 * PropertyChanged only when the assigned value differs from the stored one.
 */
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoChart : INotifyPropertyChanged
    {
        private string mName;
        private string mLabel;
        private ChartType mChartType;
        private ChartType mReportChartType;
        /// <summary>
        /// Only the financial constructor assigns this list. The other constructors leave it null.
        /// </summary>
        public List<CmvProjectFinancialType> EroiFinancialTypes { get; set; }
        public List<CmvProjectFinancialType> cmvProjectFinancialTypes { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke makes this a no-op when nothing is subscribed. The name
        /// passed must match the property name exactly for listeners to react.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public string Name
        {
            get => this.mName;
            set
            {
                // Strings compare by value here, so assigning an equal string raises no event.
                if (this.mName != value)
                {
                    this.mName = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        public string Label
        {
            get => this.mLabel;
            set
            {
                if (this.mLabel != value)
                {
                    this.mLabel = value;
                    this.OnPropertyChanged("Label");
                }
            }
        }

        public ChartType ChartType
        {
            get => this.mChartType;
            set
            {
                if (this.mChartType != value)
                {
                    this.mChartType = value;
                    this.OnPropertyChanged("ChartType");
                }
            }
        }

        public ChartType ReportChartType
        {
            get => this.mReportChartType;
            set
            {
                if (this.mReportChartType != value)
                {
                    this.mReportChartType = value;
                    this.OnPropertyChanged("ReportChartType");
                }
            }
        }

        /// <summary>
        /// After the parameterless constructor this is null. In the group constructors its order is
        /// the group order passed in, and Colors holds a matching entry at each index.
        /// </summary>
        public List<TcoParameter> Parameters { get; set; }

        public List<TcoColor> Colors { get; set; }

        /// <summary>
        /// Holds five shades at indexes 0 to 4. This is why the three-group constructor reads at
        /// most five water parameters. Indexing a sixth entry would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private readonly List<TcoColor> WaterColors = new List<TcoColor>()
        {
            new TcoColor(0, 140, 210),
            new TcoColor(0, 106, 157),
            new TcoColor(36, 184, 255),
            new TcoColor(0, 91, 136),
            new TcoColor(94, 203, 255)
        };

        /// <summary>
        /// Has the same five-entry limit as WaterColors and is used for the waste group.
        /// </summary>
        private readonly List<TcoColor> WasteColors = new List<TcoColor>()
        {
            new TcoColor(83, 178, 71),
            new TcoColor(65, 139, 56),
            new TcoColor(112, 193, 102),
            new TcoColor(46, 99, 39),
            new TcoColor(158, 214, 152)
        };

        /// <summary>
        /// Has the same five-entry limit and is used for the energy group.
        /// </summary>
        private readonly List<TcoColor> EnergyColors = new List<TcoColor>()
        {
            new TcoColor(245, 127, 32),
            new TcoColor(220, 104, 10),
            new TcoColor(247, 151, 72),
            new TcoColor(196, 92, 9),
            new TcoColor(249, 171, 8)
        };

        /// <summary>
        /// Leaves Parameters, Colors and both financial-type lists null. Code using such an
        /// instance must assign them before reading them.
        /// </summary>
        public TcoChart()
        {
        }

        /// <summary>
        /// Adds groups in the order water, waste, energy, and skips a null group. Example: 7 water,
        /// 2 waste and null energy give 7 parameters, water 0 to 4 then waste 0 and 1. The colors
        /// are WaterColors[0..4] then WasteColors[0..1].
        /// </summary>
        public TcoChart(string name, string label, ChartType chartType,
            List<TcoParameter> waterParameters,
            List<TcoParameter> wasteParameters,
            List<TcoParameter> energyParameters)
        {
            this.Name = name;
            this.Label = label;
            this.ChartType = chartType;
            this.Parameters = new List<TcoParameter>();
            this.Colors = new List<TcoColor>();

            if (waterParameters != null)
            {
                for (int i = 0; i < waterParameters.Count; i++)
                {
                    // Parameters from index 5 on are dropped without notice, so the palette index
                    // never goes past 4.
                    if (i < 5)
                    {
                        this.Parameters.Add(waterParameters[i]);
                        this.Colors.Add(this.WaterColors[i]);
                    }
                }
            }

            if (wasteParameters != null)
            {
                for (int i = 0; i < wasteParameters.Count; i++)
                {
                    if (i < 5)
                    {
                        this.Parameters.Add(wasteParameters[i]);
                        this.Colors.Add(this.WasteColors[i]);
                    }
                }
            }

            if (energyParameters != null)
            {
                for (int i = 0; i < energyParameters.Count; i++)
                {
                    if (i < 5)
                    {
                        this.Parameters.Add(energyParameters[i]);
                        this.Colors.Add(this.EnergyColors[i]);
                    }
                }
            }

        }
        /// <summary>
        /// This constructor has no cap on group size. Each parameter gets its group's one fixed
        /// color, so Colors ends with the same count as Parameters. Example: 2 reliability and 3
        /// water give 5 entries. The first two are (68,114,196) and the last three are
        /// (91,155,213).
        /// </summary>
        public TcoChart(string name, string label, ChartType chartType,
    List<TcoParameter> reliabilityParameters,
    List<TcoParameter> productivityParameters,
    List<TcoParameter> waterParameters,
    List<TcoParameter> energyParameters)
        {
            this.Name = name;
            this.Label = label;
            this.ChartType = chartType;
            this.Parameters = new List<TcoParameter>();
            this.Colors = new List<TcoColor>();

            if (reliabilityParameters != null)
            {
                for (int i = 0; i < reliabilityParameters.Count; i++)
                {
                    this.Parameters.Add(reliabilityParameters[i]);
                    this.Colors.Add(new TcoColor(68, 114, 196));
                }
            }

            if (productivityParameters != null)
            {
                for (int i = 0; i < productivityParameters.Count; i++)
                {
                    this.Parameters.Add(productivityParameters[i]);
                    this.Colors.Add(new TcoColor(165, 165, 165));
                }
            }

            if (waterParameters != null)
            {
                for (int i = 0; i < waterParameters.Count; i++)
                {
                    this.Parameters.Add(waterParameters[i]);
                    this.Colors.Add(new TcoColor(91, 155, 213));
                }
            }

            if (energyParameters != null)
            {
                for (int i = 0; i < energyParameters.Count; i++)
                {
                    this.Parameters.Add(energyParameters[i]);
                    this.Colors.Add(new TcoColor(38, 68, 120));
                }
            }

        }

        /// <summary>
        /// Follows the same pattern as the four-group constructor. The first three groups reuse its
        /// first three colors, and thermal energy reuses (38,68,120). Electrical energy alone gets
        /// (132,128,165).
        /// </summary>
        public TcoChart(string name, string label, ChartType chartType,
    List<TcoParameter> asssetParameter,
    List<TcoParameter> productivityPlantParameters,
    List<TcoParameter> productivityChemistryParameters,
    List<TcoParameter> thermalEnergyParameters,
    List<TcoParameter> electricalEnergyParameters)
        {
            this.Name = name;
            this.Label = label;
            this.ChartType = chartType;
            this.Parameters = new List<TcoParameter>();
            this.Colors = new List<TcoColor>();

            if (asssetParameter != null)
            {
                for (int i = 0; i < asssetParameter.Count; i++)
                {
                    this.Parameters.Add(asssetParameter[i]);
                    this.Colors.Add(new TcoColor(68, 114, 196));
                }
            }

            if (productivityPlantParameters != null)
            {
                for (int i = 0; i < productivityPlantParameters.Count; i++)
                {
                    this.Parameters.Add(productivityPlantParameters[i]);
                    this.Colors.Add(new TcoColor(165, 165, 165));
                }
            }

            if (productivityChemistryParameters != null)
            {
                for (int i = 0; i < productivityChemistryParameters.Count; i++)
                {
                    this.Parameters.Add(productivityChemistryParameters[i]);
                    this.Colors.Add(new TcoColor(91, 155, 213));
                }
            }

            if (thermalEnergyParameters != null)
            {
                for (int i = 0; i < thermalEnergyParameters.Count; i++)
                {
                    this.Parameters.Add(thermalEnergyParameters[i]);
                    this.Colors.Add(new TcoColor(38, 68, 120));
                }
            }

            if (electricalEnergyParameters != null)
            {
                for (int i = 0; i < electricalEnergyParameters.Count; i++)
                {
                    this.Parameters.Add(electricalEnergyParameters[i]);
                    this.Colors.Add(new TcoColor(132, 128, 165));
                }
            }
        }
        //Method to set eroi financial chart parameters
        public TcoChart(string name, string label, ChartType chartType,ChartType reportChartType,
    List<TcoParameter> tcoParameter,
    List<CmvProjectFinancialType> cmvProjectfinancialType)
        {
            this.Name = name;
            this.Label = label;
            this.ChartType = chartType;
            this.ReportChartType = reportChartType;
            // Stores the caller's list reference, not a copy, so later changes the caller makes to
            // that list show here. Colors is built from the financial types, not from this list,
            // so the two counts need not match.
            this.Parameters = tcoParameter;
            this.EroiFinancialTypes = cmvProjectfinancialType;
            this.Colors = new List<TcoColor>();          
            // A null type list leaves Colors empty. A type missing from the palette throws
            // KeyNotFoundException. Duplicate types add the same color once per occurrence.
            if (cmvProjectfinancialType != null)
            {
                for (int i = 0; i < cmvProjectfinancialType.Count; i++)
                {
                    this.Colors.Add(EroiFinancialTypesColorPalate[cmvProjectfinancialType[i]]);
                }
            }
        }

        /// <summary>
        /// Shared by all instances. It holds 13 entries, one per financial type the financial
        /// constructor can color. A type passed there must have an entry here.
        /// </summary>
        public static readonly Dictionary<CmvProjectFinancialType, TcoColor> EroiFinancialTypesColorPalate = new Dictionary<CmvProjectFinancialType, TcoColor>() {

        { CmvProjectFinancialType.PerformanceOptimization, new TcoColor(0, 64, 206) }, //Performance Optimization: Blue (0,64,206)
        { CmvProjectFinancialType.BillToReportAudit, new TcoColor(94, 94, 0)}, //Bill to report audit: Yellowish ( 94,94,0)
        { CmvProjectFinancialType.BillToReconciliation, new TcoColor(52, 50, 0)}, //Bill to reconciliation: Dark yellow (52,50,0)
        { CmvProjectFinancialType.RecoveryEnergy, new TcoColor(170, 72, 0)}, //Recovery Energy: Orange (170,72,0)
        { CmvProjectFinancialType.UtilityOptimization, new TcoColor(0, 97, 114)}, //Utility Optimization: Light Blue (0,97,114)
        { CmvProjectFinancialType.RecoveryWater, new TcoColor(122, 122, 0)}, //Recovery Water: Dark Yellow(122,122,0)
        { CmvProjectFinancialType.CapitalAvoidance, new TcoColor(189, 0, 228)}, //Capital avoidance: Light Purple(189,0,228)
        { CmvProjectFinancialType.CostAvoidance, new TcoColor(61, 0, 74)}, // Cost Avoidance:Dark Purple (61,0,74)
        { CmvProjectFinancialType.ProductivityGain, new TcoColor(100, 0, 120)}, //Productivity Gain:  Meroon(100,0,120)
        { CmvProjectFinancialType.AssetTurns, new TcoColor(131, 0, 34)}, //Asset Turns :  Red(131,0,34)
        { CmvProjectFinancialType.WaterRecoveryRevenue, new TcoColor(0, 134, 102)}, // Water Recovery Revenue (0,134,102)
        { CmvProjectFinancialType.WaterReuseRevenue, new TcoColor(0, 126, 168)}, //Water Reuse Revenue (0,126,168)
        { CmvProjectFinancialType.ProductDepositRevenue, new TcoColor(138, 0, 156)}, //Product  Deposit Revenue (138,0,156)
        };



    }

}
