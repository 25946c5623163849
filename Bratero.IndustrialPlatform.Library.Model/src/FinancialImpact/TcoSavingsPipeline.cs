using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact {
}
