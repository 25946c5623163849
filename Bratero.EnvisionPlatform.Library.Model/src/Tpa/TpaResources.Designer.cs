namespace Bratero.EnvisionPlatform.Library.Model.Tpa {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TpaResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TpaResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bratero.EnvisionPlatform.Library.Model.Tpa.TpaResources", typeof(TpaResources).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string PhaseAssessment {
            get {
                return ResourceManager.GetString("PhaseAssessment", resourceCulture);
            }
        }
        
        internal static string PhasePlanning {
            get {
                return ResourceManager.GetString("PhasePlanning", resourceCulture);
            }
        }
        
        internal static string PhasePostAssessment {
            get {
                return ResourceManager.GetString("PhasePostAssessment", resourceCulture);
            }
        }
        
        internal static string PhasePreAssessment {
            get {
                return ResourceManager.GetString("PhasePreAssessment", resourceCulture);
            }
        }
        
        internal static string SheetBackground {
            get {
                return ResourceManager.GetString("SheetBackground", resourceCulture);
            }
        }
        
        internal static string SheetChecklist {
            get {
                return ResourceManager.GetString("SheetChecklist", resourceCulture);
            }
        }
        
        internal static string SheetDataFile {
            get {
                return ResourceManager.GetString("SheetDataFile", resourceCulture);
            }
        }
        
        internal static string SheetElectricalData {
            get {
                return ResourceManager.GetString("SheetElectricalData", resourceCulture);
            }
        }
        
        internal static string SheetEnvironmental {
            get {
                return ResourceManager.GetString("SheetEnvironmental", resourceCulture);
            }
        }
        
        internal static string SheetExecutiveSummary {
            get {
                return ResourceManager.GetString("SheetExecutiveSummary", resourceCulture);
            }
        }
        
        internal static string SheetFuelBalance {
            get {
                return ResourceManager.GetString("SheetFuelBalance", resourceCulture);
            }
        }

        internal static string SheetFuelData {
            get {
                return ResourceManager.GetString("SheetFuelData", resourceCulture);
            }
        }
        
        internal static string SheetMassBalance {
            get {
                return ResourceManager.GetString("SheetMassBalance", resourceCulture);
            }
        }
        
        internal static string SheetMethodology {
            get {
                return ResourceManager.GetString("SheetMethodology", resourceCulture);
            }
        }
        
        internal static string SheetOpportunities {
            get {
                return ResourceManager.GetString("SheetOpportunities", resourceCulture);
            }
        }
        
        internal static string SheetPackaging {
            get {
                return ResourceManager.GetString("SheetPackaging", resourceCulture);
            }
        }

        internal static string SheetPlantInformation {
            get {
                return ResourceManager.GetString("SheetPlantInformation", resourceCulture);
            }
        }
        
        internal static string SheetPlantMetrics {
            get {
                return ResourceManager.GetString("SheetPlantMetrics", resourceCulture);
            }
        }

        internal static string SheetProdMassBalance {
            get {
                return ResourceManager.GetString("SheetProdMassBalance", resourceCulture);
            }
        }
        
        internal static string SheetProduction {
            get {
                return ResourceManager.GetString("SheetProduction", resourceCulture);
            }
        }
        
        internal static string SheetQualityData {
            get {
                return ResourceManager.GetString("SheetQualityData", resourceCulture);
            }
        }
        
        internal static string SheetQuestionnaire {
            get {
                return ResourceManager.GetString("SheetQuestionnaire", resourceCulture);
            }
        }
        
        internal static string SheetRequest {
            get {
                return ResourceManager.GetString("SheetRequest", resourceCulture);
            }
        }
        
        internal static string SheetResultsSummary {
            get {
                return ResourceManager.GetString("SheetResultsSummary", resourceCulture);
            }
        }
        
        internal static string SheetTeam {
            get {
                return ResourceManager.GetString("SheetTeam", resourceCulture);
            }
        }
        
        internal static string SheetUtilities {
            get {
                return ResourceManager.GetString("SheetUtilities", resourceCulture);
            }
        }

        internal static string SheetWasteData {
            get {
                return ResourceManager.GetString("SheetWasteData", resourceCulture);
            }
        }
        
        internal static string SheetWaterBalance {
            get {
                return ResourceManager.GetString("SheetWaterBalance", resourceCulture);
            }
        }

        internal static string SheetWaterData {
            get {
                return ResourceManager.GetString("SheetWaterData", resourceCulture);
            }
        }
        
        internal static string SheetWaterfalls {
            get {
                return ResourceManager.GetString("SheetWaterfalls", resourceCulture);
            }
        }
    }
}
